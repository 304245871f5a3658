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
        File.Delete(Path.Combine("pdf", "20260001_Electrical.pdf"));

        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var approved = Open<ApprovalListControl>(form, "Approved");
            var electrical = Get<DataGridView>(Get<SplitContainer>(approved, "splitContainer1").Panel2.Controls.OfType<ApprovalControl>().Single(), "recordsDGV");
            await Until(() => electrical.Columns.Contains("DonwloadPDFColumn") && electrical.Rows[0].DataBoundItem is InfraredRecordStatus);
            Call(electrical.Parent.Parent, "recordsDGV_CellContentClick", electrical, new DataGridViewCellEventArgs(electrical.Columns["DonwloadPDFColumn"].Index, 0));
            await Until(() => Messages.Any());
            Assert.Contains("Download Complete!", Messages.Last());
        });

        string text = PdfText(Path.Combine("pdf", "20260001_Electrical.pdf"));
        foreach (var expected in new[] { "ELECTRICAL", "Acme Power", "Boiler 1", "Boiler 2", "Main breaker", "SERIOUS", "Pump 7", "ADVISORY", "IAN INSPECTOR", "RITA REVIEWER", "CARL CERTIFIED", "WALT WITNESS" })
            Assert.Contains(expected, text);
    }

    [Fact]
    public void TheNewRecordScreenWritesOnePdfPerReport()
    {
        Reset();
        var record = AddReports(ReportType.BeforePM, ReportStatus.NotApproved);
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<EntryControl1_old>(form, "New Record");
            Call(control, "recordsDGV_CellClick", Get<DataGridView>(control, "recordsDGV"), new DataGridViewCellEventArgs(0, 0));
            await Until(() => Get<Panel>(control, "panel3").Enabled);
            Call(control, "addReportBtn_Click", null, EventArgs.Empty);
            Assert.Contains("Download Complete!", Messages.Last());
        });

        foreach (var report in InfraredRecord.GetRecordDetails(20260001).Result.Reports)
        {
            string text = PdfText(Path.Combine("pdf", $"20260001_{report.Id}.pdf"));
            foreach (var expected in new[] { "2026-0001", "Acme Power", report.Equipment, "Main breaker", "Tighten the lugs" })
                Assert.Contains(expected, text);
        }
    }
}
