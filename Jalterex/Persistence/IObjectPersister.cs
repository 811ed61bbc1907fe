using System;
using System.Collections.Generic;

namespace Jalterex.Persistence
{
    /// <summary>
    /// Object-level persistence for one storage kind. Every operation takes an opaque context
    /// object whose meaning is left to the implementation. Read returns false rather than failing
    /// when nothing was found. Add returns an object, which lets the storage report back what it
    /// assigned when the entity was added. Delete reads only the entity identifier, so a partly
    /// filled entity is enough to remove it.
    /// </summary>
    public interface IObjectPersister : IPersister
    {
        /// <summary>
        /// Reads object from storage and sets its state
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="context"></param>
        /// <returns>true if object was read and its state set; otherwise false</returns>
	    bool Read(object entity, object context);

        /// <summary>
        /// Reads a list of entities from storage
        /// </summary>
        /// <param name="entityType">Type of the entities to read</param>
        /// <param name="context"></param>
        /// <returns>List of entities read from storage</returns>
        List<object> ReadList(Type entityType, object context);

	    /// <summary>
	    /// Updates object in storage
	    /// </summary>
	    /// <param name="entity"></param>
	    /// <param name="context"></param>
	    void Update(object entity, object context);

	    /// <summary>
	    /// Adds object to storage
	    /// </summary>
	    /// <param name="entity"></param>
	    /// <param name="context"></param>
	    /// <returns></returns>
	    object Add(object entity, object context);

	    /// <summary>
	    /// Deletes an object from storage. Only entity identifier is relevant, 
	    /// all other properties are discarded
	    /// </summary>
	    /// <param name="entity"></param>
	    /// <param name="context"></param>
	    void Delete(object entity, object context);
    }
}
