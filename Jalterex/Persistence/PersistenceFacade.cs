using System;
using System.Globalization;
using System.Collections.Generic;

namespace Jalterex.Persistence
{
    /// <summary>
    /// Work as a persistence factory. It knows which persister implementation class is needed.
    /// </summary>
    public abstract class PersistenceFacade : IPersistenceFacade 
    {
		/// <summary>
        /// Dictionary which holds pair 'persister factory'. 
        /// Factory holds reference to a persister object instance.
        /// </summary>
        private IDictionary<Type, CreatePersister> _typeToPersistFactory = new Dictionary<Type, CreatePersister>();

        /// <summary>
        /// Dictionary which holds pair 'persister factory'. 
        /// Factory holds reference to a persister object instance.
        /// </summary>
        protected IDictionary<Type, CreatePersister> TypeToPersistFactory   
        {
            get
            {
                return _typeToPersistFactory;
            }
        }
        
        /// <summary>
        /// Fills the persistence classes.
        /// </summary>
        protected abstract void FillTypeToPersister();

		/// <summary>
		/// Initializes new instance of <see cref="PersistenceFacade"/> class.
		/// </summary>
        protected PersistenceFacade()
        {
			// This abstract call runs from the base constructor, so the override runs before any
			// derived constructor body and must not depend on fields that body sets. The registry
			// dictionary already exists here because field initializers run first.
			FillTypeToPersister(); 
        }

        /// <summary>
        /// Find a persister  object from class type.
        /// </summary>
        /// <param name="type">
		/// The type of class.
		/// </param>
		/// <returns>
		/// Persister that works with <paramref name="type"/>.
		/// </returns>
        protected IPersister FindPersister(Type type)
        {
            IPersister result = null;

            CreatePersister persisterFactory = null;
            // Lookup is by exact Type, so a registration for a base class or interface does not
            // serve a derived type. An unregistered type leaves the factory null and the method
            // returns null.
            TypeToPersistFactory.TryGetValue(type, out persisterFactory);
            if (persisterFactory != null)
            {
                // The factory is invoked on every lookup. Whether each call gets a fresh persister
                // or a shared one is up to the registered delegate.
                result = persisterFactory();
            }
            return result;
        }

        /// <summary>
        /// Find a persister as an object persister.
        /// </summary>
        /// <param name="type">
		/// The type which is associated with some persister.
		/// </param>
		/// <returns>
		/// The persister which associated with a passed <see cref="Type"/>.
		/// </returns>
        protected IObjectPersister FindObjectPersister(Type type)
        {
            IObjectPersister result = null;

            IPersister persister = FindPersister(type);
            if (persister != null)
            {
                // A persister that does not implement IObjectPersister yields null here, so
                // callers report it the same way as an unregistered type.
                result = persister as IObjectPersister;
            }
            return result;
        }

        /// <summary>
        /// Add a new <see cref="Type"/> and persister construction method pair.
        /// </summary>
        /// <param name="t">
		/// The type of some class.
		/// </param>
		/// <param name="factory">
		/// The delegate that points to a properly constructed persister.
		/// </param>
        protected void AddPersisterFactory(Type t, CreatePersister factory)
        {
            // The indexer replaces any earlier factory for the same type instead of throwing, so
            // the last registration wins.
            TypeToPersistFactory[t] = factory;
        }

        /// <summary>
        /// Read an object from database. 
        /// Object must have numeric key. Data are read from database and place in entity.
        /// </summary>
        /// <param name="persistType">
		/// The persister type.
		/// </param>
		/// <param name="entity">
		/// The object in which data are saved. Order of fields corresponds to 
		/// columns in SQL statement.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
		/// <returns>
		/// Method returns true if data are retrieved.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// When object <c>entity</c> is null.
		/// </exception>
        public bool Read(Type persistType, object entity, object context)
        {
			// entity is checked before persistType, so a call with both null reports entity.
			// context is passed to the persister unchecked.
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}

			if (persistType == null) {
				throw new ArgumentNullException("persistType");
			}
            // A missing registration and a non-object persister both end in PersistenceException,
            // and nothing is read in either case.
            IObjectPersister persister = FindObjectPersister(persistType);
            if (persister == null)
            {
                throw new PersistenceException(string.Format(CultureInfo.CurrentCulture, 
					"Not found persister for {0}", persistType.FullName));
            }
	
            // The result is the persister's own; this class adds no meaning to true or false.
            return persister.Read(entity, context);
        }

        /// <summary>
        /// Read an object from database. Object must have numeric key.
        /// Data are read from database and placed in entity.
        /// </summary>
        /// <param name="entity">
		/// The object in which data are saved. Order of fields corresponds to columns in SQL statement.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
		/// <returns>
		/// Method returns true if data are retrieved.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// When object <c>entity</c> is null.
		/// </exception>
        public bool Read(object entity, object context)
        {
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			
            // The runtime type is the key, so a derived entity needs its own registration even
            // when its base type has one.
            Type persistType = entity.GetType();
			return Read(persistType, entity, context);
        }

