/*
 * Moves state between a domain object and a storage object, source argument first.
 */
namespace Jalterex.Persistence
{
    public interface IMapper
    {
        void ToStorage(object domain, object storage);

        void FromStorage(object storage, object domain);
    } 
}
