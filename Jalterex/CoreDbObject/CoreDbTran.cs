/*
 * Wraps a provider transaction and its connection behind IDbTran, and lets CoreDbObject instances
 * join it, leave it, or test whether they belong to it. The constructor captures the transaction's
 * connection so that disposal can release both. Add and Remove hand the work to the object's
 * AcceptOuterTransaction and RemoveFromOuterTransaction. Contain compares the object's
 * OuterTransaction with this instance. Every IDbTran member throws ObjectDisposedException once
 * Dispose has run. Dispose raises Disposing, drops the handlers, then disposes the transaction
 * and, in a finally, the connection.
 */
using System;
using System.Data;

namespace Jalterex.CoreDbObject
{
    public abstract class CoreDbTran<TTransaction, TConnection> : IDbTran, IDisposable
        where TTransaction : class, IDbTransaction
        where TConnection : class, IDbConnection
    {
        private bool _disposed = false;

        private TTransaction _transaction = null;
        private TConnection _connection = null;

        protected CoreDbTran(TTransaction transaction)
        {
            if(transaction == null)
                throw new ArgumentNullException("transaction", "CoreDbTran.ctor");
            _transaction = transaction;
            // The connection is stored here so Dispose can still reach it after the transaction
            // completes. The cast throws InvalidCastException if the transaction's connection is
            // not a TConnection.
            _connection = (TConnection)_transaction.Connection;
        }

        internal TTransaction NativeTransaction
        {
            get { return _transaction; }
        }

        void IDbTran.Commit()
        {
            if (_disposed)
                throw new ObjectDisposedException("CoreDbTran");
            _transaction.Commit();
        }

        void IDbTran.Rollback()
        {
            if (_disposed)
                throw new ObjectDisposedException("CoreDbTran");
            // Rollback is skipped when the transaction reports no connection. With providers such
            // as SqlClient this happens once the transaction has completed, so a rollback after
            // Commit does nothing.
            if (_transaction.Connection != null)
            {
                _transaction.Rollback();
            }
        }

        void IDbTran.Add(IDbObject dbObj)
        {
            if (_disposed)
                throw new ObjectDisposedException("CoreDbTran");
            if (dbObj == null)
                throw new ArgumentNullException("dbObj", "CoreDbTran.Add");
            // Only CoreDbObject instances with the same type arguments are accepted. Any other
            // IDbObject implementation gets an ArgumentException.
            CoreDbObject<TTransaction, TConnection> dbObject =
                   dbObj as CoreDbObject<TTransaction, TConnection>;
            if(dbObject == null)
                throw new ArgumentException("CoreDbTran.Add() requires CoreDbObject descendant", "dbObj");
            dbObject.AcceptOuterTransaction(this);
        }

        void IDbTran.Remove(IDbObject dbObj)
        {
            if (_disposed)
                throw new ObjectDisposedException("CoreDbTran");
            if (dbObj == null)
                throw new ArgumentNullException("dbObj", "CoreDbTran.Add");
            CoreDbObject<TTransaction, TConnection> dbObject =
                   dbObj as CoreDbObject<TTransaction, TConnection>;
            if (dbObject == null)
                throw new ArgumentException("CoreDbTran.Add() requires CoreDbObject descendant", "dbObj");
            dbObject.RemoveFromOuterTransaction(this);
        }

        bool IDbTran.Contain(IDbObject dbObj)
        {
            if (_disposed)
                throw new ObjectDisposedException("CoreDbTran");
            if (dbObj == null)
                throw new ArgumentNullException("dbObj", "CoreDbTran.Contain()");
            CoreDbObject<TTransaction, TConnection> dbObject =
                   dbObj as CoreDbObject<TTransaction, TConnection>;
            if (dbObject == null)
                throw new ArgumentException("CoreDbTran.Contain() requires CoreDbObject descendant", "dbObj");

            // Membership is not kept in a list here; it is the reference the object holds to its
            // outer transaction.
            return object.ReferenceEquals(this, dbObject.OuterTransaction);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Locks on the same object as the Disposing add and remove accessors, so a
            // subscription cannot interleave with disposal.
            lock (this)
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        OnDisposing(new EventArgs());
                        // Clearing the delegate lets subscribers be collected and keeps the event
                        // from being raised again.
                        _disposing = null;

                        if (_transaction != null)
                        {
                            // The finally makes sure the connection is disposed even if disposing
                            // the transaction throws.
                            try
                            {
                                _transaction.Dispose();
                            }
                            finally 
                            {
                                _connection.Dispose();
                            }
                        }
                    }
                    // This is set on the finalizer path as well, where disposing is false and no
                    // managed object is touched.
                    _disposed = true;
                }
            }
        }
        #region Disposing

        private EventHandler _disposing;

        protected virtual void OnDisposing(EventArgs ea)
        {
            if (_disposing != null)
            {
                _disposing(this, ea);
            }
        }

        /// <summary>
        /// Occurs when the object is being disposed
        /// </summary>
        public event EventHandler Disposing
        {
            add
            {
                lock (this)
                {
                    _disposing += value;
                }
            }
            remove
            {
                lock (this)
                {
                    _disposing -= value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~CoreDbTran()
        {
            Dispose(false);
        }

    }
}
