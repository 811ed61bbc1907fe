using System;
using System.Data;

namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Base class for database method helper classes. 
    /// Already implements handling of inner or outer transactions via Outer Transaction property.
    /// </summary>
    public abstract class CoreDbObject<TTransaction, TConnection> : IDbObject 
        where TTransaction : class, IDbTransaction
        where TConnection : class, IDbConnection
    {
        #region Methods

        #region OuterTransaction methods

		// Hosts should call this method to attach object into transaction scope
        internal void AcceptOuterTransaction(CoreDbTran<TTransaction, TConnection> outerTransaction)
        {
            // Attaching again to the same transaction is allowed and keeps one Disposing handler.
            // Attaching to a different transaction while attached throws.
            if (outerTransaction == null)
            {
                throw new ArgumentNullException("outerTransaction", "CoreDbObject.AcceptOuterTransaction()");
            }

            if (_outerTransaction != null && !object.ReferenceEquals(_outerTransaction, outerTransaction))
            {
                throw new DbaLayerException("Data object is alredy in other transaction scope");
            }

            _outerTransaction = outerTransaction;
            _outerTransaction.Disposing -= new EventHandler(this.DisposingTransactionHandler);
            _outerTransaction.Disposing += new EventHandler(this.DisposingTransactionHandler);
        }

        internal void RemoveFromOuterTransaction(CoreDbTran<TTransaction, TConnection> outerTransaction)
        {
            if (outerTransaction == null)
            {
                throw new ArgumentNullException("outerTransaction", "CoreDbObject.RemoveFromOuterTransaction()");
            }
            if (this.IsInOuterTransaction)
            {
                if (!object.ReferenceEquals(_outerTransaction, outerTransaction))
                {
                    throw new DbaLayerException("Data object participates in other transaction scope");
                }
                _outerTransaction = null;
            }

            // Unsubscribes even when the object was not attached; removing a handler that was
            // never added has no effect.
            outerTransaction.Disposing -= new EventHandler(this.DisposingTransactionHandler);
        }
        /// <summary>
        /// Throws unless the sender is the attached transaction. Clearing the link makes later
        /// calls create their own connection and transaction.
        /// </summary>
        internal void DisposingTransactionHandler(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(sender, _outerTransaction))
            {
                throw new DbaLayerException("Incorect object state");
            }
            _outerTransaction = null;
        }

        #endregion

        #region Properties

        protected internal IDbTran OuterTransaction
        {
            get
            { 
                return _outerTransaction; 
            }
        }

        protected bool IsInOuterTransaction
        {
            get
            {
                return !(_outerTransaction == null);
            }
        }

        #endregion

        /// <summary>
        /// Database object proxying transaction: if object is attached into external transaction scope,
        /// returns this transaction. Otherwise create new one.
        /// </summary>
        protected TTransaction GetDatabaseTransaction()
        {
            TTransaction res;
            if (IsInOuterTransaction)
            {
                res = _outerTransaction.NativeTransaction;
            }
            else
            {
                res = this.CreateNewDbTransaction();    
            }
            return res;    
        }

        /// <summary>
        /// Database object proxying transaction: if object is attached into external transaction scope,
        /// returns this transaction. Otherwise create new one. Connection passed as method argument
        /// </summary>
        protected TTransaction GetDatabaseTransaction(TConnection conn)
        {
            TTransaction tr;
            // The outer transaction is reused only when conn is the very connection it runs on.
            // Otherwise a new transaction is begun on conn, which must already be open.
            if (IsInOuterTransaction && ReferenceEquals(conn, _outerTransaction.NativeTransaction.Connection))
            {
                tr = _outerTransaction.NativeTransaction;
            }
            else
            {
                tr =  (TTransaction)conn.BeginTransaction();
            }
            return tr;
        }


		/// <summary>
        /// Database object proxying connection: if object is attached into external transaction scope,
        /// returns 'outer transaction' connection. Otherwise create new one.
        /// </summary>
        protected TConnection GetDatabaseConnection()
        {
            TConnection connection;
            if (IsInOuterTransaction)
            {
                connection = (TConnection)_outerTransaction.NativeTransaction.Connection;
            }
            else
            {
                connection = this.CreateNewDbConnection();
            }
            return connection;
        }

        /// <summary>
        /// Database object proxying connection: wraps the connection so that it is closed
        /// only when it was not taken from an external transaction scope.
        /// </summary>
        protected ProxyDbConnection<TConnection> GetDatabaseConnectionProxy()
        {
            TConnection conn = GetDatabaseConnection();
            // The flag is true only for a connection this object created, so the proxy closes just
            // that one and leaves an outer transaction's connection open.
            return new ProxyDbConnection<TConnection>(conn, !this.IsInOuterTransaction);
        }

        protected ProxyDbTransaction<TTransaction> GetDatabaseTransactionProxy(TConnection conn)
        {
            TTransaction tran = GetDatabaseTransaction(conn);
            // The flag is false only for the outer transaction itself; one begun here on another
            // connection is owned, so the proxy ends it.
            return new ProxyDbTransaction<TTransaction>(tran, !(this.IsInOuterTransaction && ReferenceEquals(tran, _outerTransaction.NativeTransaction)));
        }

        protected abstract TTransaction CreateNewDbTransaction();

        protected abstract TConnection CreateNewDbConnection();


        #endregion

        #region Fields

        /// <summary>
        /// Null when not attached. Set only by AcceptOuterTransaction, and cleared by removal or by
        /// disposal of that transaction.
        /// </summary>
        private CoreDbTran<TTransaction, TConnection> _outerTransaction;

        #endregion
    }
}
