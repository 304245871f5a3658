/*
 * One report of a record, found by InfraredId, of one ReportType. Its four DateOnly dates are kept
 * in date columns through the context's converter. Its hotspots and subject rows load with
 * GetRecordDetails and are deleted together with it. ImageA and ImageB are raw bytes stored in the
 * row itself, and InspectedBy and EvaluationBy are plain nullable ints.
 */
namespace MelvinorDB
{
    public partial class InfraredReport
    {
        public int Id { get; set; }
        public int? InfraredId { get; set; }
        public ReportType Type { get; set; }
        public int? ReportNo { get; set; }
        public DateOnly? BeforeDate { get; set; }
        public DateOnly? AfterDate { get; set; }
        public DateOnly? PreviousScanDate { get; set; }
        public string Equipment { get; set; }
        public string Location { get; set; }
        public string Component { get; set; }
        public string Evaluation { get; set; }
        public string Recommendation { get; set; }
        public string ActionTaken { get; set; }
        public string CorrectionBy { get; set; }
        public DateOnly? CorrectionDate { get; set; }
        public string WitnessedBy { get; set; }
        public byte[] ImageA { get; set; }
        public byte[] ImageB { get; set; }
        public int? InspectedBy { get; set; }
        public int? EvaluationBy { get; set; }

        public List<InfraredHotspot> Hotspots { get; set; } = new List<InfraredHotspot>();
        public List<InfraredSubject> Subjects { get; set; } = new List<InfraredSubject>();
    }
}
