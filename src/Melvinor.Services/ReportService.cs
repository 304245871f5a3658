using Melvinor.Services.Interfaces;
using MelvinorDB;
using Microsoft.EntityFrameworkCore;

namespace Melvinor.Services
{
    /// <summary>
    /// Each call works on a context of its own, so that the screens' overlapping calls (a grid
    /// formats its cells while a grade is looked up) never share one.
    /// </summary>
    public class ReportService : IReportService
    {
        public async Task<List<InfraredRecordStatus>> GetRecordStatusandType(ReportStatus status, ReportType type)
        {
            using var dbContext = new melvinordbContext();
            return await dbContext.InfraredRecordStatus
                .Include(x => x.Record).ThenInclude(x => x.Customer)
                .Where(x => x.Status == status && x.Type == type)
                .ToListAsync();
        }

        public async Task<ServiceResponse<InfraredRecord>> GetRecordDetails(int refno)
        {
            var record = await InfraredRecord.GetRecordDetails(refno);
            return new ServiceResponse<InfraredRecord> { Success = record != null, Data = record };
        }

        /// <summary>
        /// Sets the status of the record's report type, adding its row the first time.
        /// </summary>
        public async Task UpdateRecordStatus(UpdateRecordStatusRequest request)
        {
            using var dbContext = new melvinordbContext();
            var status = await dbContext.InfraredRecordStatus
                .FirstOrDefaultAsync(x => x.RecordId == request.RecordId && x.Type == request.Type);

            if (status == null)
            {
                status = new InfraredRecordStatus { RecordId = request.RecordId, Type = request.Type };
                dbContext.InfraredRecordStatus.Add(status);
            }

            status.Status = request.Status;
            await dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// The category with the lowest limit that the temperature rise does not pass; a rise
        /// below every limit takes the lowest category, and one above them all the unlimited one.
        /// </summary>
        public async Task<InfraredAnomaly> GetAnomalyAsync(double temperatureRise)
        {
            using var dbContext = new melvinordbContext();
            var anomalies = await dbContext.InfraredAnomalies.ToListAsync();
            return anomalies
                .OrderBy(x => x.MaxDifference ?? double.MaxValue)
                .FirstOrDefault(x => x.MaxDifference == null || temperatureRise <= x.MaxDifference);
        }

        public async Task<InfraredAnomaly> GetAnomalyByIdAsync(int id)
        {
            using var dbContext = new melvinordbContext();
            return await dbContext.InfraredAnomalies.FirstOrDefaultAsync(x => x.Id == id);
        }
    }
}
