/*
 * Entity with a settable long OID, a persisted flag, identity and data comparison, and copying.
 */
namespace Jalterex.Persistence
{
    public interface IEntity
    {
        long OID { get; set;}
        bool IsPersisted { get;}
        bool Equals(IEntity e);
        bool EqualsData(IEntity e);
        IEntity Copy(bool newEntity);
        void Copy(IEntity e, bool ignoreIdentity);
    }
}
