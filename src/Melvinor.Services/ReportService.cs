using Melvinor.Services.Interfaces;
using MelvinorDB;
using Microsoft.EntityFrameworkCore;

namespace Melvinor.Services
{
    public class ReportService : IReportService
    {
        private readonly melvinordbContext _dbContext;

        public ReportService(melvinordbContext dbContext)
        {
            _dbContext = dbContext;
        }

        public async Task<List<InfraredRecordStatus>> GetRecordStatusandType(ReportStatus status, ReportType type)
        {
            return await _dbContext.InfraredRecordStatus.AsNoTracking()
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
            var status = await _dbContext.InfraredRecordStatus
                .FirstOrDefaultAsync(x => x.RecordId == request.RecordId && x.Type == request.Type);

            if (status == null)
            {
                status = new InfraredRecordStatus { RecordId = request.RecordId, Type = request.Type };
                _dbContext.InfraredRecordStatus.Add(status);
            }

            status.Status = request.Status;
            await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// The category with the lowest limit that the temperature rise does not pass; a rise
        /// below every limit takes the lowest category, and one above them all the unlimited one.
        /// </summary>
        public async Task<InfraredAnomaly> GetAnomalyAsync(double temperatureRise)
        {
            var anomalies = await _dbContext.InfraredAnomalies.AsNoTracking().ToListAsync();
            return anomalies
                .OrderBy(x => x.MaxDifference ?? double.MaxValue)
                .FirstOrDefault(x => x.MaxDifference == null || temperatureRise <= x.MaxDifference);
        }

        public async Task<InfraredAnomaly> GetAnomalyByIdAsync(int id)
        {
            return await _dbContext.InfraredAnomalies.AsNoTracking().FirstOrDefaultAsync(x => x.Id == id);
        }
    }
}
