using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RaldaTec
{
    public partial class LoginForm : Form
    {
        private LicenseChecker checker = new LicenseChecker();
        private string application;
        private string version;
        private DateTime installdate;

        public string Username { get; private set; }

        public LoginForm(string application, string version)
        {
            InitializeComponent();
            this.application = application;
            this.version = version;
            this.Text = application + " " + version;
        }

        // logs in with what is kept, showing nothing; falls back to the dialog
        public bool ExecuteAutoLogin()
        {
            ReadKept();
            return Check() || ExecuteManualLogin();
        }

        // shows the login dialog; Cancel fails the login
        public bool ExecuteManualLogin()
        {
            ReadKept();
            if (ShowDialog() != DialogResult.OK)
                return false;
            using (RegistryKey kept = OpenKept())
            {
                kept.SetValue("Username", txtUsername.Text);
                kept.SetValue("Company", txtCompany.Text);
                kept.SetValue("LicenseKey", txtLicenseKey.Text);
            }
            if (Check())
                return true;
            MessageBox.Show("The licence key is not valid or has expired, and the trial is over.", this.Text);
            return false;
        }

        // what is kept for the current user, per application
        private RegistryKey OpenKept()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\RaldaTec\" + application);
        }

        // fills the dialog with what is kept; the install date is recorded at the first login, once
        private void ReadKept()
        {
            using (RegistryKey kept = OpenKept())
            {
                txtUsername.Text = (string)kept.GetValue("Username", Environment.UserName);
                txtCompany.Text = (string)kept.GetValue("Company", "");
                txtLicenseKey.Text = (string)kept.GetValue("LicenseKey", "");
                if (kept.GetValue("InstallDate") == null)
                    kept.SetValue("InstallDate", DateTime.Today.ToString("dd-MM-yyyy"));
                installdate = DateTime.ParseExact((string)kept.GetValue("InstallDate"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        // passes on a valid, active licence for this product key, or else inside the trial
        private bool Check()
        {
            string licensekey = txtLicenseKey.Text;
            if ((checker.IsLicenseValid(ProductKey(), licensekey) && checker.IsLicenseActive(licensekey)) || checker.IsTrialRemain(installdate))
            {
                Username = txtUsername.Text;
                return true;
            }
            return false;
        }

        // the product key the user sends to get a licence
        private string ProductKey()
        {
            return checker.GenerateProductKey(application, version, txtCompany.Text, txtUsername.Text, Environment.MachineName);
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            txtProductKey.Text = ProductKey();
        }
    }
}
