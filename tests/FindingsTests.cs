/*
 * Exercise the Findings screen for Boiler reports through its private fields and handlers. Saving
 * numbers the reports, keeps their summaries, dates and hotspot anomalies, and produces a PDF.
 * Picking records swaps the reports in the binding source, while the hotspot grid follows the
 * current report. Each test starts from Reset and its own seeded records.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class FindingsTests
{
    [Fact]
    public void SavingNumbersTheReportsAndKeepsTheirSummariesThenDownloadsThePdf()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.Approved);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // Report numbers are cleared so the save must assign them; they come back as 1 and 2
            // in Id order.
            db.InfraredReports.ToList().ForEach(x => x.ReportNo = null);
            db.SaveChanges();
        }
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<FindingsControl_old>(form, "Findings", "Boiler");
            Call(control, "recordsDGV_CellClick", Get<DataGridView>(control, "recordsDGV"), new DataGridViewCellEventArgs(0, 0));
            // panel3 becomes enabled once the picked record has loaded.
            await Until(() => Get<Panel>(control, "panel3").Enabled);
            var reports = Get<BindingSource>(control, "infraredReportBindingSource");
            reports.Position = 1;
            ((InfraredReport)reports.Current).Equipment = "Boiler 2B";
            var after = Get<TextBox>(control, "afterText");
            Call(control, "TextBoxDate_Click", after, EventArgs.Empty);
            // The picked day reaches afterText as MM/dd/yyyy.
            PickDay(Get<DateTimePicker>(control, "dateTimePicker"), new DateTime(2026, 4, 20));
            Assert.Equal("04/20/2026", after.Text);
            var hotspots = Get<DataGridView>(control, "dataGridView2");
            // The first hotspot of the second report gets a new anomaly, which the save stores as
            // AnomalyId 4 for H2, seeded as 3.
            Pick(hotspots, hotspots.Rows[0].Cells["AnomalyLabelCol"], "IMMEDIATE");
            Assert.Equal("IMMEDIATE", hotspots.Rows[0].Cells["AnomalyLabelCol"].FormattedValue);

            // Back on the first report before saving, so the edits to the second must survive a
            // change of position.
            reports.Position = 0;
            Call(control, "button1_Click", null, EventArgs.Empty);
            Assert.Contains("Changes saved successfully.", Messages.Last());
            using (var db = new melvinordbContext(Program.ConnectionString))
            {
                Assert.Equal(new int?[] { 1, 2 }, db.InfraredReports.OrderBy(x => x.Id).Select(x => x.ReportNo).ToArray());
                // Only the two summaries made from reports are checked; the second takes the
                // edited equipment name.
                Assert.Equal(new[] { "Boiler 1", "Boiler 2B" }, db.InfraredSummaries.Where(x => x.FromReport).OrderBy(x => x.ReportNo).Select(x => x.EquipmentId).ToArray());
                // The first report never got an after date, so its value is null.
                Assert.Equal(new[] { null, "04/20/2026" }, db.InfraredReports.OrderBy(x => x.Id).ToList().Select(x => x.AfterDate?.ToString("MM/dd/yyyy")));
                Assert.Equal(4, db.InfraredHotspots.Single(x => x.Hotspot == "H2").AnomalyId);
            }

            Call(control, "addReportBtn_Click", null, EventArgs.Empty);
            await Until(() => Messages.Last().Contains("Download"));
            Assert.Contains("Download Complete!", Messages.Last());
            // The file is named from the reference number and the report type, under pdf.
            Assert.Contains("Boiler 2B", PdfText(Path.Combine("pdf", "20260001_Boiler.pdf")));
        });
    }

    [Fact]
    public void PickingAnotherRecordLoadsItAndTheHotspotGridFollowsTheNavigator()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.NotApproved);
        // Two records with two reports each, and a third with one report inspected by the user
        // ina.
        var second = AddReports(ReportType.Boiler, ReportStatus.NotApproved, 20260002);
        AddReport(20260003, "ina");
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var control = Open<FindingsControl_old>(form, "Findings", "Boiler");
            await PickRecord(control, 0, "20260001");
            await PickRecord(control, 1, "20260002");
            var reports = Get<BindingSource>(control, "infraredReportBindingSource");
            // After the second pick, the binding source holds only the second record's two
            // reports.
            Assert.Equal(new int?[] { second.Id, second.Id }, reports.Cast<InfraredReport>().Select(x => x.InfraredId));

            var hotspots = Get<DataGridView>(control, "dataGridView2");
            Assert.Equal("H1", hotspots.Rows[0].Cells[0].Value);
            reports.Position = 1;
            // Moving the report position switches the hotspot grid to that report's hotspot.
            Assert.Equal("H2", hotspots.Rows[0].Cells[0].Value);
            Call(control, "button1_Click", null, EventArgs.Empty);
            using var db = new melvinordbContext(Program.ConnectionString);
            // Saving keeps four hotspots, two per record, none added or lost by switching records.
            Assert.Equal(new[] { "H1", "H2", "H1", "H2" }, db.InfraredHotspots.OrderBy(x => x.Id).Select(x => x.Hotspot).ToArray());

            // A key other than Ctrl+V leaves the picture as it is.
            Call(control, "thermoImage_Click", null, EventArgs.Empty);
            var thermo = Get<PictureBox>(control, "thermoImage");
            int width = thermo.Width;
            Call(control, "ProcessCmdKey", new Message(), Keys.A);
            Assert.Equal(width, thermo.Width);

            // The navigator deletes once, though two records were picked.
            var navigator = Get<CoreBindingNavigator2>(control, "reportBindingNavigator");
            Call(navigator, "OnItemClicked", new ToolStripItemClickedEventArgs(navigator.DeleteItem));
            // Exactly one confirmation is shown, and the fixture answers it Yes.
            Assert.Single(Messages, x => x.Contains("Are you sure you want to delete this record?"));

            // A record with one report shows its inspector.
            await PickRecord(control, 2, "20260003");
            Assert.Equal("Ina Inspector", Get<ComboBox>(control, "inspectorCombo").Text);
        });
    }
}
