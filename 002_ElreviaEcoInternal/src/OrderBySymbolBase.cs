namespace Elrevia.Eco.Internal
{
    // What BuildWCFOrQuery asks each ORDER BY symbol: how many sort keys, each key's node and
    // its direction (the subclasses override them).
    internal abstract partial class OrderBySymbolBase
    {
        public abstract Elrevia.Eco.Ocl.Support.OclSortDirection GetDirection(TBoldSqlNodeList Args, int index);

        public abstract TBoldSqlNode GetNode(TBoldSqlNodeList Args, int index);

        public abstract int GetArgCount(TBoldSqlNodeList Args);
    }
}
