/*
 * A summary line of a record, found by RecordId. ReportId and ReportNo can point to a report, but
 * no relationship is mapped for them. Anomaly is the grade given by AnomalyId, and
 * GetRecordDetails loads it.
 */
namespace MelvinorDB
{
    public partial class InfraredSummary
    {
        public int Id { get; set; }
        public int? RecordId { get; set; }
        public int? ReportId { get; set; }
        public int? ReportNo { get; set; }
        public ReportType Type { get; set; }
        public bool FromReport { get; set; }
        public string Location { get; set; }
        public string EquipmentId { get; set; }
        public string Component { get; set; }
        public string Condition { get; set; }
        public string Recommendation { get; set; }
        public string CorrectiveActionsTaken { get; set; }
        public int? AnomalyId { get; set; }

        public InfraredAnomaly Anomaly { get; set; }
    }
}
