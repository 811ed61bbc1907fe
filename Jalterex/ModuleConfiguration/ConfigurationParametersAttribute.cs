using System;

namespace Jalterex.ModuleConfiguration
{
	/// <summary>
	/// Аттрибут который добавляется интерфейсу который описывает
	/// конфигурационные параметры для своего плагина
	/// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class ConfigurationParametersAttribute : Attribute
    {
        /// <summary>
        /// Marker with no data. AllowMultiple defaults to false, so one per class or interface.
        /// </summary>
        public ConfigurationParametersAttribute()
        {
        }

    }

}
