namespace MelvinorDB
{
    /// <summary>
    /// An anomaly category; MaxDifference is the highest temperature rise it grades, null for no limit.
    /// </summary>
    public partial class InfraredAnomaly
    {
        public int Id { get; set; }
        public string Label { get; set; }
        public string Stage { get; set; }
        public string Description { get; set; }
        public string Color { get; set; }
        public string Definition { get; set; }
        public double? MaxDifference { get; set; }
    }
}
