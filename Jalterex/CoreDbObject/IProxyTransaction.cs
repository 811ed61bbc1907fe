using System.Data;

namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Transaction shared by data objects; only a disposable proxy commits it.
    /// </summary>
    public interface IProxyTransaction<TTransaction> where TTransaction : class, IDbTransaction
    {
        TTransaction Transaction { get; }

        void Commit();

        void Rollback();
    }
}
