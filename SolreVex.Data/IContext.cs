using LiteDB;

namespace SolreVex.Data {
    /// <summary>
    /// The LiteDB context that repositories and units of work are built on.
    /// </summary>
    public interface IContext : IContextDynamic<LiteDatabase>
    {
    }
}