        /// <summary>
        /// Retrieve all the object from database.
        /// </summary>
        /// <param name="entityType">
	    /// Type of object to be read.
		/// </param>
        /// <param name="persistType">
		/// Type of <see cref="IPersister"/> to do data read.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
		/// <returns>
		/// List of <paramref name="entityType"/> objects with read data.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public List<object> ReadList(Type entityType, Type persistType, object context)
        {
			if (entityType == null) {
				throw new ArgumentNullException("entityType");
			}
			
			if (persistType == null) {
				throw new ArgumentNullException("persistType");
			}

            // The persister is chosen by persistType while entityType is only forwarded, so one
            // persister can serve several entity types.
            IObjectPersister persister = FindObjectPersister(persistType);
            if (persister == null)
            {
                throw new PersistenceException(string.Format(CultureInfo.CurrentCulture, 
					"Not found persister for {0}", persistType.FullName));
            }
			
            return persister.ReadList(entityType, context);
        }

        /// <summary>
        /// Retrieve all the object from database.
        /// </summary>
        /// <param name="entityType">
		/// Type of object to be read.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param> 
		/// <returns>
		/// List of <paramref name="entityType"/> objects with read data.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public List<object> ReadList(Type entityType, object context)
        {
            // The entity type doubles as the registry key.
            return ReadList(entityType, entityType, context);
        }

        /// <summary>
        /// Update data in database with parameters placed in an object.
        /// </summary>
        /// <param name="persistType">
		/// Type of <see cref="IPersister"/> to do data update.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
        /// <param name="entity">
		/// Data are be placed in properties of class. 
		/// Order of properties corresponds to fields in SQL statement.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public void Update(Type persistType, object entity, object context)
        {
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			
			if (persistType == null) {
				throw new ArgumentNullException("persistType");
			}
			
            // Same lookup and failure rule as Read: a missing or non-object persister throws
            // before Update is called.
            IObjectPersister persister = FindObjectPersister(persistType);
            if (persister == null)
            {
                throw new PersistenceException(string.Format(CultureInfo.CurrentCulture, 
					"Not found persister for {0}", persistType.FullName));
            }
			
            persister.Update(entity, context);
        }

        /// <summary>
        /// Update data in database with parameters placed in an object.
        /// </summary>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
        /// <param name="entity">
		/// Data are be placed in properties of class. 
		/// Order of properties corresponds to fields in SQL statement.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public void Update(object entity, object context)
        {
		    if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			// Dispatches on the runtime type, as Read(object, object) does.
			Type persistType = entity.GetType();
            Update(persistType, entity, context);
        }

        /// <summary>
        /// Insert parameters in an object to database. If insert not execute exception occurs.
        /// </summary>
        /// <param name="persistType">
		/// Type of <see cref="IPersister"/> to do the insert.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
        /// <param name="entity">
		/// Data are be placed in properties of class. 
		/// Order of properties corresponds to fields in SQL statement
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public object Add(Type persistType, object entity, object context)
        {
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			
			if (persistType == null) {
				throw new ArgumentNullException("persistType");
			}
			
            IObjectPersister persister = FindObjectPersister(persistType);
            if (persister == null)
            {
                throw new PersistenceException(string.Format(CultureInfo.CurrentCulture, 
					"Not found persister for {0}", persistType.FullName));
            }
			
            // Whatever the persister returns is passed back unchanged.
            return persister.Add(entity, context);
        }

        /// <summary>
        /// Insert parameters in an object to database. If insert not execute exception occurs.
        /// </summary>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
        /// <param name="entity">
		/// Data are be placed in properties of class. 
		/// Order of properties corresponds to fields in SQL statement.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public object Add(object entity, object context)
        {
		    if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			Type persistType = entity.GetType();
            return Add(persistType, entity, context);
        }

        /// <summary>
        /// Delete data from database with parameter placed in an object.
        /// </summary>
        /// <param name="persistType">
		/// Type of <see cref="IPersister"/> to do delete from database.
		/// </param>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
        /// <param name="entity">
		/// Data are be placed in properties of class. Order of properties corresponds to fields in 
		/// SQL statement.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public void Delete(Type persistType, object entity, object context)
        {
			if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			
			if (persistType == null) {
				throw new ArgumentNullException("persistType");
			}
			
            // Same lookup and failure rule as Read.
            IObjectPersister persister = FindObjectPersister(persistType);
            if (persister == null)
            {
                throw new PersistenceException(string.Format(CultureInfo.CurrentCulture, 
					"Not found persister for {0}", persistType.FullName));
            }
			
            persister.Delete(entity, context);
        }

        /// <summary>
        /// Delete data from database with parameter placed in an object.
        /// </summary>
        /// <param name="context">
		/// The context in which data are read. <see cref="ISession"/> class in <see cref="ISqlMap"/>
		/// SQL map are used. One transaction.
		/// </param>
        /// <param name="entity">
		/// Data are be placed in properties of class. 
		/// Order of properties corresponds to fields in SQL statement.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If parameter is null.
		/// </exception>
		/// <exception cref="PersistenceException">
		/// If required <see cref="IObjectPersister"/> is not found.
		/// </exception>
        public void Delete(object entity, object context)
        {
		    if (entity == null) {
				throw new ArgumentNullException("entity");
			}
			Type persistType = entity.GetType();
            Delete(persistType, entity, context);
        }
    }
}
