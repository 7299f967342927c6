/*
 * Exercises the watcher form end to end: each test gets a shown Form1 and its own empty temp
 * folder, sets the folder box, clicks Start, then makes file and folder changes on disk and polls
 * the log box until the expected lines turn up. Controls are looked up by name through the form's
 * control tree, and the error provider is read by reflection, so renaming a control or that field
 * breaks these tests. A line that must be absent is checked with a shorter timeout that must run
 * out. Parallel test runs are turned off for the whole assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FKan.Tests
{
    /// <summary>
    /// Drives the real Form1 through its controls, watching a fresh temp folder per test.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance watches its
        /// own folder such as fkan- followed by those digits.
        /// </summary>
        private readonly String dir = Path.Combine(Path.GetTempPath(), "fkan-" + Guid.NewGuid().ToString("N"));

        public Form1Tests()
        {
            // The folder must exist before any test clicks Start or validates the folder box.
            Directory.CreateDirectory(this.dir);
            // Show followed by DoEvents creates the controls' handles and runs pending messages
            // before a test touches them.
            this.form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.form.Close();
            this.form.Dispose();
            // The form is closed before the folder is deleted; the recursive delete also removes
            // anything a test left behind.
            Directory.Delete(this.dir, true);
        }

        private T Find<T>(String name) where T : Control
        {
            // Searching all children finds controls nested in containers such as the target group
            // box; index 0 throws when no control has the name, and the cast throws when the type
            // differs.
            return (T)this.form.Controls.Find(name, true)[0];
        }

        private String Log
        {
            get { return this.Find<TextBox>("tbLog").Text; }
        }

        private void ClickStart()
        {
            // The path is written straight into the box so Start acts on this test's folder.
            this.Find<TextBox>("tbDirectory").Text = this.dir;
            this.Find<Button>("btnStart").PerformClick();
        }

        // Pumps the form's messages until the log holds the line or the time is up. Mono hands
        // the watcher's events to the form from several threads, so they may come out of order:
        // a line that must not appear is waited for a while too.
        private Boolean WaitForLine(String line, Int32 milliseconds = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                // Appending "\r\n" makes a match end at a line break, so a line for a.txt is not
                // matched by one for a.txt2.
                if (this.Log.Contains(line + "\r\n"))
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        [Fact]
        public void StartShowsTextsFromResources()
        {
            Assert.Equal("Start", this.Find<Button>("btnStart").Text);
            Assert.Equal("Target", this.Find<GroupBox>("gbTarget").Text);
            Assert.Equal("Modify", this.Find<Label>("lblU").Text);
            Assert.Equal("Check Sub Directories", this.Find<CheckBox>("cbCheckSubDirectory").Text);
        }

        [Fact]
        public void MissingFolderFailsValidationAndExistingOneClearsIt()
        {
            TextBox tbDirectory = this.Find<TextBox>("tbDirectory");
            // GetField needs NonPublic and Instance to reach the private field; if the field is
            // renamed it returns null and GetValue throws.
            ErrorProvider errors = (ErrorProvider)typeof(Form1).GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);

            tbDirectory.Text = Path.Combine(this.dir, "missing");
            // ValidateChildren returns false once any child's validation is cancelled, and the
            // error text must match exactly.
            Assert.False(this.form.ValidateChildren());
            Assert.Equal("存在しないフォルダが指定されています。", errors.GetError(tbDirectory));

            tbDirectory.Text = this.dir;
            Assert.True(this.form.ValidateChildren());
            // An empty string, not null, is what the provider returns once the error is cleared.
            Assert.Equal("", errors.GetError(tbDirectory));
        }

        [Fact]
        public void StartLogsEachEventAndLocksInputs()
        {
            this.ClickStart();
            Assert.Equal("Stop", this.Find<Button>("btnStart").Text);
            Assert.False(this.Find<TextBox>("tbDirectory").Enabled);
            Assert.False(this.Find<CheckBox>("cbCheckFile_C").Enabled);

            String file = Path.Combine(this.dir, "a.txt");
            String renamed = Path.Combine(this.dir, "b.txt");
            String sub = Path.Combine(this.dir, "sub");
            File.WriteAllText(file, "x");
            // Passing the log as the assertion message prints the whole log when the line never
            // arrives.
            Assert.True(this.WaitForLine("[File][Cre]" + file), this.Log);
            // Writing text is expected to produce both a create line and an update line.
            Assert.True(this.WaitForLine("[File][Upd]" + file), this.Log);
            // Mono's File.Move links and unlinks; Directory.Move renames the file.
            Directory.Move(file, renamed);
            Assert.True(this.WaitForLine("[File][Ren]" + renamed), this.Log);
            File.Delete(renamed);
            Assert.True(this.WaitForLine("[File][Del]" + renamed), this.Log);
            Directory.CreateDirectory(sub);
            Assert.True(this.WaitForLine("[Dir ][Cre]" + sub), this.Log);
        }

        [Fact]
        public void UncheckedSubDirectoriesAreNotWatched()
        {
            // The subfolder exists before Start, so only the file written inside it is at issue.
            String sub = Directory.CreateDirectory(Path.Combine(this.dir, "sub")).FullName;
            this.Find<CheckBox>("cbCheckSubDirectory").Checked = false;
            this.ClickStart();

            String inner = Path.Combine(sub, "inner.txt");
            File.WriteAllText(inner, "x");
            // The marker in the root proves events are arriving before the absent line is judged;
            // without it a slow watcher would pass the false check by default.
            Directory.CreateDirectory(Path.Combine(this.dir, "marker"));
            Assert.True(this.WaitForLine("[Dir ][Cre]" + Path.Combine(this.dir, "marker")), this.Log);
            Assert.False(this.WaitForLine("[File][Cre]" + inner, 1000), this.Log);
        }

        [Fact]
        public void StopEndsWatchingAndRestartLogsEachEventOnce()
        {
            this.ClickStart();
            this.Find<Button>("btnStart").PerformClick();
            Assert.Equal("Start", this.Find<Button>("btnStart").Text);
            Assert.True(this.Find<TextBox>("tbDirectory").Enabled);
            Assert.True(this.Find<CheckBox>("cbCheckDir_R").Enabled);

            String before = Path.Combine(this.dir, "before");
            Directory.CreateDirectory(before);
            // After Stop, a second's wait must see no line for this folder.
            Assert.False(this.WaitForLine("[Dir ][Cre]" + before, 1000), this.Log);

            // A handler added twice would write the same line twice in a row.
            this.ClickStart();
            String after = Path.Combine(this.dir, "after");
            Directory.CreateDirectory(after);
            Assert.True(this.WaitForLine("[Dir ][Cre]" + after), this.Log);
            // The pattern only matches two identical lines back to back.
            Assert.False(this.WaitForLine("[Dir ][Cre]" + after + "\r\n[Dir ][Cre]" + after, 1000), this.Log);
        }

        [Fact]
        public void TargetBoxesChooseWhatIsLogged()
        {
            String sub = Directory.CreateDirectory(Path.Combine(this.dir, "sub")).FullName;
            this.Find<CheckBox>("cbCheckFile_C").Checked = false;
            this.Find<CheckBox>("cbCheckDir_R").Checked = false;
            this.ClickStart();

            String file = Path.Combine(this.dir, "a.txt");
            File.WriteAllText(file, "x");
            // Only creation is unchecked for files, so the update line is still expected.
            Assert.True(this.WaitForLine("[File][Upd]" + file), this.Log);
            Directory.Move(sub, sub + "2");
            Directory.Move(file, file + "2");
            Assert.True(this.WaitForLine("[File][Ren]" + file + "2"), this.Log);
            Assert.False(this.WaitForLine("[File][Cre]" + file, 1000), this.Log);
            // With directory renames unchecked, the subfolder's rename must not be logged.
            Assert.False(this.WaitForLine("[Dir ][Ren]" + sub + "2", 1000), this.Log);
        }

        [Fact]
        public void ClearEmptiesTheLog()
        {
            // The log is filled directly, so Clear is tested without starting the watcher.
            this.Find<TextBox>("tbLog").Text = "[File][Cre]x\r\n";
            this.Find<Button>("btnClear").PerformClick();
            Assert.Equal("", this.Log);
        }
    }
}
