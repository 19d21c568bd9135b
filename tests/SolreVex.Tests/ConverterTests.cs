/*
 * Tests that reading polymorphic JSON yields the concrete class named by the discriminator field.
 * This covers connectors, rules, jobs, regression test items and test tasks. Shared base members
 * and subclass members must both be filled in. Read builds the smallest JSON object each case
 * needs. The last fact instead stores a job through LiteUnitOfWork on a temporary database and
 * checks that its new sort order persists.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using SolreVex.Data;
using SolreVex.Data.Connector;
using SolreVex.Data.Models;
using SolreVex.Data.Models.RegTest;
using SolreVex.Data.Models.Runner;
using SolreVex.Data.Models.Rules;
using SolreVexUpgradeTool;
using Xunit;

namespace SolreVex.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Builds the JSON by concatenation. For example, Read&lt;Rule&gt;("directory_rule", more:
        /// ",\"name\":\"n\"") gives {"type":"directory_rule","name":"n"}. Because more is appended
        /// right after the type value, it must start with a comma. typeKey lets jobs use "Type".
        /// </summary>
        static T Read<T>(string type, string typeKey = "type", string more = "")
        {
            return JsonConvert.DeserializeObject<T>("{\"" + typeKey + "\":\"" + type + "\"" + more + "}");
        }

        [Fact]
        public void ConnectorSettingIsReadAsTheClassOfItsType()
        {
            // Each tuple holds the discriminator, the class it must produce, and what
            // GetConnectorType must then return.
            var supported = new (string, Type, ConnectorSetting.ConnectorTypes)[]
            {
                ("qlik_qlikview", typeof(QlikViewConnectorSettings), ConnectorSetting.ConnectorTypes.QlikView),
                ("qlik_sense", typeof(QlikSenseConnectorSettings), ConnectorSetting.ConnectorTypes.QlikSense),
                ("qlik_nprinting", typeof(QlikNPrintingConnectorSettings), ConnectorSetting.ConnectorTypes.QlikNPrinting),
                ("mssql", typeof(SqlServerConnectorSettings), ConnectorSetting.ConnectorTypes.MSSQL),
                ("ssis", typeof(SsisConnectorSettings), ConnectorSetting.ConnectorTypes.SSIS),
                ("powerbi_service", typeof(PowerBICloudConnectorSettings), ConnectorSetting.ConnectorTypes.PowerBIService),
                ("file_system", typeof(FileSystemConnectorSettings), ConnectorSetting.ConnectorTypes.FileSystem),
                ("import", typeof(ImportConnectorSettings), ConnectorSetting.ConnectorTypes.Import),
            };
            foreach (var (type, expected, connectorType) in supported)
            {
                // The name "n" checks that base members are still read once the subclass has been
                // chosen.
                var setting = Read<ConnectorSetting>(type, more: ",\"name\":\"n\"");
                Assert.IsType(expected, setting);
                Assert.Equal("n", setting.Name);
                Assert.Equal(connectorType, setting.GetConnectorType());
            }

            // An unknown connector discriminator makes deserialization throw. Rules fall back to
            // the base class instead (see the custom_rule case below).
            Assert.ThrowsAny<Exception>(() => Read<ConnectorSetting>("powerbi_reportserver"));
            // GetConnectorType follows the Type string, not the class: "MSSQL" in upper case is
            // not matched and gives Undefined.
            Assert.Equal(ConnectorSetting.ConnectorTypes.Undefined, new ImportConnectorSettings { Type = "MSSQL" }.GetConnectorType());
        }

        [Fact]
        public void RuleIsReadAsTheClassOfItsType()
        {
            // Each tuple holds the rule discriminator, the class it must produce, and the
            // RuleTypes value reported by GetRuleType.
            var rules = new (string, Type, Rule.RuleTypes)[]
            {
                ("directory_rule", typeof(DirectoryRule), Rule.RuleTypes.Directory),
                ("sense_app_rule", typeof(SenseAppRule), Rule.RuleTypes.SenseApp),
                ("import_rule", typeof(ImportRule), Rule.RuleTypes.Import),
                ("datasource_system_rule", typeof(DatasourceSystemRule), Rule.RuleTypes.Datasource),
                ("unreferenced_data_files_system_rule", typeof(UnreferencedDataFilesSystemRule), Rule.RuleTypes.UnreferencedDataFiles),
                ("unreferenced_sense_apps_system_rule", typeof(UnreferencedSenseAppsSystemRule), Rule.RuleTypes.UnreferencedSenseApps),
                ("users_system_rule", typeof(UsersSystemRule), Rule.RuleTypes.Users),
                ("content_system_rule", typeof(ContentSystemRule), Rule.RuleTypes.Content),
                ("nprinting_system_rule", typeof(SolreVex.Data.Models.Rules.NPrintingSystemRule), Rule.RuleTypes.NPrinting),
                ("database_extract_rule", typeof(DatabaseExtractRule), Rule.RuleTypes.DatabaseExtract),
                ("ssis_rule", typeof(SsisRule), Rule.RuleTypes.Ssis),
                ("qlikview_app_rule", typeof(QlikViewRule), Rule.RuleTypes.QlikViewApp),
                ("pbi_cloud_rule", typeof(PowerBICloudRule), Rule.RuleTypes.PowerBICloudRule),
            };
            foreach (var (type, expected, ruleType) in rules)
            {
                var rule = Read<Rule>(type, more: ",\"name\":\"n\"");
                Assert.IsType(expected, rule);
                Assert.Equal("n", rule.Name);
                Assert.Equal(ruleType, rule.GetRuleType());
            }

            // Nested subclass members are read as well: category_id "c9" ends up in
            // NPrintingCategory.CategoryId.
            var nprinting = Read<Rule>("nprinting_system_rule", more: ",\"nPrintingCategory\":{\"category_id\":\"c9\"}");
            Assert.Equal("c9", Assert.IsType<SolreVex.Data.Models.Rules.NPrintingSystemRule>(nprinting).NPrintingCategory.CategoryId);
            // An unlisted rule type yields a plain Rule whose type is Undefined, rather than an
            // exception.
            var unknown = Read<Rule>("custom_rule");
            Assert.IsType<Rule>(unknown);
            Assert.Equal(Rule.RuleTypes.Undefined, unknown.GetRuleType());
        }

        [Fact]
        public void JobIsReadAsTheClassOfItsType()
        {
            // Job discriminators sit under "Type", and their members use Pascal-case names such as
            // ConnectorId.
            Assert.Equal("c1", Assert.IsType<ReloadJob>(Read<Job>("reload_job", "Type", ",\"ConnectorId\":\"c1\"")).ConnectorId);
            Assert.Equal("t", Assert.IsType<DocumentationJob>(Read<Job>("doc_job", "Type", ",\"Template\":\"t\"")).Template);
            Assert.Equal("tc", Assert.IsType<TestCaseJob>(Read<Job>("test_job", "Type", ",\"TestCaseId\":\"tc\"")).TestCaseId);
        }

        [Fact]
        public void TestItemIsReadAsTheClassOfItsType()
        {
            // Test items use the snake-case member case_id, which is read into CaseId.
            var items = new (string, Type)[]
            {
                ("qvd", typeof(QvdTestItem)), ("qvw", typeof(QvwTestItem)), ("qvf", typeof(QvfTestItem)),
                ("file", typeof(FileTestItem)), ("baseline", typeof(BaseLineTestItem)),
                ("database", typeof(DatabaseConnectionItem)), ("assert", typeof(AssertTestItem)),
            };
            foreach (var (type, expected) in items)
            {
                var item = Read<TestItem>(type, more: ",\"case_id\":\"c\"");
                Assert.IsType(expected, item);
                Assert.Equal("c", item.CaseId);
            }
        }

        [Fact]
        public void TestTaskIsReadAsTheClassOfItsType()
        {
            // Each tuple pairs a test-task discriminator with the class it must produce; every
            // task carries item_id.
            var tasks = new (string, Type)[]
            {
                ("exists", typeof(ExistsTestTask)), ("updated", typeof(UpdatedTestTask)),
                ("qvd_field", typeof(QvdFieldTestTask)), ("qvd_symbol", typeof(QvdSymbolTestTask)),
                ("qvw_field", typeof(QvwFieldTestTask)), ("qvd_record", typeof(QvdRecordTestTask)),
                ("qvd_expr", typeof(QvdExpressionTestTask)), ("qvd_aggr", typeof(QvdAggregationTestTask)),
                ("qvf_expr", typeof(QvfExpressionTestTask)), ("qvf_measure", typeof(QvfMasterMeasureTestTask)),
                ("qvf_select", typeof(SelectTestTask)), ("qvf_clear", typeof(ClearSelectionTestTask)),
                ("db", typeof(DbQueryTestTask)), ("run", typeof(RunProcessTestTask)),
                ("assert_expr", typeof(AssertExpressionAction)), ("assert_eq", typeof(AssertResultEqualAction)),
                ("baseline_run", typeof(BaselineRunTask)),
            };
            foreach (var (type, expected) in tasks)
            {
                var task = Read<TestTask>(type, more: ",\"item_id\":\"i\"");
                Assert.IsType(expected, task);
                Assert.Equal("i", task.ItemId);
            }

            // A subclass-only member such as expression must survive the type selection.
            var expression = Read<TestTask>("qvd_expr", more: ",\"expression\":\"Sum(Sales)\"");
            Assert.Equal("Sum(Sales)", Assert.IsType<QvdExpressionTestTask>(expression).Expression);
        }

        [Fact]
        public void JobIsReorderedThroughTheUnitOfWork()
        {
            // The temporary folder and the context are shared by the unit of work and by the
            // separate JobRepository that checks the result.
            var dir = Directory.CreateTempSubdirectory("solrevex").FullName;
            var ctx = new MigrateContext(Path.Combine(dir, "solrevex.dat"));
            var job = new ReloadJob();
            using (var unit = new LiteUnitOfWork(ctx))
            {
                unit.JobRepository.Insert(job);
                // The sort order is changed inside the same unit, before SaveChanges commits both
                // the insert and the update.
                unit.JobRepository.UpdateSortOrder(job.Id, 4);
                unit.SaveChanges();
            }

            // A fresh repository on the same context reads the stored value, not the job object
            // held in memory.
            Assert.Equal(4, new JobRepository(ctx).Find(job.Id).SortOrder);
            // The context is closed first so the database file is released before the folder is
            // deleted.
            ctx.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
