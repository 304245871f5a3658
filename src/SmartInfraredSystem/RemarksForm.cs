/*
 * Edits the Remarks of one InfraredRecordStatus. LoadData must run before Save is clicked, because
 * the handler reads _status. Saving reloads that row by Id through the injected context, writes
 * the text, then copies it onto the passed object so the caller's data shows the new remarks.
 */
using MelvinorDB;

namespace SmartInfraredSystem
{
    /// <summary>
    /// Shows and saves the remarks of one record status row.
    /// </summary>
    public class RemarksForm : Form
    {
        private melvinordbContext _dbContext;
        private InfraredRecordStatus _status;

        public RemarksForm(melvinordbContext dbContext)
        {
            InitializeComponent();

            _dbContext = dbContext;
        }

        public void LoadData(InfraredRecordStatus status)
        {
            _status = status;
            Text = $"Remarks {status.Record?.Refno} {status.Type}";
            remarksText.Text = status.Remarks;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            var status = _dbContext.InfraredRecordStatus.First(x => x.Id == _status.Id);
            status.Remarks = remarksText.Text;
            _dbContext.SaveChanges();

            _status.Remarks = status.Remarks;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.remarksText = new TextBox();
            this.saveBtn = new Button();
            this.SuspendLayout();
            // 
            // remarksText
            // 
            this.remarksText.Location = new Point(12, 12);
            this.remarksText.Multiline = true;
            this.remarksText.Name = "remarksText";
            this.remarksText.ScrollBars = ScrollBars.Vertical;
            this.remarksText.Size = new Size(396, 180);
            this.remarksText.TabIndex = 0;
            // 
            // saveBtn
            // 
            this.saveBtn.Location = new Point(308, 202);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new Size(100, 28);
            this.saveBtn.TabIndex = 1;
            this.saveBtn.Text = "Save";
            this.saveBtn.Click += new EventHandler(this.saveBtn_Click);
            // 
            // RemarksForm
            // 
            this.ClientSize = new Size(420, 242);
            this.Controls.Add(this.remarksText);
            this.Controls.Add(this.saveBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "RemarksForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Remarks";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TextBox remarksText;
        private Button saveBtn;
    }
}
