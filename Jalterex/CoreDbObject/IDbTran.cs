namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Transaction scope that data objects join, so they share its connection and transaction.
    /// </summary>
    public interface IDbTran
    {
        void Commit();

        void Rollback();

        void Add(IDbObject dbObj);

        void Remove(IDbObject dbObj);

        bool Contain(IDbObject dbObj);
    }
}
