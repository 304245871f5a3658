/*
 * Holds a result and its success flag, plus the record id, report type and status that a status
 * update takes.
 */
using MelvinorDB;

namespace Melvinor.Services
{
    public class ServiceResponse<T>
    {
        public bool Success { get; set; }
        public T Data { get; set; }
    }

    public class UpdateRecordStatusRequest
    {
        public int RecordId { get; set; }
        public ReportStatus Status { get; set; }
        public ReportType Type { get; set; }
    }
}
