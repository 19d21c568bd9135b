/*
 * Opens the LiteDB file solrevex.dat in the data directory on first use. The database sits in a
 * static field, so every Context instance and subclass shares one LiteDatabase.
 */
using LiteDB;

using System.IO;

namespace SolreVex.Data
{
    public class Context : IContext, IContextDynamic<LiteDatabase>
    {
        private string _appDataPath = Common.AppDataPath;
        private static LiteDatabase _db;

        public LiteDatabase db
        {
            get
            {
                if (_db == null)
                    _db = new LiteDatabase("filename=" + Path.Combine(_appDataPath, "solrevex.dat") + ";upgrade=true");
                return _db;
            }
        }
    }
}
