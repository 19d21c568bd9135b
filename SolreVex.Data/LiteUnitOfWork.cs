/*
 * Groups the repositories over one context into a unit that starts a database transaction when it
 * is built. The unit ends with SaveChanges to commit or RollbackChanges to discard, and disposal
 * also rolls back. Each repository is created on the first read of its property and then reused,
 * and all of them share the unit's context, its database and its transaction. Callers build the
 * unit, work through the properties, call SaveChanges and then dispose it.
 */
using LiteDB;
using SolreVex.Data.Models;
using SolreVex.Data.Models.DataCatalog;
using SolreVex.Data.Models.RegTest;
using SolreVex.Data.Models.Runner;

namespace SolreVex.Data
{
    public class LiteUnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// Every repository below is built with this context, so its reads and writes run inside
        /// the transaction begun in the constructor.
        /// </summary>
        private IContext _context;
        private SettingsRepository _settingsRepository;
        private ContainerRepository _containerRepository;
        private CategoryRepository _categoryRepository;
        private Repository<Rule> _ruleRepository;
        private GroupingRepository _groupingRepository;
        private RemapRepository _remapRepository;
        private JobResultRepository _jobResultRepository;
        private CommentRepository _commentRepository;
        private UserRepository _userRepository;
        private ITestCaseRepository _testCaseRepository;
        private ITestItemRepository _testItemRepository;
        private ITestTaskRepository _testTaskRepository;
        private IJobRepository _jobRepository;
        private IRepository<NodeAttribute> _nodeAttributeRepository;
        private IRepository<NodeAttributeType> _nodeAttributeTypeRepository;

        /// <summary>
        /// Builds its own Context, but that class keeps the database in a static field, so this
        /// unit still works on the same database as any other Context.
        /// </summary>
        public LiteUnitOfWork()
        {
            _context = new Context();
            // The transaction starts before any repository exists, so every later write through
            // this unit belongs to it until SaveChanges or RollbackChanges.
            _context.db.BeginTrans();
        }

        public LiteUnitOfWork(IContext context)
        {
            _context = context;
            _context.db.BeginTrans();
        }

        public SettingsRepository SettingsRepository
        {
            get
            {
                // The first read builds the repository and stores it, and later reads return that
                // same instance, so state such as a base repository's cached collection is kept.
                return _settingsRepository ?? (_settingsRepository = new SettingsRepository(_context));
            }
        }

        public UserRepository UserRepository
        {
            get
            {
                return _userRepository ?? (_userRepository = new UserRepository(_context));
            }
        }

        public ContainerRepository ContainerRepository
        {
            get
            {
                return _containerRepository ?? (_containerRepository = new ContainerRepository(_context));
            }
        }

        public CategoryRepository CategoryRepository
        {
            get
            {
                return _categoryRepository ?? (_categoryRepository = new CategoryRepository(_context));
            }
        }

        /// <summary>
        /// RuleRepository, NodeAttributeTypeRepository and NodeAttributeRepository use the plain
        /// generic Repository, whose collection is named after the entity type.
        /// </summary>
        public IRepository<Rule> RuleRepository
        {
            get
            {
                return _ruleRepository ?? (_ruleRepository = new Repository<Rule>(_context));
            }
        }

        public GroupingRepository GroupingRepository
        {
            get
            {
                return _groupingRepository ?? (_groupingRepository = new GroupingRepository(_context));
            }
        }

        public RemapRepository RemapRepository
        {
            get
            {
                return _remapRepository ?? (_remapRepository = new RemapRepository(_context));
            }
        }

        /// <summary>
        /// The field holds the concrete CommentRepository, but the property exposes only
        /// ICommentRepository.
        /// </summary>
        public ICommentRepository CommentRepository
        {
            get
            {
                return _commentRepository ?? (_commentRepository = new CommentRepository(_context));
            }
        }
        
        public JobResultRepository JobResultRepository
        {
            get
            {
                return _jobResultRepository ?? (_jobResultRepository = new JobResultRepository(_context));
            }
        }

        public IJobRepository JobRepository
        {
            get
            {
                // Typed IJobRepository, so UpdateSortOrder is reachable through this property.
                return _jobRepository ?? (_jobRepository = new JobRepository(_context));
            }
        }

        public ITestCaseRepository TestCaseRepository
        {
            get
            {
                return _testCaseRepository ?? (_testCaseRepository = new TestCaseRepository(_context));
            }
        }

        public ITestItemRepository TestItemRepository
        {
            get
            {
                return _testItemRepository ?? (_testItemRepository = new TestItemRepository(_context));
            }
        }

        public ITestTaskRepository TestTaskRepository
        {
            get
            {
                return _testTaskRepository ?? (_testTaskRepository = new TestTaskRepository(_context));
            }
        }

        public IRepository<NodeAttributeType> NodeAttributeTypeRepository
        {
            get
            {
                return _nodeAttributeTypeRepository ?? (_nodeAttributeTypeRepository = new Repository<NodeAttributeType>(_context));
            }
        }

        public IRepository<NodeAttribute> NodeAttributeRepository
        {
            get
            {
                return _nodeAttributeRepository ?? (_nodeAttributeRepository = new Repository<NodeAttribute>(_context));
            }
        }

        /// <summary>
        /// Commits everything written through the repositories since the constructor began the
        /// transaction.
        /// </summary>
        public void SaveChanges()
        {
            _context.db.Commit();
        }

        /// <summary>
        /// Discards everything written since the transaction began; Dispose calls this too.
        /// </summary>
        public void RollbackChanges()
        {
            _context.db.Rollback();
        }

        /// <summary>
        /// Disposal rolls back, so leaving a using block before SaveChanges, normally or through an
        /// exception, discards the unit's changes.
        /// </summary>
        public void Dispose()
        {
            RollbackChanges();
        }
    }
}
