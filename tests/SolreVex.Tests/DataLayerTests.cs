/*
 * Tests the LiteDB repositories and the unit of work against a real database file. xUnit builds a
 * new DataLayerTests instance for each fact, so every test gets its own temporary folder and
 * MigrateContext, and Dispose removes them. The facts check how settings are created and replaced,
 * and how references and subclasses are read back. They also cover lookups by secondary keys,
 * ordering by sort values, and case-insensitive Qlik usage lookups. Finally they check which
 * unit-of-work changes persist. CommonTests checks the values read from the test project's app
 * settings.
 */
using System;
using System.IO;
using System.Linq;
using SolreVex.Data;
using SolreVex.Data.Connector;
using SolreVex.Data.Models;
using SolreVex.Data.Models.GDPR;
using SolreVex.Data.Models.RegTest;
using SolreVex.Data.Models.Runner;
using SolreVex.Data.Models.Rules;
using SolreVexUpgradeTool;
using Xunit;

namespace SolreVex.Tests
{
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor, so the folder already exists when the
        /// constructor builds the database path.
        /// </summary>
        readonly string _dir = Directory.CreateTempSubdirectory("solrevex").FullName;
        readonly MigrateContext _ctx;

        public DataLayerTests()
        {
            _ctx = new MigrateContext(Path.Combine(_dir, "solrevex.dat"));
        }

