using System;
using System.Windows.Forms;
using Registration.Enum;
using Registration.Utilities;
using Registration.WebSecuritySystem;

namespace Registration.GUI
{
    public partial class StartForm : Form
    {
        private string projectCodeName;

        public StartForm(string projectCodeName, LicenseType licenseType)
        {
            InitializeComponent();
            this.projectCodeName = projectCodeName;
            this.Text = projectCodeName + " - " + licenseType.ToString() + " license";
        }

        /// <summary>
        /// The base constructor runs first, so this title and message replace the designer texts.
        /// </summary>
        public StartForm(string message, string title, string projectCodeName, LicenseType licenseType)
            : this(projectCodeName, licenseType)
        {
            titleLabel.Text = title;
            messageLabel.Text = message;
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            User user = new User();
            user.Email = emailTextBox.Text;
            user.Serial = serialTextBox.Text;
            // The outcome text from ReRegister is shown with the code name as caption, and the
            // form closes whatever the outcome.
            MessageBox.Show(StartUpFunctions.ReRegister(user), projectCodeName);
            Close();
        }
    }
}
