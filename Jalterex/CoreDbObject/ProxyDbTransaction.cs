/*
 * Wraps a database transaction together with a flag that says whether the wrapper owns it. Only an
 * owning proxy commits and disposes the inner transaction, while rollback is always passed
 * through. Disposal runs once, guarded by a flag under a lock. The finalizer path never touches
 * the inner transaction.
 */
namespace Jalterex.CoreDbObject
{
    using System;
    using System.Data;

    /// <summary>
    /// Class encapsulates transaction object
    /// </summary>
    public class ProxyDbTransaction<TTransaction>: IProxyTransaction<TTransaction>, IDisposable where TTransaction : class, IDbTransaction
    {
        private TTransaction _transaction = null;
        private bool _disposable;
        private bool _disposed = false;

        /// <summary>
        /// A null transaction is rejected here, so the members below use _transaction without
        /// checks.
        /// </summary>
        public ProxyDbTransaction(TTransaction transaction, bool disposable)
		{
			if(transaction == null)
			{
				throw new ArgumentNullException("transaction", "ProxyDbTransaction ctor");
			}
            _transaction = transaction;
            _disposable = disposable;
		}

		public TTransaction Transaction
		{
			get { return _transaction; }
		}

        public bool Disposable
        {
            get { return _disposable; }
        }

        #region IProxyTransaction Members

        public void Commit()
        {
            // With disposable false, Commit does nothing, while Rollback has no such check.
            if(Disposable)
                _transaction.Commit();
        }

        public void Rollback()
        {
            _transaction.Rollback();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose call on an owning proxy disposes the inner transaction; later
        /// calls just see _disposed set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (!_disposed)
                {
                    if (disposing && _disposable)
                    {
                        _transaction.Dispose();
                    }
                    _disposed = true;
                }
            }
        }
        #endregion

        ~ProxyDbTransaction()
        {
            Dispose(false);
        }
    }
}