        /// <summary>
        /// The context is closed before the folder is deleted, so the database file is no longer
        /// held open.
        /// </summary>
        public void Dispose()
        {
            _ctx.Dispose();
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void SettingsAreCreatedOnFirstReadThenReplaced()
        {
            var repo = new SettingsRepository(_ctx);
            var stored = _ctx.db.GetCollection<GlobalSettings>(typeof(GlobalSettings).Name);

            Assert.Equal("http://localhost:4114", repo.GetSettings().GeneralSettings.HostName);
            Assert.Equal(1, stored.Count());

            var changed = new GlobalSettings();
            changed.GeneralSettings.HostName = "http://solrevex:8080";
            // Saving replaces the single settings document instead of adding a second one, so the
            // count stays at 1.
            repo.SaveSettings(changed);

            Assert.Equal(1, stored.Count());
            // SettingsProvider reads through the repository, so it sees the saved host.
            Assert.Equal("http://solrevex:8080", new SettingsProvider(repo).GetSettings().GeneralSettings.HostName);
        }

        [Fact]
        public void ContainerIsReadBackWithItsReferencesAndConnector()
        {
            // The category, remap and grouping are stored in their own collections first; the
            // container refers to them.
            var category = new Category { Name = "Sources" };
            new CategoryRepository(_ctx).Insert(category);
            var remap = new ConnectionRemap { ConnectionId = "c1", Name = "Sales" };
            new RemapRepository(_ctx).Insert(remap);
            var grouping = new Grouping { Name = "Finance" };
            new GroupingRepository(_ctx).Insert(grouping);
            var repo = new ContainerRepository(_ctx);
            repo.Insert(new Container
            {
                ContainerId = 7,
                Name = "Main",
                Categories = { category },
                Remaps = { remap },
                Groupings = { grouping },
                Connector = new SqlServerConnectorSettings { Name = "Sql", Type = "mssql", ConnectionString = "Server=db" }
            });

            // Both All and Find must resolve the references, so each path is asserted separately.
            var all = repo.All().Single();
            Assert.Equal("Sources", all.Categories.Single().Name);
            Assert.Equal("Sales", all.Remaps.Single().Name);
            Assert.Equal("Finance", all.Groupings.Single().Name);
            var found = repo.Find(7);
            Assert.Equal("Sources", found.Categories.Single().Name);
            // The connector is read back as its concrete class, SqlServerConnectorSettings, with
            // ConnectionString intact.
            Assert.Equal("Server=db", Assert.IsType<SqlServerConnectorSettings>(found.Connector).ConnectionString);
            // An unknown ContainerId gives null, not an exception.
            Assert.Null(repo.Find(8));
        }

        [Fact]
        public void CategoryIsReadWithItsRulesSortedAndTyped()
        {
            // A generic Repository<Rule> stores subclasses and base rules in the same collection.
            var rules = new Repository<Rule>(_ctx);
            var directory = new DirectoryRule { Name = "b", SortOrder = 1, Path = "/data" };
            var sense = new SenseAppRule { Name = "a", SortOrder = 1 };
            var first = new Rule { Name = "z", SortOrder = 0 };
            foreach (var rule in new[] { directory, sense, first })
                rules.Insert(rule);
            var repo = new CategoryRepository(_ctx);
            var category = new Category { Name = "Apps", Rules = { directory, sense, first } };
            repo.Insert(category);

            var found = repo.Find(category.CategoryId);

            // With SortOrder values 0, 1 and 1 the result is z, a, b. Sorting is by SortOrder
            // first, and of the two tied rules "a" comes before "b", although "b" was inserted
            // first.
            Assert.Equal(new[] { "z", "a", "b" }, found.Rules.Select(x => x.Name));
            // Each rule keeps its subclass, and subclass fields such as Path survive the read.
            Assert.IsType<SenseAppRule>(found.Rules[1]);
            Assert.Equal("/data", Assert.IsType<DirectoryRule>(found.Rules[2]).Path);
            Assert.Null(repo.Find(category.CategoryId + 1));
        }

        [Fact]
        public void RepositoriesFindByTheirOwnKeys()
        {
            // Comments are keyed by ContainerId and NodeUid together. Container 1 has two
            // comments, and the pair (2, "n2") has none, so the lookup returns null.
            var comments = new CommentRepository(_ctx);
            comments.Insert(new NodeComment { ContainerId = 1, NodeUid = "n1", Comment = "first" });
            comments.Insert(new NodeComment { ContainerId = 1, NodeUid = "n2" });
            comments.Insert(new NodeComment { ContainerId = 2, NodeUid = "n1" });
            Assert.Equal(2, comments.GetAllCommentsForContainer(1).Count());
            Assert.Equal("first", comments.GetCommentsForContainerByUid(1, "n1").Comment);
            Assert.Null(comments.GetCommentsForContainerByUid(2, "n2"));

            // GetByContainerId filters on ContainerId, returning only q2 for container 2.
            var queries = new GDPRRepository(_ctx);
            queries.Insert(new GDPRQuery { ContainerId = 1, Name = "q1" });
            queries.Insert(new GDPRQuery { ContainerId = 2, Name = "q2" });
            Assert.Equal("q2", queries.GetByContainerId(2).Single().Name);

            var remaps = new RemapRepository(_ctx);
            remaps.Insert(new ConnectionRemap { ConnectionId = "a", Name = "A" });
            remaps.Insert(new ConnectionRemap { ConnectionId = "b", Name = "B" });
            Assert.Equal("B", remaps.GetByConnectionId("b").Single().Name);

            // FindByContainer filters on ContainerId, returning only the d3 result.
            var results = new JobResultRepository(_ctx);
            results.Insert(new JobResult { ContainerId = 3, Database = "d3" });
            results.Insert(new JobResult { ContainerId = 4, Database = "d4" });
            Assert.Equal("d3", results.FindByContainer(3).Single().Database);

            var users = new UserRepository(_ctx);
            // Users are found by UserName.
            users.Insert(new User { UserName = "anna", Admin = true });
            users.Insert(new User { UserName = "ben" });
            Assert.True(users.Find("anna").Admin);
        }

        [Fact]
        public void JobsAndTheirExecutionsAreStoredAndQueried()
        {
            // Jobs of different subclasses share one repository, and Find returns each with its
            // own class and fields.
            var jobs = new JobRepository(_ctx);
            var reload = new ReloadJob { ConnectorId = "c1", Title = "Reload" };
            var documentation = new DocumentationJob { ContainerId = 5, Template = "t" };
            jobs.Insert(reload);
            jobs.Insert(documentation);
            // UpdateSortOrder also works on a repository used without a unit of work; the re-read
            // job shows 3.
            jobs.UpdateSortOrder(documentation.Id, 3);

            Assert.Equal("c1", Assert.IsType<ReloadJob>(jobs.Find(reload.Id)).ConnectorId);
            var storedDocumentation = Assert.IsType<DocumentationJob>(jobs.Find(documentation.Id));
            Assert.Equal(5, storedDocumentation.ContainerId);
            Assert.Equal(3, storedDocumentation.SortOrder);

            var executions = new JobExecutionRepository(_ctx);
            // Of the three executions only one is running, and only that one is returned. Its
            // Result, typed as the IJobResult interface, comes back as a JobResult.
            executions.Insert(new JobExecution { JobId = reload.Id, State = jobState.running, Result = new JobResult { Database = "r" } });
            executions.Insert(new JobExecution { JobId = reload.Id, State = jobState.done });
            executions.Insert(new JobExecution { JobId = documentation.Id, State = jobState.queued });
            Assert.Equal("r", Assert.IsType<JobResult>(executions.GetAllRunningExecutions().Single().Result).Database);
            // GetExecutionsForJob filters by JobId: the reload job has two executions whatever
            // their state.
            Assert.Equal(2, executions.GetExecutionsForJob(reload.Id).Count());
        }

        [Fact]
        public void QlikUsageIsFoundWhateverTheArgumentCaseAndDeletedAll()
        {
            var usage = new QlikApplicationUsageRepository(_ctx);
            usage.Insert(new QlikApplicationUsage { Id = "app-1", Name = "sales" });
            usage.Insert(new QlikApplicationUsage { Id = "app-2", Name = "finance" });

            // The stored values are lower case, yet "Sales" and "APP-2" still find them, so both
            // lookups ignore case.
            Assert.Equal("app-1", usage.FindByName("Sales").Id);
            Assert.Equal("finance", usage.FindById("APP-2").Name);
            // DeleteAll empties the collection, so All returns nothing.
            usage.DeleteAll();
            Assert.Empty(usage.All());
        }

        [Fact]
        public void RegressionTestsAreFoundByParentInOrder()
        {
            var cases = new TestCaseRepository(_ctx);
            var testCase = new TestCase { ProjectId = "p1", Name = "c1" };
            cases.Insert(testCase);
            cases.Insert(new TestCase { ProjectId = "p2", Name = "c2" });
            Assert.Equal("c1", cases.FindByProjectId("p1").Single().Name);

            var items = new TestItemRepository(_ctx);
            // The items are inserted out of order (2, then 1), plus one item of another case.
            // FindByCaseId returns only this case's items, by ascending SortOrder.
            var second = new QvdTestItem { CaseId = testCase.Id, FileName = "b.qvd", SortOrder = 2 };
            var first = new QvfTestItem { CaseId = testCase.Id, AppId = "a1", SortOrder = 1 };
            items.Insert(second);
            items.Insert(first);
            items.Insert(new QvdTestItem { CaseId = "other", FileName = "c.qvd" });
            Assert.Equal(new[] { first.Id, second.Id }, items.FindByCaseId(testCase.Id).Select(x => x.Id));
            // Setting the second item's order to 0 moves it ahead of the first item, whose order
            // is 1.
            items.UpdateSortOrder(second.Id, 0);
            Assert.Equal(new[] { second.Id, first.Id }, items.FindByCaseId(testCase.Id).Select(x => x.Id));

            var tasks = new TestTaskRepository(_ctx);
            // Tasks are ordered by Rank, so sooner (2) comes before later (5). The task of the
            // other item is excluded.
            var later = new QvdRecordTestTask { ItemId = first.Id, Records = 4, Rank = 5 };
            var sooner = new ExistsTestTask { ItemId = first.Id, Rank = 2 };
            tasks.Insert(later);
            tasks.Insert(sooner);
            tasks.Insert(new ExistsTestTask { ItemId = second.Id });
            Assert.Equal(new[] { sooner.Id, later.Id }, tasks.FindByItemId(first.Id).Select(x => x.Id));
            // After UpdateSortOrder(later, 1), later comes before sooner (rank 2). It still reads
            // back as a QvdRecordTestTask with Records 4.
            tasks.UpdateSortOrder(later.Id, 1);
            var reordered = tasks.FindByItemId(first.Id).ToList();
            Assert.Equal(new[] { later.Id, sooner.Id }, reordered.Select(x => x.Id));
            Assert.Equal(4, Assert.IsType<QvdRecordTestTask>(reordered[0]).Records);
        }

        [Fact]
        public void UnitOfWorkKeepsSavedChangesAndDropsRolledBackOnes()
        {
            // The three units share one context. The first commits, the second rolls back, and the
            // third leaves through an exception without SaveChanges.
            using (var unit = new LiteUnitOfWork(_ctx))
            {
                unit.UserRepository.Insert(new User { UserName = "saved" });
                unit.SaveChanges();
            }
            using (var unit = new LiteUnitOfWork(_ctx))
            {
                unit.UserRepository.Insert(new User { UserName = "rolled-back" });
                unit.RollbackChanges();
            }
            // The cast selects the Action overload of Assert.Throws for the block lambda.
            Assert.Throws<InvalidOperationException>((Action)(() =>
            {
                using (var unit = new LiteUnitOfWork(_ctx))
                {
                    unit.UserRepository.Insert(new User { UserName = "failed" });
                    throw new InvalidOperationException();
                }
            }));

            // Only the committed user remains; disposing a unit after an exception does not keep
            // its insert.
            Assert.Equal(new[] { "saved" }, new UserRepository(_ctx).All().Select(x => x.UserName));
        }
    }

    /// <summary>
    /// Checks values read from the test project's app settings: the API base URL and the data path
    /// "test-data".
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void CommonReadsTheAppSettings()
        {
            Assert.Equal("https://localhost:4114/api/v1", Common.ApiEndpointBaseUrl);
            Assert.Equal("test-data", Common.AppDataPath);
        }
    }
}
