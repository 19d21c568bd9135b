/*
 * Console tool that copies a settings database (solrevex.dat, required) and a baseline database
 * (baseline.dat, optional) from a source folder into a target folder, then migrates the copies
 * with LiteDB. Main checks the arguments, prepares the target folder, copies both files and passes
 * the target paths to SettingsMigrator.Migrate. Migrate opens each file through a MigrateContext,
 * which creates its LiteDatabase on first access of db. It compacts the settings database,
 * requires UserVersion 3, builds repositories over one shared context, registers reference
 * mappings and runs Upgrade. Both contexts are disposed afterwards, and any exception is printed
 * by Main.
 */
using SolreVex.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using SolreVex.Data.Models;
using System.Reflection;
using System.IO;

namespace SolreVexUpgradeTool
{
    class Program
    {
        static void Main(string[] args)
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            Console.WriteLine($"SolreVex settings migration tool, Version {version}");

            // Exactly two arguments are required; any other count prints usage and goes straight
            // to the final wait.
            if (args.Count() != 2)
            {
                Console.WriteLine("Usage: SolreVexSettingsTool.exe sourceFolder targetFolder");
            }
            else
            {
                try
                {
                    var srcDir = args[0];
                    var dstDir = args[1];
                    // If the two folders were the same, each file would be copied onto itself and
                    // then migrated in place.
                    if (srcDir == dstDir)
                    {
                        Console.WriteLine("Error: Source and target path can not be the same");
                        return;
                    }

                    // CreateDirectory also creates any missing parent folders.
                    if (!Directory.Exists(dstDir))
                    {
                        Directory.CreateDirectory(dstDir);
                    }

                    var migrator = new SettingsMigrator();
                    var settingSrc = Path.Combine(srcDir, "solrevex.dat");
                    var settingDst = Path.Combine(dstDir, "solrevex.dat");

                    var baselineSrc = Path.Combine(srcDir, "baseline.dat");
                    var baselineDst = Path.Combine(dstDir, "baseline.dat");


                    Console.WriteLine($"Creating settings target: {settingDst}");
                    var fileSettings = new FileInfo(settingSrc);
                    // Overwrite is on, so an existing target file is replaced. A missing source
                    // file throws and ends up in the catch below, so no migration runs.
                    fileSettings.CopyTo(settingDst, true);

                    Console.WriteLine($"Creating baseline settings target: {baselineDst}");
                    var fileBaseline = new FileInfo(baselineSrc);
                    if (fileBaseline.Exists)
                    {
                        fileBaseline.CopyTo(baselineDst, true);
                    }
                    else
                    {
                        Console.WriteLine("No baseline.dat found");
                    }

                    Console.WriteLine("Starting migration");
                    // Only the copies in the target folder are migrated. The baseline target path
                    // is passed even when no baseline file was copied.
                    migrator.Migrate(settingDst, baselineDst);
                    Console.WriteLine("Done.");
                }
                catch (Exception e)
                {
                    Console.WriteLine($"Migration failed: {e}");
                }
            }
            // Keeps the console open until Enter is pressed. The early return on equal folders
            // skips this wait.
            Console.ReadLine();
        }
    }

    /// <summary>
    /// Holds one database path and opens the LiteDatabase lazily, so the file is only opened when
    /// db is first read.
    /// </summary>
    public class MigrateContext : IContext, IContextDynamic<LiteDatabase>
    {
        private LiteDatabase _db;
        private string _path;

        public LiteDatabase db
        {
            get
            {
                if (_db == null)
                    _db = new LiteDatabase("filename=" + _path + ";upgrade=true");
                return _db;
            }
        }

        public MigrateContext(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Migrate reads db right after construction, so _db is set before it disposes the context.
        /// </summary>
        public void Dispose()
        {
            _db.Dispose();
        }
    }


    public partial class SettingsMigrator
    {
        private LiteDatabase _db;
        private MigrateContext _ctx;
        private LiteDatabase _baselineDb;
        private MigrateContext _baselineCtx;

        private ContainerRepository _containerRepo;
        private CategoryRepository _catRepo;
        private JobRepository _jobRepo;
        private Repository<Connector> _connectorRepo;
        private SettingsRepository _settingsRepo;
        private SettingsProvider _settingsProvider;

        public SettingsMigrator()
        {
        }

        public void Migrate(string db, string baselineDb)
        {
            _ctx = new MigrateContext(db);
            _db = _ctx.db;

            _baselineCtx = new MigrateContext(baselineDb);
            _baselineDb = _baselineCtx.db;

            try
            {
                Console.WriteLine($"Database migration. Current version {_db.UserVersion}");

                // Rebuild runs before the version check, so even a database that is then rejected is
                // compacted. The copy in the target folder is changed and the source file is not.
                _db.Rebuild();
                // Only a version 3 settings database is migrated; any other version leaves the
                // copy compacted but otherwise unchanged.
                if (_db.UserVersion != 3)
                {
                    Console.WriteLine("Settings database version must be 3, aborting");
                    // The finally below still disposes both databases on this early return.
                    return;
                }

                _containerRepo = new ContainerRepository(_ctx);
                _catRepo = new CategoryRepository(_ctx);
                _jobRepo = new JobRepository(_ctx);
                _connectorRepo = new Repository<Connector>(_ctx);
                _settingsRepo = new SettingsRepository(_ctx);
                _settingsProvider = new SettingsProvider(_settingsRepo);

                // These mappings go on the process-wide BsonMapper.Global. The listed properties
                // are stored as references into the collections named after the element types, and
                // they must be registered before Upgrade reads or writes containers and
                // categories.
                BsonMapper.Global.Entity<Container>().DbRef(x => x.Categories, typeof(Category).Name);
                BsonMapper.Global.Entity<Category>().DbRef(x => x.Rules, typeof(Rule).Name);
                BsonMapper.Global.Entity<Container>().DbRef(x => x.Remaps, typeof(ConnectionRemap).Name);
                BsonMapper.Global.Entity<Container>().DbRef(x => x.Groupings, typeof(Grouping).Name);

                Upgrade();
            }
            finally
            {
                _ctx.Dispose();
                _baselineCtx.Dispose();
            }
            Console.WriteLine("Migration complete");
        }

        /// <summary>
        /// Turns a semicolon-separated string property into an array of trimmed, non-empty strings.
        /// For example, "a; b;;c " splits into "a", " b", "c ", giving ["a","b","c"]. An entry of
        /// only spaces trims to empty and is dropped. A null or empty value becomes an empty array.
        /// </summary>
        private void ConvertToArray(BsonDocument doc, string property)
        {
            var val = doc[property].AsString;
            if (string.IsNullOrEmpty(val))
            {
                doc[property] = new BsonArray();
                return;
            }
            var res = val.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => new BsonValue(x.Trim()))
                .Where(x => !String.IsNullOrEmpty(x))
                .ToList();
            doc[property] = new BsonArray(res);
        }


        /// <summary>
        /// Builds a connector with a fresh GUID id under the given container and copies its name,
        /// type and system flag from the settings. It inserts the connector and then queues a
        /// ReloadJob that points to that id, so the job always refers to a stored connector.
        /// </summary>
        private Connector CreateConnector(int containerId, SolreVex.Data.Connector.ConnectorSetting settings)
        {
            Connector connector = new Connector()
            {
                ConnectorId = Guid.NewGuid().ToString(),
                ContainerId = containerId,
                Name = settings.Name,
                ConnectorType = settings.Type,
                Settings = settings,
                System = settings.System,
            };
            _connectorRepo.Insert(connector);
            _jobRepo.Insert(new SolreVex.Data.Models.Runner.ReloadJob
            {
                ConnectorId = connector.ConnectorId,
                Title = $"Reload of connector '{connector.Name}'"
            });
            return connector;
        }
    }
}
