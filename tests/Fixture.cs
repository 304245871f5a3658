using System.Reflection;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using SmartInfraredSystem;

/// <summary>
/// What the tests share: a clean database, a UI thread, answers to message boxes and access to
/// the screens' own fields and handlers.
/// </summary>
public static class Fixture
{
    /// <summary>
    /// Texts of the message boxes shown since the last Reset, answered with Answer.
    /// </summary>
    public static List<string> Messages = new List<string>();
    public static DialogResult Answer = DialogResult.Yes;
    /// <summary>
    /// Handles the next dialog other than a message box.
    /// </summary>
    public static Action<Form> OnDialog;

    /// <summary>
    /// Makes the schema anew with one customer and a user of each position; every password is
    /// "secret".
    /// </summary>
    public static void Reset()
    {
        Messages.Clear();
        Answer = DialogResult.Yes;
        OnDialog = null;
        using var db = new melvinordbContext(Program.ConnectionString);
        db.Database.EnsureDeleted();
        db.Database.EnsureCreated();
        db.Customers.Add(new Customer { Name = "Acme Power", Address = "12 Main St, Springfield" });
        foreach (var (username, fullname, position) in new[] { ("admin", "Ana Admin", 1), ("ian", "Ian Inspector", 13), ("carl", "Carl Certified", 14), ("rita", "Rita Reviewer", 15), ("ina", "Ina Inspector", 13) })
        {
            var user = new User { Username = username, Fullname = fullname, PasswordHash = "2bb80d537b1da3e38bd30361aa855686bde0eacd7162fef6a25fe97bf527a25b" };
            db.UserRoles.Add(new UserRole { User = user, PositionId = position });
        }
        db.SaveChanges();
    }

    private static Exception _uncaught;
    private static readonly Control Ui = StartUi();

