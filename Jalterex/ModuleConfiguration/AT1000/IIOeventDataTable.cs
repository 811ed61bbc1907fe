using System.Data;

namespace Jalterex.ModuleConfiguration.AT1000
{
    /// <summary>
    /// Provides functionality to set IOevent parameters.
    /// </summary>
    [ConfigurationParameters]
    public interface IIOeventDataTable
    {
        /// <summary>
        /// Sets how many messages has to be averaged to set logic state "1": "(Pin(1:2) averaged) - (Pin(1:2) averaged)" >= Delta
        /// Number in range: 0-5.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(703)]
        DataColumn AvgCounterColumn { get; }

        /// <summary>
        /// Number of profiles in this data table. Usually this number is set to 1.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Sets Delta between states on and off. Delta - value of delta voltage.
        /// Number in range: 0-45 mV
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(702)]
        DataColumn DeltaColumn { get; }

        /// <summary>
        /// Sets level which signalizes event between two states.
        /// Number in range: 0-45 mV.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(701)]
        DataColumn LevelColumn { get; }

        /// <summary>
        /// Information in this parameter indicates preselected priority for Input/Output event.
        /// Panic = 1,
        /// High = 2,
        /// Low = 3.
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(704)]
        DataColumn PriorityColumn { get; }

        /// <summary>
        /// Coded as a binary word that contains coma separated bits. Bit value "1" - means that high level IO event triggered. And "0" means that low level IO event triggered respectively.
        /// Voltage IO0 &amp; IO5
        /// Voltage IO1 &amp; IO3
        /// ACC IO15
        /// Battery level IO9
        /// Battery current IO17
        /// Ignition IO239 &amp; IO240
        /// </summary>
        /// <value>
        /// <see cref="System.Data.DataColumn"/>
        /// </value>
        [ConfigurationID(700)]
        DataColumn SelectColumn { get; }
    }
}
