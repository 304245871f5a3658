/*
 * Shows a small sign-in dialog that passes the typed name and password, with its context, to
 * UserSession.SignIn. Success sets DialogResult to OK, which closes a dialog shown with
 * ShowDialog. Failure shows a warning and leaves the dialog open for another try.
 */
using MelvinorDB;
using SmartInfraredSystem.Authentication;

namespace SmartInfraredSystem
{
    /// <summary>
    /// Asks for the user name and password and signs the user in.
    /// </summary>
    public class LoginForm : Form
    {
        /// <summary>
        /// The context comes from the caller and is used for every attempt; this form does not
        /// dispose it.
        /// </summary>
        private melvinordbContext _dbContext;

        public LoginForm(melvinordbContext dbContext)
        {
            InitializeComponent();

            _dbContext = dbContext;
        }

        /// <summary>
        /// Pressing Enter runs this too, since the button is the AcceptButton. The boxes keep their
        /// text after a failed try.
        /// </summary>
        private void signInBtn_Click(object sender, EventArgs e)
        {
            if (UserSession.SignIn(_dbContext, userNameText.Text, passwordText.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show("Wrong user name or password.", "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.userNameText = new TextBox();
            this.passwordText = new TextBox();
            this.signInBtn = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "User name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Password";
            // 
            // userNameText
            // 
            this.userNameText.Location = new Point(110, 20);
            this.userNameText.Name = "userNameText";
            this.userNameText.Size = new Size(180, 23);
            this.userNameText.TabIndex = 0;
            // 
            // passwordText
            // 
            this.passwordText.Location = new Point(110, 55);
            this.passwordText.Name = "passwordText";
            this.passwordText.Size = new Size(180, 23);
            this.passwordText.TabIndex = 1;
            this.passwordText.UseSystemPasswordChar = true;
            // 
            // signInBtn
            // 
            this.signInBtn.Location = new Point(190, 95);
            this.signInBtn.Name = "signInBtn";
            this.signInBtn.Size = new Size(100, 28);
            this.signInBtn.TabIndex = 2;
            this.signInBtn.Text = "Sign In";
            this.signInBtn.Click += new EventHandler(this.signInBtn_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.signInBtn;
            this.ClientSize = new Size(320, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.userNameText);
            this.Controls.Add(this.passwordText);
            this.Controls.Add(this.signInBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Smart Infrared System - Sign In";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private TextBox userNameText;
        private TextBox passwordText;
        private Button signInBtn;
    }
}
