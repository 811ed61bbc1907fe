namespace Jalterex.Persistence
{
    /// <summary>
    /// Marker for persisters that <see cref="PersistenceFacade"/> routes entities to.
    /// </summary>
    public interface IPersister
    {
    }
}
