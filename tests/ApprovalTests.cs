/*
 * Drive the approval screen end to end on the shared UI thread. Each test resets the database,
 * seeds one record's reports and status, opens the screen through the menu and calls its private
 * handlers by reflection. Lists load asynchronously, so every check on grid contents or saved
 * status is polled with Until rather than read at once.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using SmartInfraredSystem.Authentication;
using static Fixture;

public class ApprovalTests
{
    /// <summary>
    /// A fresh context on each call, so the status is read from the database and not from entities
    /// already tracked.
    /// </summary>
    private static ReportStatus StatusOf(InfraredRecord record)
    {
        using var db = new melvinordbContext(Program.ConnectionString);
        return db.InfraredRecordStatus.Single(x => x.RecordId == record.Id).Status;
    }

    /// <summary>
    /// The grid of the upper (Boiler) list of the approval screen, once it has loaded.
    /// </summary>
    private static async Task<DataGridView> BoilerList(Form1 form, string menu)
    {
        var list = Open<ApprovalListControl>(form, menu);
        // The Boiler list is the one ApprovalControl in the upper panel of splitContainer1; Single
        // fails if there is none or more than one.
        var grid = Get<DataGridView>(Get<SplitContainer>(list, "splitContainer1").Panel1.Controls.OfType<ApprovalControl>().Single(), "recordsDGV");
        await Until(() => grid.Rows.Count > 0);
        return grid;
    }

    private static void Click(DataGridView grid, string column)
    {
        // The click handler lives on the ApprovalControl two parents above the grid, and the event
        // always names row 0.
        Call(grid.Parent.Parent, "recordsDGV_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, 0));
    }

    [Fact]
    public void AdminApprovesAndRevokesAndReadsAndSavesRemarks()
    {
        Reset();
        var record = AddReports(ReportType.Boiler, ReportStatus.Pending);
        Run(async () =>
        {
            var services = Program.BuildServices();
            Assert.True(UserSession.SignIn(services.GetRequiredService<melvinordbContext>(), "admin", "secret"));
            var form = services.GetRequiredService<Form1>();
            form.Show();
            var pending = await BoilerList(form, "For Approval");
            Assert.Equal("Approve", pending.Rows[0].Cells["ActionCol"].FormattedValue);

            string shown = null;
            // The fixture's timer hands the modal RemarksForm to this handler. Clicking Save
            // closes the dialog, and that lets Click below return.
            OnDialog = dialog =>
            {
                shown = Get<TextBox>(dialog, "remarksText").Text;
                Get<TextBox>(dialog, "remarksText").Text = "Pump 7 checked";
                Get<Button>(dialog, "saveBtn").PerformClick();
            };
            Click(pending, "RemarksCol");
            // The dialog showed the remark seeded by AddReports before the handler replaced it.
            Assert.Equal("Check pump 7", shown);
            using (var db = new melvinordbContext(Program.ConnectionString))
                Assert.Equal("Pump 7 checked", db.InfraredRecordStatus.Single().Remarks);

            Click(pending, "ActionCol");
            await Until(() => StatusOf(record) == ReportStatus.Approved);
            // Waits until row 0 is no longer bound to a status, that is, until the list has
            // refreshed after the approval.
            await Until(() => !(pending.Rows[0].DataBoundItem is InfraredRecordStatus));

            // Opening another menu item puts a fresh list control in the content panel.
            var approved = await BoilerList(form, "Approved");
            Assert.Equal("Revoke Approval", approved.Rows[0].Cells["ActionCol"].FormattedValue);
            Click(approved, "ActionCol");
            await Until(() => StatusOf(record) == ReportStatus.Pending);
        });
    }

    [Fact]
    public void OnlyAdminOrPresidentSeeTheApprovalAction()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.Pending);
        Run(async () =>
        {
            var services = Program.BuildServices();
            Assert.True(UserSession.SignIn(services.GetRequiredService<melvinordbContext>(), "carl", "secret"));
            var form = services.GetRequiredService<Form1>();
            form.Show();
            var pending = await BoilerList(form, "For Approval");
            // The formatted value is read first, so the cell has been formatted before the
            // column's visibility is checked.
            _ = pending.Rows[0].Cells["ActionCol"].FormattedValue;
            Assert.False(pending.Columns["ActionCol"].Visible);
        });
    }

    [Fact]
    public void SearchesTheListByReferenceAndCustomer()
    {
        Reset();
        AddReports(ReportType.Boiler, ReportStatus.Pending);
        using (var db = new melvinordbContext(Program.ConnectionString))
        {
            // A second pending Boiler record, 20260002, with no customer.
            db.InfraredRecordStatus.Add(new InfraredRecordStatus { Record = new InfraredRecord { Refno = 20260002, Refdate = DateTime.Now }, Type = ReportType.Boiler, Status = ReportStatus.Pending });
            db.SaveChanges();
        }
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var list = Open<ApprovalListControl>(form, "For Approval");
            var boiler = Get<SplitContainer>(list, "splitContainer1").Panel1.Controls.OfType<ApprovalControl>().Single();
            var search = Get<TextBox>(boiler, "searchTextBox");
            // Typing while the list still loads finds nothing yet.
            search.Text = "acme";
            var pending = Get<DataGridView>(boiler, "recordsDGV");
            // Both rows appear once loading ends, because the search typed during loading did not
            // filter them.
            await Until(() => pending.Rows.Count == 2);
            // Matching ignores case, so the capitalised name finds only the record that has the
            // seeded customer.
            search.Text = "ACME";
            Assert.Single((List<InfraredRecordStatus>)pending.DataSource);
            // Neither 20260001 nor 20260002 contains 20269, so the list is empty.
            search.Text = "20269";
            Assert.Empty((List<InfraredRecordStatus>)pending.DataSource);
            search.Text = "20260001";
            Assert.Single((List<InfraredRecordStatus>)pending.DataSource);
        });
    }
}
