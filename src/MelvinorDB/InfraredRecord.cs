/*
 * Holds an infrared record with its customer, reports, summaries and per-type status rows, plus
 * static helpers that each open and dispose a context of their own. GetRecords reads the whole
 * list with customers in reference order, GetRecordDetails loads one record's full tree by
 * reference number for the report service, and GetNewRefNo derives the next number of the current
 * year. Entities come back detached once each helper's context is disposed.
 */
using Microsoft.EntityFrameworkCore;

namespace MelvinorDB
{
    public partial class InfraredRecord
    {
        public int Id { get; set; }
        /// <summary>
        /// Reference number yyyyNNNN.
        /// </summary>
        public int? Refno { get; set; }
        public DateTime Refdate { get; set; }
        public int? Customerid { get; set; }

        /// <summary>
        /// The lists start empty, so a record loaded without Include has empty lists rather than
        /// null.
        /// </summary>
        public Customer Customer { get; set; }
        public List<InfraredReport> Reports { get; set; } = new List<InfraredReport>();
        public List<InfraredSummary> Summaries { get; set; } = new List<InfraredSummary>();
        public List<InfraredRecordStatus> RecordStatus { get; set; } = new List<InfraredRecordStatus>();

        public static List<InfraredRecord> GetRecords()
        {
            using var context = new melvinordbContext();
            return context.InfraredRecords.Include(x => x.Customer).OrderBy(x => x.Refno).ToList();
        }

        /// <summary>
        /// The record with the given reference number and all it holds, or null.
        /// </summary>
        public static async Task<InfraredRecord> GetRecordDetails(int refno)
        {
            // Reports is included twice so that both hotspots and subjects come with each report.
            // An unknown refno gives null, which the service's GetRecordDetails returns with
            // Success false.
            using var context = new melvinordbContext();
            return await context.InfraredRecords
                .Include(x => x.Customer)
                .Include(x => x.Reports).ThenInclude(x => x.Hotspots)
                .Include(x => x.Reports).ThenInclude(x => x.Subjects)
                .Include(x => x.Summaries).ThenInclude(x => x.Anomaly)
                .Include(x => x.RecordStatus)
                .FirstOrDefaultAsync(x => x.Refno == refno);
        }

        /// <summary>
        /// The next reference number of the current year: 20260001 when the year has none.
        /// </summary>
        public static string GetNewRefNo()
        {
            using var context = new melvinordbContext();
            // For a year Y, first is Y followed by four zeros, and the query only looks strictly
            // between it and the next year's first, so Y0001 to Y9999.
            int first = DateTime.Now.Year * 10000;
            int? last = context.InfraredRecords.Where(x => x.Refno > first && x.Refno < first + 10000).Max(x => x.Refno);
            // With no record in the year, Max gives null and first plus one is returned. When the
            // highest is Y0041, the result is Y0042.
            return ((last ?? first) + 1).ToString();
        }
    }
}