    /// <summary>
    /// One UI thread for all tests, in a message loop; message boxes shown on it are noted and
    /// answered.
    /// </summary>
    private static Control StartUi()
    {
        Control ui = null;
        var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            ui = new Control();
            ui.CreateControl();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(string.Join(" ", form.Controls.Cast<Control>().Select(x => x.Text)) + Get<string>(form, "msgbox_text"));
                    form.DialogResult = Answer;
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal && x.GetType().Name != "MessageBoxForm");
                if (dialog != null && OnDialog != null)
                {
                    var handle = OnDialog;
                    OnDialog = null;
                    handle(dialog);
                }
            };
            timer.Start();
            Application.ThreadException += (sender, e) => _uncaught = _uncaught ?? e.Exception;
            ready.Set();
            Application.Run();
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.Wait();
        return ui;
    }

    /// <summary>
    /// Runs the body on the UI thread and waits for it; the windows it leaves open are closed.
    /// </summary>
    public static void Run(Func<Task> body)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        _uncaught = null;
        Ui.BeginInvoke(new Action(async () =>
        {
            try
            {
                await body();
            }
            catch (Exception ex)
            {
                error = ex;
            }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            done.Set();
        }));
        done.Wait();
        error = error ?? _uncaught;
        if (error != null)
            throw new Exception(error.Message, error);
    }

    /// <summary>
    /// Waits, with the messages pumping, until the condition holds (at most 20 seconds).
    /// </summary>
    public static async Task Until(Func<bool> condition)
    {
        for (int i = 0; i < 2000 && !condition(); i++)
            await Task.Delay(10);
        Assert.True(condition(), "timed out");
    }

    public static T Get<T>(object target, string name)
    {
        for (var type = target.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
                return (T)field.GetValue(target);
        }
        return default;
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
    }

    /// <summary>
    /// A record of the customer with the given reference number, saved as the New Record screen saves it.
    /// </summary>
    public static InfraredRecord AddRecord(int refno = 20260001)
    {
        using var db = new melvinordbContext(Program.ConnectionString);
        var record = new InfraredRecord { Refno = refno, Customerid = db.Customers.First().Id, Refdate = DateTime.Now };
        db.InfraredRecords.Add(record);
        db.SaveChanges();
        return record;
    }

    /// <summary>
    /// Opens the screen of the menu item path on a new main window.
    /// </summary>
    public static T Open<T>(Form1 form, params string[] menuPath) where T : Control
    {
        ToolStripItemCollection items = Get<MenuStrip>(form, "menuStrip1").Items;
        ToolStripMenuItem item = null;
        foreach (string text in menuPath)
        {
            item = items.OfType<ToolStripMenuItem>().First(x => x.Text == text);
            items = item.DropDownItems;
        }
        item.PerformClick();
        return Get<Panel>(form, "contentPanel").Controls.OfType<T>().Single();
    }

    /// <summary>
    /// A record with two reports of the type (images, a hotspot, a breaker, inspector and
    /// reviewer), a summary of each and one added by hand, in the given status.
    /// </summary>
    public static InfraredRecord AddReports(ReportType type, ReportStatus status, int refno = 20260001)
    {
        var record = AddRecord(refno);
        using var db = new melvinordbContext(Program.ConnectionString);
        var image = new MemoryStream();
        using (var bitmap = new Bitmap(40, 30))
        {
            Graphics.FromImage(bitmap).Clear(Color.OrangeRed);
            bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
        }
        int ian = db.Users.Single(x => x.Username == "ian").Id, rita = db.Users.Single(x => x.Username == "rita").Id;
        for (int n = 1; n <= 2; n++)
        {
            var report = new InfraredReport
            {
                InfraredId = record.Id, Type = type, ReportNo = n, Equipment = "Boiler " + n, Location = "Plant " + n, Component = "Burner",
                Evaluation = "Hot terminal", Recommendation = "Tighten the lugs", BeforeDate = DateOnly.FromDateTime(new DateTime(2026, 3, 14 + n)),
                ImageA = image.ToArray(), ImageB = image.ToArray(), InspectedBy = ian, EvaluationBy = rita, WitnessedBy = "Walt Witness",
                Hotspots = { new InfraredHotspot { Hotspot = "H" + n, Description = "Lug", Temp = 65.5, Amb = 30, TempDifference = "35.5", Emissivity = 0.95, Stage = "Stage 3", AnomalyId = 3 } },
                Subjects = { new InfraredSubject { Description = "Main breaker", Rating = 100, Pole = 3, BreakerType = "MCCB", Brand = "Acme", WireSize = "50mm", LoadA = 10, LoadB = 11, LoadC = 12, Remarks = "OK" } }
            };
            db.InfraredReports.Add(report);
            db.SaveChanges();
            db.InfraredSummaries.Add(new InfraredSummary { RecordId = record.Id, ReportId = report.Id, ReportNo = n, Type = type, FromReport = true, Location = report.Location, EquipmentId = report.Equipment, Condition = report.Evaluation, AnomalyId = 3 });
        }
        db.InfraredSummaries.Add(new InfraredSummary { RecordId = record.Id, ReportNo = 3, Type = type, Location = "Yard", EquipmentId = "Pump 7", Condition = "Warm bearing", AnomalyId = 1 });
        db.InfraredRecordStatus.Add(new InfraredRecordStatus { RecordId = record.Id, Type = type, Status = status, Remarks = "Check pump 7" });
        db.SaveChanges();
        return record;
    }

    /// <summary>
    /// A record with one Boiler report, inspected by the user.
    /// </summary>
    public static void AddReport(int refno, string inspector)
    {
        var record = AddRecord(refno);
        using var db = new melvinordbContext(Program.ConnectionString);
        db.InfraredReports.Add(new InfraredReport { InfraredId = record.Id, Type = ReportType.Boiler, InspectedBy = db.Users.Single(x => x.Username == inspector).Id });
        db.SaveChanges();
    }

    /// <summary>
    /// Drops the picker's calendar down and clicks the day in it, as Mono's calendar does.
    /// </summary>
    public static void PickDay(DateTimePicker picker, DateTime day)
    {
        Call(picker, "DropDownMonthCalendar");
        var calendar = Get<MonthCalendar>(picker, "month_calendar");
        calendar.SetDate(day);
        Call(calendar, "OnDateSelected", new DateRangeEventArgs(day, day));
    }

    /// <summary>
    /// Clicks the row of the screen's records list and waits until the screen shows that record.
    /// </summary>
    public static async Task PickRecord(Control control, int row, string refno)
    {
        Call(control, "recordsDGV_CellClick", Get<DataGridView>(control, "recordsDGV"), new DataGridViewCellEventArgs(0, row));
        await Until(() => Get<TextBox>(control, "refNoText").Text == refno);
    }

    /// <summary>
    /// Enters the grid's blank row, types the text into its first cell and goes back to the first row.
    /// </summary>
    public static void TypeInNewRow(DataGridView grid, string text)
    {
        grid.Focus();
        grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        grid.CurrentCell = grid.Rows[0].Cells[0];
    }

    /// <summary>
    /// Enters the combo box cell and picks the item with the text from its drop-down, as a click does.
    /// </summary>
    public static void Pick(DataGridView grid, DataGridViewCell cell, string text)
    {
        grid.CurrentCell = cell;
        grid.BeginEdit(true);
        var combo = (ComboBox)grid.EditingControl;
        combo.SelectedIndex = combo.FindStringExact(text);
        Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
    }

    /// <summary>
    /// The text of a PDF file, by pdftotext.
    /// </summary>
    public static string PdfText(string path)
    {
        var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", $"\"{path}\" -") { RedirectStandardOutput = true, UseShellExecute = false });
        string text = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return text;
    }
}
