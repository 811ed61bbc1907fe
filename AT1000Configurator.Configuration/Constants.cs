/*
 * Holds the legend XML file name as a static, writable string field.
 */
namespace AT1000Configurator.Configuration
{
    static class Constants
    {
        public static string LegendXMLfileName = "PCMatrixLegend.xml";
    }
}
