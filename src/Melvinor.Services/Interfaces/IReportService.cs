/*
 * Declares what the screens ask of the report service: listing statuses by status and type,
 * loading one record, setting a status, and finding anomaly grades.
 */
using MelvinorDB;

namespace Melvinor.Services.Interfaces
{
    public interface IReportService
    {
        Task<List<InfraredRecordStatus>> GetRecordStatusandType(ReportStatus status, ReportType type);
        Task<ServiceResponse<InfraredRecord>> GetRecordDetails(int refno);
        Task UpdateRecordStatus(UpdateRecordStatusRequest request);
        Task<InfraredAnomaly> GetAnomalyAsync(double temperatureRise);
        Task<InfraredAnomaly> GetAnomalyByIdAsync(int id);
    }
}
