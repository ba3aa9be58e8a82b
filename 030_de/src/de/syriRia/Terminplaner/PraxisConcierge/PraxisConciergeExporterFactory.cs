/*
 * Always returns the CSV file exporter as the interface implementation.
 */
namespace de.syriRia.Terminplaner.PraxisConcierge
{
    public static class PraxisConciergeExporterFactory
    {
        public static IPraxisConciergeExporter Create()
        {
            return new PraxisConciergeCSVFileExporter();
        }
    }
}
