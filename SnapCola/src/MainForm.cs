using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Snap;
using RaldaTec;

namespace SnapCola
{
    public partial class MainForm : RibbonForm
    {
        private LoginForm login;
        // the shared file, whether collaboration is on, and its write time as last read or saved here
        private String file_name;
        private bool cola_enabled;
        private DateTime i_mod;
        private DateTime other_mod;

        /*
         * Main Panel
         */
        public MainForm()
        {
            InitializeComponent();

            // initializes the form
            login = new LoginForm("SnapCola", "1.0.0");

            // Auto-login runs only when no debugger is attached. A failed login ends the process.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                // attempts auto-login
                if (login.ExecuteAutoLogin())
                {
                    // show Username
                    this.btnUsername.Caption = login.Username;
                    this.siStatus.Caption = "Welcome onboard, " + login.Username + ".";
                }
                else
                {
                    // closes the app
                    Environment.Exit(0);
                }
            }
            
        }

        /*
         * Open Button
         */
        // event that opens a Snap document for editing
        private void fileOpenButton1_ItemClick(object sender, ItemClickEventArgs e)
        {
            // opens a file dialog
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Snap Documents|*.docx; *.doc|Text Files|*.rtf; *.txt";

            // validates if the file is loaded
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The file is loaded before collaboration starts, so polling compares against this
                // file's write time.
                LoadFile(f.FileName);
                StartCola();
            }
        }

        // event that saves a Snap document
        private void fileSaveButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no file name yet, the user must choose a path before anything is written.
            if (String.IsNullOrEmpty(file_name))
            {
                // opens a file dialog
                SaveFileDialog f = new SaveFileDialog();
                f.Filter = "Snap Documents|*.docx; *.doc|Text Files|*.rtf; *.txt";

                // validates if the file is saved
                if (f.ShowDialog() == DialogResult.OK)
                {
                    SaveFile(f.FileName);
                    StartCola();
                }
            }
            else
            {
                // A document that already has a name is saved in place without a dialog.
                SaveFile(file_name);
                StartCola();
            }
        }

        // event triggered when typing something in Snap
        private void snapControl1_ContentChanged(object sender, EventArgs e)
        {
            // The auto-save timer only starts while collaboration is on, the file exists on disk
            // and there are unsaved edits. Until then, edits stay in memory.
            if (cola_enabled && File.Exists(file_name) && snapControl1.Modified)
                timerAutoSave.Start();
        }

        // event that saves a Snap document with a new name
        private void fileSaveAsButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // opens a file dialog
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Snap Documents|*.docx; *.doc|Text Files|*.rtf; *.txt";

            // validates if the file is saved
            if (f.ShowDialog() == DialogResult.OK)
            {
                SaveFile(f.FileName);
                StartCola();
            }
        }

        // event that enables or disables collaboration
        private void btnTeamwork_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (cola_enabled)
            {
                // When collaboration is already on, the button only turns it off. Turning it on
                // always goes through choosing a file.
                StopCola();
            }
            else
            {
                // opens a file dialog
                OpenFileDialog f = new OpenFileDialog();
                f.Filter = "Snap Documents|*.docx; *.doc|Text Files|*.rtf; *.txt";

                // validates if the file is loaded
                if (f.ShowDialog() == DialogResult.OK)
                {
                    LoadFile(f.FileName);
                    StartCola();
                }
            }
        }

        // event that logs in manually
        private void btnUsername_ItemClick(object sender, ItemClickEventArgs e)
        {
            // attempts to login
            if (login.ExecuteManualLogin())
            {
                // shows Username
                this.btnUsername.Caption = login.Username;
                // A failed manual login also closes the application, not just the dialog.
                this.siStatus.Caption = "Welcome onboard, " + login.Username + ".";
            }
            else
            {
                // closes the app
                Environment.Exit(0);
            }
        }

        // event triggered when automatic loading of files
        private void timerAutoLoad_Tick(object sender, EventArgs e)
        {
            // If the file is missing or collaboration is off, nothing is reloaded and the current
            // content stays as it is.
            if (cola_enabled && File.Exists(file_name))
            {
                // get modified time
                other_mod = GetModTime(file_name);

                // comparison time
                if (!DateTimeEquals(i_mod, other_mod))
                    LoadFile(file_name);
            }
        }

        // event triggered when automatic saving of files
        private void timerAutoSave_Tick(object sender, EventArgs e)
        {
            // saves current document
            if (cola_enabled && File.Exists(file_name))
            {
                // Stopping first means one save per burst of typing. The next edit's
                // ContentChanged starts the timer again.
                timerAutoSave.Stop();
                SaveFile(file_name);
            }
        }

        // starts collaboration
        private void StartCola()
        {
            this.siInfo.Caption = "Collaboration started.";
            this.btnTeamwork.ItemAppearance.Normal.BackColor = SystemColors.Highlight;
            cola_enabled = true;
            // Only polling for outside changes starts here. Auto-save waits until the first edit.
            timerAutoLoad.Start();
        }

        // stops collaboration
        private void StopCola()
        {
            this.siInfo.Caption = "Collaboration stopped.";
            this.btnTeamwork.ItemAppearance.Normal.BackColor = Color.Empty;
            cola_enabled = false;
            timerAutoLoad.Stop();
            // Both timers stop, so no save or reload that is still pending runs after
            // collaboration is switched off.
            timerAutoSave.Stop();
        }

        // loads the file contents
        private void LoadFile(String file)
        {
            // load document from file
            file_name = file;
            // The caret's offset is read before LoadDocument replaces the document, and a position at
            // that offset in the new document, at most its end, is set after it, so a reload after
            // someone else's change puts the caret back where it was.
            int p = snapControl1.Document.CaretPosition.ToInt();
            snapControl1.LoadDocument(file);
            snapControl1.Document.CaretPosition = snapControl1.Document.CreatePosition(Math.Min(p, snapControl1.Document.Range.End.ToInt()));
            snapControl1.ScrollToCaret();
            this.siStatus.Caption = "Snap document loaded.";
            // Records the write time just read so the auto-load timer only reloads when the file
            // changes after this point.
            i_mod = GetModTime(file);
        }

        // saves the file contents
        private void SaveFile(String file)
        {
            // save document to file name
            file_name = file;
            snapControl1.Options.DocumentSaveOptions.CurrentFileName = file;
            snapControl1.SaveDocument();
            this.siStatus.Caption = "Snap document saved.";
            // Takes the write time after our own save, so the auto-load timer does not treat this
            // save as someone else's change and reload it.
            i_mod = GetModTime(file);
        }

        // returns the latest modified time of file
        private DateTime GetModTime(String file)
        {
            return new FileInfo(file).LastWriteTime;
        }

        // compares two DateTime objects down to the second
        private bool DateTimeEquals(DateTime date1, DateTime date2)
        {
            // Parts below a second are ignored, so 10:00:05.2 and 10:00:05.9 count as equal and do
            // not trigger a reload.
            return date1.Year == date2.Year &&
                   date1.Month == date2.Month &&
                   date1.Day == date2.Day &&
                   date1.Hour == date2.Hour &&
                   date1.Minute == date2.Minute &&
                   date1.Second == date2.Second;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container may be null when the designer added no
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
