/*
 * One status of one report type of a record. UpdateRecordStatus changes the first matching row, or
 * adds one.
 */
namespace MelvinorDB
{
    public partial class InfraredRecordStatus
    {
        public int Id { get; set; }
        public int RecordId { get; set; }
        public ReportType Type { get; set; }
        public ReportStatus Status { get; set; }
        public string Remarks { get; set; }

        public InfraredRecord Record { get; set; }
    }
}
