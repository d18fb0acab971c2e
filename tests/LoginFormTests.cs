/*
 * Runs LoginForm against the current user's registry under a test-only application name, cleared
 * before each test so each one starts as a first install. NewLogin cancels the dialog once it is
 * shown and records that it appeared, so a login that needs the user returns false.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using RaldaTec;
using Xunit;

namespace Tests
{
    public class LoginFormTests
    {
        private const string App = "RaldaTecLoginTest";
        private bool shown;

        private LoginForm NewLogin()
        {
            LoginForm login = new LoginForm(App, "1.0.0");
            // answers the dialog, if it opens, with Cancel
            login.Shown += (s, e) => { shown = true; login.DialogResult = DialogResult.Cancel; };
            return login;
        }

        private static RegistryKey Kept()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\RaldaTec\" + App);
        }

        public LoginFormTests()
        {
            // Passing false makes a missing key no error.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\RaldaTec\" + App, false);
        }

        [Fact]
        public void FirstLoginPassesOnTheTrialAndKeepsItsInstallDate()
        {
            LoginForm login = NewLogin();
            // With nothing kept, today becomes the install date and the trial passes without a
            // dialog; the user name defaults to the account name.
            Assert.True(login.ExecuteAutoLogin());
            Assert.False(shown);
            Assert.Equal(Environment.UserName, login.Username);
            string installed = (string)Kept().GetValue("InstallDate");
            Assert.Equal(DateTime.Today.ToString("dd-MM-yyyy"), installed);

            Assert.True(NewLogin().ExecuteAutoLogin());
            Assert.Equal(installed, (string)Kept().GetValue("InstallDate"));
        }

        [Fact]
        public void AfterTheTrialOnlyAValidActiveLicencePasses()
        {
            using (RegistryKey kept = Kept())
                kept.SetValue("InstallDate", DateTime.Today.AddDays(-10).ToString("dd-MM-yyyy"));
            Assert.False(NewLogin().ExecuteAutoLogin());
            Assert.True(shown);

            using (RegistryKey kept = Kept())
                kept.SetValue("LicenseKey", LicenseCheckerTests.License(App, "1.4.0", "", Environment.UserName, Environment.MachineName));
            shown = false;
            Assert.True(NewLogin().ExecuteAutoLogin());
            Assert.False(shown);

            using (RegistryKey kept = Kept())
                kept.SetValue("LicenseKey", LicenseCheckerTests.License(App, "1.4.0", "", Environment.UserName, Environment.MachineName, -1));
            Assert.False(NewLogin().ExecuteAutoLogin());
            Assert.True(shown);
        }
    }
}
