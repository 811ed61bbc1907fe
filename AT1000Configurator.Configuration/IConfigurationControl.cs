/*
 * Defines a contract for objects that expose a readable, writable ProfileSet.
 */
namespace AT1000Configurator.Configuration
{
    public interface IConfigurationControl
    {
        Jalterex.ModuleConfiguration.AT1000.ProfileSet Profile { get; set; }
    }
}
