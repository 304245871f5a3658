/*
 * Drives startup end to end with one service provider. A wrong password must leave the login
 * dialog without an OK result and show an error message. The correct password closes it with OK
 * and sets the session's positions. The main window from the same provider then opens each menu
 * screen in turn, and each step checks the control type shown and the title the window sets.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using SmartInfraredSystem.Authentication;
using static Fixture;

public class StartTests
{
    [Fact]
    public void SignInRefusesAWrongPasswordAndOpensTheMainWindowWithEveryScreen()
    {
        Reset();
        Run(async () =>
        {
            var services = Program.BuildServices();
            var login = services.GetRequiredService<LoginForm>();
            login.Show();
            Get<TextBox>(login, "userNameText").Text = "admin";
            Get<TextBox>(login, "passwordText").Text = "wrong";
            Get<Button>(login, "signInBtn").PerformClick();
            // A refused sign-in leaves DialogResult short of OK, and the last message shown
            // carries the error text.
            Assert.NotEqual(DialogResult.OK, login.DialogResult);
            Assert.Contains("Wrong user name or password.", Messages.Last());

            // Only the password changes, so the retry reuses the same dialog and user name.
            Get<TextBox>(login, "passwordText").Text = "secret";
            Get<Button>(login, "signInBtn").PerformClick();
            Assert.Equal(DialogResult.OK, login.DialogResult);
            // The signed-in account holds Admin or President but not the Approver position id, so
            // the role checks are tested in both directions.
            Assert.True(UserSession.HasAnyPosition(new[] { "Admin", "President" }));
            Assert.False(UserSession.HasPositionId((int)UserRoles.Approver));

            var form = services.GetRequiredService<Form1>();
            form.Show();
            Assert.IsType<EntryControl1_old>(Open<Control>(form, "New Record"));
            Assert.Equal("New Record", form.Title);
            Assert.IsType<ResultsControl>(Open<Control>(form, "Reports", "Boiler"));
            Assert.Equal("Report", form.Title);
            Assert.IsType<FindingsControl_old>(Open<Control>(form, "Findings", "AfterPM"));
            Assert.Equal("Findings AfterPM", form.Title);
            Assert.IsType<SummaryControl>(Open<Control>(form, "Summary", "Electrical"));
            Assert.Equal("Summary Electrical", form.Title);
            // For Approval and Approved open the same list control type; only the title, Pending
            // or Approved, tells the two views apart.
            Assert.IsType<ApprovalListControl>(Open<Control>(form, "For Approval"));
            Assert.Equal("Pending", form.Title);
            Assert.IsType<ApprovalListControl>(Open<Control>(form, "Approved"));
            Assert.Equal("Approved", form.Title);
            // Records is checked for its control type alone, with no title assertion.
            Assert.IsType<ApprovedControl>(Open<Control>(form, "Records"));
        });
    }
}
