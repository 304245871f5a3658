using Melvinor.Services.Interfaces;

namespace SmartInfraredSystem
{
    /// <summary>
    /// A screen that is handed the report service when it is shown.
    /// </summary>
    public interface IServiceAware
    {
        void SetService(IReportService reportService);
    }
}
