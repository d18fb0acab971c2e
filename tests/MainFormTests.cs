/*
 * Drives MainForm through its private methods and editor field by reflection. It checks that two
 * windows on one file share edits while collaboration is on and stop once it is off, and that
 * saving under a new name leaves the old file alone. Pump lets the Windows Forms loop run before a
 * condition is judged.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Snap;
using SnapCola;
using Xunit;

// the forms of these tests share one Windows Forms loop
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // runs as a new user's first run, inside the trial, so the constructor's login passes
    public class MainFormTests
    {
        private static object Call(MainForm form, string method, params object[] args)
        {
            // Only private instance methods are found; a wrong name gives null and Invoke then
            // throws.
            return typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        private static SnapControl Editor(MainForm form)
        {
            return (SnapControl)typeof(MainForm).GetField("snapControl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // runs the form's timers until the condition holds, for at most five seconds
        private static bool Pump(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
                Application.DoEvents();
            // Checked once more after the loop, so a condition that turns true on the last pass
            // still counts; a false result costs the full five seconds.
            return condition();
        }

        private static string TempFile(string extension, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllText(path, text);
            // Dated an hour back, so any later write gives the file a newer time than it had when
            // loaded.
            File.SetLastWriteTime(path, DateTime.Now.AddHours(-1));
            return path;
        }

        [Fact]
        public void AnEditInOneWindowIsAutoSavedAndLoadedByTheOther()
        {
            string path = TempFile(".txt", "shared text");
            MainForm a = new MainForm(), b = new MainForm();
            a.Show();
            b.Show();
            foreach (MainForm form in new[] { a, b })
            {
                Call(form, "LoadFile", path);
                Call(form, "StartCola");
            }
            Editor(b).SelectionStart = 6;

            // the user types in a
            Editor(a).SelectionStart = Editor(a).TextLength;
            // Marked modified as a typed edit would be, then the text is inserted at the caret.
            Editor(a).Modified = true;
            Editor(a).SelectedText = " edited";

            Assert.True(Pump(() => Editor(b).Text == "shared text edited"));
            Assert.Equal("shared text edited", File.ReadAllText(path));
            // b's caret stays at 6 across the reload of a's save.
            Assert.Equal(6, Editor(b).SelectionStart);

            // with collaboration off, b no longer loads a's saves
            Call(b, "StopCola");
            Editor(a).Modified = true;
            Editor(a).SelectedText = " again";
            Assert.True(Pump(() => File.ReadAllText(path).EndsWith("again")));
            // Expected to time out: after five seconds b still lacks the second edit.
            Assert.False(Pump(() => Editor(b).Text.EndsWith("again")));

            // opening a shorter file keeps the caret inside it
            Call(b, "LoadFile", TempFile(".txt", "short"));
            // b's caret was at 6, past the end of "short" (length 5), so it is expected at 5.
            Assert.Equal(5, Editor(b).SelectionStart);
        }

        [Fact]
        public void SaveAsWritesTheNewFile()
        {
            string path = TempFile(".txt", "first"), other = Path.ChangeExtension(path, ".docx");
            MainForm form = new MainForm();
            Call(form, "LoadFile", path);
            Editor(form).Text = "second";
            Call(form, "SaveFile", other);
            Assert.Equal("first", File.ReadAllText(path));
            Call(form, "LoadFile", other);
            Assert.Equal("second", Editor(form).Text);
        }
    }
}
