/*
 * Sets up an empty data folder, then uses one unit of work to store a changed setting, a rule, a
 * category and a container, and commits them. A second unit of work on the same store reads the
 * settings and container back. The endpoint from Common is printed at the end.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using SolreVex.Data;
using SolreVex.Data.Connector;
using SolreVex.Data.Models;

namespace DataExample
{
    /// <summary>
    /// Opens the store through LiteUnitOfWork, writes a setting and a container, reads them back
    /// and prints them as JSON.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The store is solrevex.dat in the DataDirectory folder of App.config; every run starts
            // from an empty one.
            if (Directory.Exists(Common.AppDataPath))
                Directory.Delete(Common.AppDataPath, true);
            Directory.CreateDirectory(Common.AppDataPath);

            // The data folder exists before the unit of work is created, so the store file can be
            // created inside it.
            using (var unit = new LiteUnitOfWork())
            {
                var settings = unit.SettingsRepository.GetSettings();
                settings.GeneralSettings.HostName = "http://solrevex.example:4114";
                unit.SettingsRepository.SaveSettings(settings);

                // The "type" field picks the rule's class, so "directory_rule" comes back as a
                // DirectoryRule (ConverterTests checks this mapping). The connector below is read
                // the same way, giving a SqlServerConnectorSettings.
                var rule = JsonConvert.DeserializeObject<Rule>(
                    @"{ ""type"": ""directory_rule"", ""name"": ""Shares"", ""path"": ""/srv/shares"" }");
                unit.RuleRepository.Insert(rule);
                // Rule and category are inserted into their own repositories before the objects
                // that list them; the container keeps them as references.
                var category = new Category { Name = "Files", Rules = { rule } };
                unit.CategoryRepository.Insert(category);
                unit.ContainerRepository.Insert(new Container
                {
                    ContainerId = 1,
                    Name = "Finance",
                    Categories = { category },
                    Connector = JsonConvert.DeserializeObject<ConnectorSetting>(
                        @"{ ""type"": ""mssql"", ""name"": ""Warehouse"", ""connectionString"": ""Server=db;Database=dw"" }")
                });
                // Commits the inserts; DataLayerTests shows that a unit rolled back, or left by an
                // exception, keeps none of its writes.
                unit.SaveChanges();
            }

            using (var unit = new LiteUnitOfWork())
            {
                Console.WriteLine(JsonConvert.SerializeObject(unit.SettingsRepository.GetSettings().GeneralSettings, Formatting.Indented));
                // Find takes the ContainerId set above (1), not a generated id.
                Console.WriteLine(JsonConvert.SerializeObject(unit.ContainerRepository.Find(1), Formatting.Indented));
            }

            Console.WriteLine("API endpoint: " + Common.ApiEndpointBaseUrl);
        }
    }
}
