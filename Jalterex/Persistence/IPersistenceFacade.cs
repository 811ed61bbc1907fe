/*
 * Offers read, list read, update, add and delete on stored objects, each in two overloads: one
 * that names a persister type explicitly and one that does not. Every method also takes an untyped
 * context object.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.Persistence
{
    public interface IPersistenceFacade
    {
        bool Read(Type persistType, object entity, object context);
        bool Read(object entity, object context);

        List<object> ReadList(Type entityType, Type persistType, object context);
        List<object> ReadList(Type entityType, object context);

        void Update(Type persistType, object entity, object context);
        void Update(object entity, object context);


        object Add(Type persistType, object entity, object context);
        object Add(object entity, object context);

        void Delete(Type persistType, object entity, object context);
        void Delete(object entity, object context);
    }
}
