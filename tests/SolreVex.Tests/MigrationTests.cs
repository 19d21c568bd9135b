/*
 * Runs the settings tool as a separate dotnet process and checks its console output and the files
 * it leaves behind. WriteSettings builds the source database by hand from raw BsonDocuments in the
 * old layout. The old layout has semicolon tags, $id/$ref references and inline typed connectors.
 * After the tool runs, the result is opened with the typed repositories. Each test gets an
 * existing, empty source folder and a target path that does not exist yet. Dispose removes both.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LiteDB;
using SolreVex.Data;
using SolreVex.Data.Connector;
using SolreVex.Data.Models;
using SolreVex.Data.Models.Runner;
using SolreVexUpgradeTool;
using Xunit;

namespace SolreVex.Tests
{
    public class MigrationTests : IDisposable
    {
        readonly string _source = Directory.CreateTempSubdirectory("solrevex-src").FullName;
        /// <summary>
        /// Only a path is built here; Dispose deletes it only if it then exists.
        /// </summary>
        readonly string _target = Path.Combine(Path.GetTempPath(), "solrevex-dst-" + Guid.NewGuid());

        public void Dispose()
        {
            Directory.Delete(_source, true);
            if (Directory.Exists(_target))
                Directory.Delete(_target, true);
        }

        /// <summary>
        /// Runs SolreVexSettingsTool.dll from the test output folder with each argument added
        /// separately. Standard input is closed at once, so a read from it gets end of stream
        /// instead of blocking. All output is read before WaitForExit, which avoids a deadlock when
        /// the pipe fills up.
        /// </summary>
        static string RunTool(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "SolreVexSettingsTool.dll"));
            foreach (var arg in args)
                start.ArgumentList.Add(arg);
            using (var process = Process.Start(start))
            {
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Writes the old layout raw, because the typed mappers would write the new one. The
        /// version parameter allows a database of an unsupported version to be written.
        /// </summary>
        void WriteSettings(int version)
        {
            using (var db = new LiteDatabase(Path.Combine(_source, "solrevex.dat")))
            {
                db.GetCollection("container").Insert(new BsonDocument
                {
                    ["_id"] = 1,
                    ["Name"] = "Finance",
                    ["Tags"] = "finance;sales; emea ",
                    ["Categories"] = new BsonArray { new BsonDocument { ["$id"] = 1, ["$ref"] = "Category" }, new BsonDocument { ["$id"] = 2, ["$ref"] = "Category" } },
                    ["Connector"] = new BsonDocument
                    {
                        ["_type"] = "SolreVex.Data.Connector.SqlServerConnectorSettings, SolreVex.Data",
                        ["Name"] = "Warehouse",
                        ["Type"] = "mssql",
                        ["ConnectionString"] = "Server=db"
                    }
                });
                // The second container has no Tags and no Connector, which covers the
                // missing-field cases.
                db.GetCollection("container").Insert(new BsonDocument { ["_id"] = 2, ["Name"] = "Empty" });
                // "a; ;b;" has a blank part and an empty trailing part; the second category's Tags
                // is an empty string.
                db.GetCollection("Category").Insert(new BsonDocument
                {
                    ["_id"] = 1,
                    ["Name"] = "Apps",
                    ["Tags"] = "a; ;b;",
                    ["Rules"] = new BsonArray { new BsonDocument { ["$id"] = 1, ["$ref"] = "Rule" } }
                });
                db.GetCollection("Category").Insert(new BsonDocument { ["_id"] = 2, ["Name"] = "Files", ["Tags"] = "" });
                db.GetCollection("Rule").Insert(new BsonDocument
                {
                    ["_id"] = 1,
                    ["_type"] = "SolreVex.Data.Models.DirectoryRule, SolreVex.Data",
                    ["Name"] = "Shares",
                    ["Path"] = "/shares"
                });
                db.GetCollection("GlobalSettings").Insert(new BsonDocument
                {
                    ["_id"] = 1,
                    ["GeneralSettings"] = new BsonDocument { ["HostName"] = "http://solrevex:9000", ["KeepLogDays"] = 7 }
                });
                // The version is set last; disposing the database at the end of the using block
                // leaves the file closed for the tool.
                db.UserVersion = version;
            }
        }

        [Fact]
        public void VersionThreeSettingsAreUpgradedToVersionFour()
        {
            WriteSettings(3);

            var output = RunTool(_source, _target);

            // The source folder has no baseline.dat here, so the tool reports that and still
            // completes.
            Assert.Contains("No baseline.dat found", output);
            Assert.Contains("Migration complete", output);
            var ctx = new MigrateContext(Path.Combine(_target, "solrevex.dat"));
            Assert.Equal(4, ctx.db.UserVersion);
            var containers = new ContainerRepository(ctx).All().OrderBy(x => x.ContainerId).ToList();
            // "finance;sales; emea " becomes finance, sales, emea: the string is split on ';' and
            // trimmed. A container without Tags gets an empty list.
            Assert.Equal(new[] { "finance", "sales", "emea" }, containers[0].Tags);
            Assert.Empty(containers[1].Tags);
            Assert.Equal(new[] { "Apps", "Files" }, containers[0].Categories.Select(x => x.Name));
            Assert.IsType<SqlServerConnectorSettings>(containers[0].Connector);

            var categories = new CategoryRepository(ctx);
            // "a; ;b;" becomes a, b because blank and empty parts are dropped; "" becomes an empty
            // list.
            Assert.Equal(new[] { "a", "b" }, categories.Find(1).Tags);
            Assert.Empty(categories.Find(2).Tags);
            // The old references still resolve after the upgrade: categories through $ref, and the
            // rule as its _type class.
            Assert.Equal("/shares", Assert.IsType<DirectoryRule>(categories.Find(1).Rules.Single()).Path);

            // Only container 1 had a connector, so there is exactly one Connector and one job. The
            // Connector takes the ContainerId, the Name, the Type as ConnectorType, and the
            // settings object itself.
            var connector = new Repository<Connector>(ctx).All().Single();
            Assert.Equal(1, connector.ContainerId);
            Assert.Equal("Warehouse", connector.Name);
            Assert.Equal("mssql", connector.ConnectorType);
            Assert.Equal("Server=db", Assert.IsType<SqlServerConnectorSettings>(connector.Settings).ConnectionString);
            var job = Assert.IsType<ReloadJob>(new JobRepository(ctx).All().Single());
            // The reload job points at the new connector, and its title is built from the
            // connector's name.
            Assert.Equal(connector.ConnectorId, job.ConnectorId);
            Assert.Equal("Reload of connector 'Warehouse'", job.Title);

            // Settings are read raw to show that the old values survive and that the new sections
            // are added as documents.
            var settings = ctx.db.GetCollection("GlobalSettings").FindAll().Single();
            Assert.Equal("http://solrevex:9000", settings["GeneralSettings"]["HostName"].AsString);
            Assert.Equal(7, settings["GeneralSettings"]["KeepLogDays"].AsInt32);
            Assert.True(settings["NotificationSettings"].IsDocument);
            Assert.True(settings["SingleSignOnSettings"].IsDocument);
            ctx.Dispose();

            // The source stays at version 3; only the copy in the target is upgraded.
            using (var source = new LiteDatabase(Path.Combine(_source, "solrevex.dat")))
            {
                Assert.Equal(3, source.UserVersion);
            }
            // Running the tool on the upgraded version-4 output aborts. Dispose does not know the
            // extra folder, so it is removed here.
            Assert.Contains("aborting", RunTool(_target, _target + "-again"));
            Directory.Delete(_target + "-again", true);
        }

        [Fact]
        public void ProgramStopsOnWhatItCannotMigrate()
        {
            // A single argument prints the usage text.
            Assert.Contains("Usage: SolreVexSettingsTool.exe sourceFolder targetFolder", RunTool(_source));
            // The source folder has no solrevex.dat yet, so the run fails.
            Assert.Contains("Migration failed:", RunTool(_source, _target));

            WriteSettings(2);
            // The run stops before writing anything; the source folder still holds only
            // solrevex.dat.
            Assert.Contains("Error: Source and target path can not be the same", RunTool(_source, _source));
            Assert.Equal(new[] { "solrevex.dat" }, Directory.GetFiles(_source).Select(Path.GetFileName));

            // A baseline.dat in the source makes the tool copy it, so the "not found" message must
            // not appear.
            using (var baseline = new LiteDatabase(Path.Combine(_source, "baseline.dat")))
            {
                baseline.GetCollection("baseline").Insert(new BsonDocument { ["_id"] = 1, ["Name"] = "kept" });
            }
            var output = RunTool(_source, _target);

            // A version-2 database is rejected, but the copies are already in the target. Its
            // solrevex.dat is still version 2 with the raw tag string, and its baseline.dat keeps
            // its content.
            Assert.Contains("Settings database version must be 3, aborting", output);
            Assert.DoesNotContain("No baseline.dat found", output);
            using (var target = new LiteDatabase(Path.Combine(_target, "solrevex.dat")))
            {
                Assert.Equal(2, target.UserVersion);
                Assert.Equal("finance;sales; emea ", target.GetCollection("container").FindById(1)["Tags"].AsString);
            }
            using (var baseline = new LiteDatabase(Path.Combine(_target, "baseline.dat")))
            {
                Assert.Equal("kept", baseline.GetCollection("baseline").FindById(1)["Name"].AsString);
            }
        }
    }
}
