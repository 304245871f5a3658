using System.Configuration;

namespace SmartInfraredSystem
{
    public static class Config
    {
        /// <summary>
        /// Setting PDFFolder; empty means SmartPDF's own "pdf" folder.
        /// </summary>
        public static string PDFFolder => ConfigurationManager.AppSettings["PDFFolder"];
    }
}
