using System;
using System.Data;

namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Wraps a connection that several data objects may share. Only a disposable proxy owns the
    /// connection and may close or dispose it.
    /// </summary>
    public class ProxyDbConnection<TConnection> : IProxyConnection<TConnection>, IDisposable
        where TConnection : class, IDbConnection
    {
        /// <summary>
        /// True - ProxyDbConnection is disposable
        /// </summary>
        private bool _disposable;
        /// <summary>
        /// Real Connection, opened by the client
        /// </summary>
        private TConnection _connection = null;

        /// <summary>
        /// Has the object been disposed?
        /// </summary>
        private bool _disposed = false;
        public ProxyDbConnection(TConnection connection, bool disposable)
        {
            if (connection == null)
            {
                throw new ArgumentNullException
                       ("connection",
                        "ProxyDbConnection ctor");
            }
            _connection = connection;
            _disposable = disposable;
        }

        /// <summary>
        /// Connection for Proxy instance
        /// </summary>
        public TConnection Connection
        {
            get
            {
                return _connection;
            }
        }

        /// <summary>
        /// True if object is disposable
        /// </summary>
        public bool Disposable
        {
            get
            {
                return _disposable;
            }
        }

        /// <summary>
        /// Opens the connection if it's not opened
        /// </summary>
        public void Open()
        {
            // Skips opening an already open connection, so each user of a shared connection may
            // call Open.
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        /// <summary>
        /// Closes connection if proxy instance is disposable
        /// otherwise connection stays opened
        /// </summary>
        public void Close()
        {
            // A non-disposable proxy leaves the connection open for its owner.
            if(Disposable)
            {
                _connection.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Runs once under the lock. The finalizer path never touches the connection, which may
        /// already have been finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        if(_disposable)
                            _connection.Dispose();
                    }
                    _disposed = true;
                }
            }
        }

        ~ProxyDbConnection()
        {
            Dispose(false);
        }
    }
}
