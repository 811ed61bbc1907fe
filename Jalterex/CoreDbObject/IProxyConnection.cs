using System.Data;

namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Connection shared by data objects; only a disposable proxy closes it.
    /// </summary>
    public interface IProxyConnection<TConnection> where TConnection : class, IDbConnection
    {
        TConnection Connection { get; }

        bool Disposable { get; }

        void Open();

        void Close();
    }
}
