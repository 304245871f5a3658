using Melvinor.Services.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using static Fixture;

public class ReportTests
{
    /// <summary>
    /// Opens the Reports screen of the type on a new main window and picks the record found by
    /// the search text.
    /// </summary>
    private static async Task<ResultsControl> OpenRecord(Form1 form, ReportType type, string search)
    {
        var control = Open<ResultsControl>(form, "Reports", type.ToString());
        Get<TextBox>(control, "searchText").Text = search;
        var records = Get<DataGridView>(control, "recordsDGV");
        Assert.Equal(1, records.Rows.Count);
        Call(control, "recordsDGV_CellClick", records, new DataGridViewCellEventArgs(0, 0));
        await Until(() => Get<Panel>(control, "panel3").Enabled);
        return control;
    }

    [Fact]
    public void GradesAHotspotAndSendsTheReportForApproval()
    {
        Reset();
        var record = AddRecord();
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            db.InfraredReports.Add(new InfraredReport { InfraredId = record.Id, Type = ReportType.Boiler, Equipment = "Boiler 1", Hotspots = { new InfraredHotspot { Hotspot = "H1" } } });
            db.SaveChanges();
        }

        Run(async () =>
        {
            var services = Program.BuildServices();
            var form = services.GetRequiredService<Form1>();
            form.Show();
            var control = await OpenRecord(form, ReportType.Boiler, "acme");
            Assert.Equal("Boiler 1", Get<TextBox>(control, "equipText").Text);

            var hotspot = Get<DataGridView>(control, "dataGridView2").Rows[0];
            hotspot.Cells[2].Value = 65.5;
            hotspot.Cells[3].Value = 30.0;
            await Until(() => "SERIOUS".Equals(hotspot.Cells[8].Value));
            Assert.Equal("35.5", hotspot.Cells[4].Value);
            Assert.Equal("Stage 3", hotspot.Cells[6].Value);

            Get<CheckBox>(control, "approvalCheckbox").Checked = true;
            Get<Button>(control, "button3").PerformClick();
            await Until(() => Messages.Any());
            Assert.Contains("Changes saved successfully.", Messages.Last());

            using var db = new melvinordbContext(Program.ConnectionString);
            var saved = db.InfraredHotspots.Single();
            Assert.Equal(3, saved.AnomalyId);
            Assert.Equal(3, db.InfraredSummaries.Single().AnomalyId);

            var approvals = Open<ApprovalListControl>(form, "For Approval");
            var boiler = Get<DataGridView>(Get<SplitContainer>(approvals, "splitContainer1").Panel1.Controls.OfType<ApprovalControl>().Single(), "recordsDGV");
            await Until(() => boiler.Rows.Count > 0 && boiler.Rows[0].DataBoundItem is InfraredRecordStatus);
            Assert.Equal(record.Id, ((InfraredRecordStatus)boiler.Rows[0].DataBoundItem).RecordId);
        });
    }
}
