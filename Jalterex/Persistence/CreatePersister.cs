/*
 * Factory delegate that takes no arguments and returns an IPersister.
 */
namespace Jalterex.Persistence
{
    public delegate IPersister CreatePersister();
}
