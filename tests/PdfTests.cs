/*
 * Checks PDF output from two screens; files are written to a pdf folder and read back as text with
 * PdfText. The first test opens the Approved list and clicks the download column in the Electrical
 * grid for two approved records, one with an Electrical report and one without. It then blocks the
 * next file name so a download fails, and checks that the first file carries the customer,
 * equipment, grades and people. The second test writes one file per report from the New Record
 * screen, including for a record with no customer, and checks each report's file for the
 * reference, customer and findings.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class PdfTests
{
    [Fact]
    public void TheApprovedListDownloadsTheReportPdf()
    {
        Reset();
        var record = AddReports(ReportType.Electrical, ReportStatus.Approved);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // An approved record with no Electrical report.
            db.InfraredRecordStatus.Add(new InfraredRecordStatus { Record = new InfraredRecord { Refno = 20260002, Refdate = DateTime.Now, Customerid = record.Customerid }, Type = ReportType.Electrical, Status = ReportStatus.Approved });
            db.SaveChanges();
        }
        // Files left by earlier runs are removed so the first download of each record gets the
        // plain name.
        foreach (var name in new[] { "20260001_Electrical.pdf", "20260002_Electrical.pdf" })
            File.Delete(Path.Combine("pdf", name));

        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var approved = Open<ApprovalListControl>(form, "Approved");
            var electrical = Get<DataGridView>(Get<SplitContainer>(approved, "splitContainer1").Panel2.Controls.OfType<ApprovalControl>().Single(), "recordsDGV");
            // The grid fills asynchronously, so the wait covers three things: the download column
            // exists, both records are listed, and the rows are bound to status objects.
            await Until(() => electrical.Columns.Contains("DownloadPDFColumn") && electrical.Rows.Count == 2 && electrical.Rows[0].DataBoundItem is InfraredRecordStatus);
            async Task Download(int refno)
            {
                // The message count is captured so the wait below ends on the message produced by
                // this click rather than an earlier one.
                int count = Messages.Count;
                int row = electrical.Rows.Cast<DataGridViewRow>().Single(x => ((InfraredRecordStatus)x.DataBoundItem).Record.Refno == refno).Index;
                // The click handler sits on the control two levels above the grid. It is invoked
                // directly with the download column's index and the matching record's row.
                Call(electrical.Parent.Parent, "recordsDGV_CellContentClick", electrical, new DataGridViewCellEventArgs(electrical.Columns["DownloadPDFColumn"].Index, row));
                await Until(() => Messages.Count > count);
            }
            await Download(20260001);
            Assert.Contains("Download Complete!", Messages.Last());
            await Download(20260002);
            Assert.Contains("Download Complete!", Messages.Last());

            // A file that cannot be written is reported.
            Directory.CreateDirectory(Path.Combine("pdf", "20260001_Electrical(1).pdf"));
            await Download(20260001);
            // The directory is removed before the assert, so a failing assert does not leave it
            // behind for later runs.
            Directory.Delete(Path.Combine("pdf", "20260001_Electrical(1).pdf"));
            Assert.Contains("Download failed", Messages.Last());
        });

        // The file is read after Run returns, once every download has finished.
        string text = PdfText(Path.Combine("pdf", "20260001_Electrical.pdf"));
        foreach (var expected in new[] { "ELECTRICAL", "Acme Power", "Boiler 1", "Boiler 2", "Main breaker", "SERIOUS", "Pump 7", "ADVISORY", "IAN INSPECTOR", "RITA REVIEWER", "CARL CERTIFIED", "WALT WITNESS" })
            Assert.Contains(expected, text);
    }

    [Fact]
    public void TheNewRecordScreenWritesOnePdfPerReport()
    {
        Reset();
        var record = AddReports(ReportType.BeforePM, ReportStatus.NotApproved);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // A record with no customer.
            db.InfraredRecords.Add(new InfraredRecord { Refno = 20260002, Refdate = DateTime.Now, Reports = { new InfraredReport { Type = ReportType.BeforePM, Equipment = "Pump 2" } } });
            db.SaveChanges();
        }
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<EntryControl1_old>(form, "New Record");
            // The first row is clicked directly, and panel3 becoming enabled marks the record as
            // loaded.
            Call(control, "recordsDGV_CellClick", Get<DataGridView>(control, "recordsDGV"), new DataGridViewCellEventArgs(0, 0));
            await Until(() => Get<Panel>(control, "panel3").Enabled);
            Call(control, "addReportBtn_Click", null, EventArgs.Empty);
            Assert.Contains("Download Complete!", Messages.Last());
            // The second record has no customer, and its export must still complete.
            await PickRecord(control, 1, "20260002");
            Call(control, "addReportBtn_Click", null, EventArgs.Empty);
            Assert.Contains("Download Complete!", Messages.Last());
        });

        foreach (var report in InfraredRecord.GetRecordDetails(20260001).Result.Reports)
        {
            // Each report gets its own file, named by record reference and report Id.
            string text = PdfText(Path.Combine("pdf", $"20260001_{report.Id}.pdf"));
            // The reference is expected in year-dash-counter form, for example 2026-0001 for
            // 20260001.
            foreach (var expected in new[] { "2026-0001", "Acme Power", report.Equipment, "Main breaker", "Tighten the lugs" })
                Assert.Contains(expected, text);
        }
    }
}
