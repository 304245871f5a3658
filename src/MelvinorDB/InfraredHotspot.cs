/*
 * One hotspot row of a report, found by ReportId and deleted with that report. TempDifference is
 * text while Temp and Amb are numbers, and AnomalyId has no navigation.
 */
namespace MelvinorDB
{
    public partial class InfraredHotspot
    {
        public int Id { get; set; }
        public int? ReportId { get; set; }
        public string Hotspot { get; set; }
        public string Description { get; set; }
        public double? Temp { get; set; }
        public double? Amb { get; set; }
        public string TempDifference { get; set; }
        public double? Emissivity { get; set; }
        public string Stage { get; set; }
        public int? AnomalyId { get; set; }
    }
}
