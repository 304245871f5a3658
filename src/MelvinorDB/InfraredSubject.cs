/*
 * Subject rows of a report, found by ReportId and deleted with it. Rating, Pole and the three load
 * values LoadA, LoadB and LoadC are each nullable, and the rest are text.
 */
namespace MelvinorDB
{
    /// <summary>
    /// A breaker row of a report.
    /// </summary>
    public partial class InfraredSubject
    {
        public int Id { get; set; }
        public int? ReportId { get; set; }
        public string Description { get; set; }
        public double? Rating { get; set; }
        public int? Pole { get; set; }
        public string BreakerType { get; set; }
        public string Brand { get; set; }
        public string WireSize { get; set; }
        public double? LoadA { get; set; }
        public double? LoadB { get; set; }
        public double? LoadC { get; set; }
        public string Remarks { get; set; }
    }
}
