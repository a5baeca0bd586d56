/*
 * The xUnit tests below create a Form1 inside a fresh temporary working directory, so the file
 * Work.txt that it opens by relative path lands there. They drive the form through its buttons,
 * its check boxes and its tray menu, and through reflection on its private fields and methods.
 * They then check the text on screen and the contents of Work.txt. The current directory is shared
 * by the whole process, so tests must not run in parallel. Answer clicks the form's dialogs while
 * they wait, and Until pumps messages so timers and window changes can take effect.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NewGarveno.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Drives Form1 as Program starts it, each test in its own working directory so that Work.txt is
    /// its own.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Remembered so that Dispose can put back the process-wide current directory.
        /// </summary>
        private readonly string oldDirectory = Directory.GetCurrentDirectory();
        private readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Form1 form;

        public Form1Tests()
        {
            // The directory must exist and be current before the form is built, so that Work.txt
            // resolves into it.
            Directory.CreateDirectory(this.directory);
            Directory.SetCurrentDirectory(this.directory);
            this.form = new Form1();
            this.form.Show();
            // Until pumps messages, so the shown window can be activated before any test acts on
            // it.
            Until(() => this.form.ContainsFocus);
        }

        public void Dispose()
        {
            // Skips a form that the test already closed; Answer covers the prompt a running
            // session raises on close.
            if (!this.form.IsDisposed)
            {
                Answer("Yes", () => this.form.Close());
            }
            // Restored first, because Windows will not delete a directory that is still the
            // process's current one.
            Directory.SetCurrentDirectory(this.oldDirectory);
            Directory.Delete(this.directory, true);
        }

        [Fact]
        public void StartShowsTheStoppedWindow()
        {
            Assert.Equal("Task Counter", this.form.Text);
            Assert.Equal("Start", this.Get("startStop").Text);
            Assert.Equal("Transparent", this.Get("checkBox2").Text);
            Assert.Equal("Stopped", this.Get("status").Text);
            Assert.Equal(Color.Red, this.Get("status").ForeColor);
            Assert.Equal("Select task type:", this.Get("label8").Text);
            Assert.Equal("URL", this.Get("comboBox1").Text);
            Assert.True(this.Box("checkBox1").Checked);
            Assert.NotNull(this.form.Icon);
            Assert.NotNull(((PictureBox)this.Get("pictureBox1")).Image);
        }

        [Fact]
        public void StartOpensWorkTxtAndShowsTheRunningSession()
        {
            this.Click("startStop");
            Assert.True(File.Exists("Work.txt"));
            Assert.Equal("Running", this.Get("status").Text);
            Assert.Equal(Color.Green, this.Get("status").ForeColor);
            Assert.Equal("Stop", this.Get("startStop").Text);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", this.Get("startTime").Text);
            Assert.Equal("00:00", this.Get("totalTime").Text);
            Assert.Equal("00:00", this.Get("currentTaskTime").Text);
            Assert.True(this.Get("numberOfTasks").Visible);
            Assert.False(this.Get("comboBox1").Visible);
            Assert.False(this.MenuItem("Select Task Type").Available);
        }

        [Fact]
        public void TaskDoneRecordsATaskOnlyWhileRunning()
        {
            this.TrayClick();
            // Before Start, a tray click records nothing, so the count stays empty.
            Assert.Equal("", this.Get("numberOfTasks").Text);
            this.Click("startStop");
            // Backdating the current task by 65 seconds makes its recorded time 1 minute 5
            // seconds, shown as 01:05.
            this.Set("currentTaskStartTime", DateTime.Now.AddSeconds(-65));
            this.Click("taskDone");
            Assert.Equal("01:05", this.Get("lastTaskTime").Text);
            Assert.Equal("1", this.Get("numberOfTasks").Text);
            Assert.Equal("00:00", this.Get("currentTaskTime").Text);
            this.TrayClick();
            // While running, a tray click counts as a task too; that task started at the previous
            // click, so it shows 00:00.
            Assert.Equal("2", this.Get("numberOfTasks").Text);
            Assert.Equal("00:00", this.Get("lastTaskTime").Text);
        }

        [Fact]
        public void AverageIsCutToSixCharacters()
        {
            this.Click("startStop");
            // Three tasks over 25 minutes give an average of 8.33333…, which the form cuts to the
            // six characters "8.3333".
            this.Set("beginingTime", DateTime.Now.AddMinutes(-25));
            this.Click("taskDone");
            this.Click("taskDone");
            this.Click("taskDone");
            Assert.Equal("8.3333", this.Get("avgTaskTime").Text);
        }

        [Fact]
        public void EachSecondShowsTotalAndCurrentTime()
        {
            this.Click("startStop");
            this.Set("beginingTime", DateTime.Now - new TimeSpan(1, 5, 7));
            this.Set("currentTaskStartTime", DateTime.Now - new TimeSpan(1, 2, 3));
            // Leaves time for at least one per-second update; the seconds digit may differ by one,
            // so the patterns accept any last digit.
            Pump(1300);
            // 1 h 5 min 7 s of total time shows as 65:0x, with hours folded into the minutes,
            // while 1 h 2 min 3 s of current task shows as 02:0x, with hours dropped.
            Assert.Matches(@"^65:0\d$", this.Get("totalTime").Text);
            Assert.Matches(@"^02:0\d$", this.Get("currentTaskTime").Text);
        }

        [Fact]
        public void StopWritesTheSummaryLineWhenATaskWasDone()
        {
            this.Click("startStop");
            this.Click("startStop");
            // A session with no task done writes nothing to Work.txt.
            Assert.Equal("", File.ReadAllText("Work.txt"));
            this.Click("startStop");
            this.Click("taskDone");
            this.Click("startStop");
            Assert.Equal("Stopped", this.Get("status").Text);
            Assert.Equal(Color.Red, this.Get("status").ForeColor);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", this.Get("endTime").Text);
            Assert.Equal("1", this.Get("numberOfTasks").Text);
            // Remove(5) cuts hh:mm:ss to hh:mm, so a start at 09:15:42 appears as 09:15 in the
            // summary line.
            string line = DateTime.Today.ToString("dd/MM/yyyy") + " -- started " + this.Get("startTime").Text.Remove(5) + " 1 URL ended " + this.Get("endTime").Text.Remove(5) + " (Total time of 00:00)" + Environment.NewLine;
            Assert.Equal(line, File.ReadAllText("Work.txt"));
        }

        [Fact]
        public void ALaterSessionClearsThePreviousResults()
        {
            this.Click("startStop");
            this.Click("taskDone");
            this.Click("startStop");
            // Starting again through the tray menu clears what the finished session left on
            // screen.
            this.MenuItem("Start / Stop").PerformClick();
            Assert.Equal("Running", this.Get("status").Text);
            Assert.Equal("", this.Get("numberOfTasks").Text);
            Assert.Equal("", this.Get("avgTaskTime").Text);
            Assert.Equal("", this.Get("endTime").Text);
            Assert.Equal("", this.Get("lastTaskTime").Text);
        }

        [Fact]
        public void TaskTypeFollowsTheComboBoxAndTheTrayMenu()
        {
            string[] types = { "URL", "RR", "EXP", "SxS", "IRR", "TTR", "DB" };
            // Picking a type in the tray menu sets the combo box, and only that menu item is left
            // checked.
            this.MenuItem("TTR").PerformClick();
            Assert.Equal("TTR", this.Get("comboBox1").Text);
            Assert.Equal(new[] { "TTR" }, types.Where(t => this.MenuItem(t).Checked));
            ((ComboBox)this.Get("comboBox1")).SelectedItem = "DB";
            Assert.Equal(new[] { "DB" }, types.Where(t => this.MenuItem(t).Checked));
            ((ComboBox)this.Get("comboBox1")).SelectedItem = "RR";
            Assert.Equal(new[] { "RR" }, types.Where(t => this.MenuItem(t).Checked));
            this.Click("startStop");
            this.Click("taskDone");
            this.Click("startStop");
            // The summary line names the type chosen last.
            Assert.Contains(" 1 RR ended ", File.ReadAllText("Work.txt"));
        }

        [Fact]
        public void OnTopAndTransparentSetTheWindowOptions()
        {
            Assert.True(this.form.TopMost);
            this.Box("checkBox1").Checked = false;
            Assert.False(this.form.TopMost);
            this.Box("checkBox2").Checked = true;
            Assert.Equal(0.5, this.form.Opacity);
            this.Box("checkBox2").Checked = false;
            Assert.Equal(1.0, this.form.Opacity);
        }

        [Fact]
        public void MinimizeHidesToTheTrayWhoseTooltipFollowsTheSession()
        {
            this.form.WindowState = FormWindowState.Minimized;
            // Hiding to the tray happens through window messages, so the test waits for it rather
            // than checking at once.
            Assert.True(Until(() => !this.form.Visible));
            Assert.True(this.Tray().Visible);
            // As for a user, who reaches the tray menu only after the window manager has finished
            // the minimize.
            Pump(300);
            this.MenuItem("Restore").PerformClick();
            Assert.True(Until(() => this.form.WindowState == FormWindowState.Normal));
            Assert.True(this.form.Visible);
            // Restoring hides the tray icon again.
            Assert.True(Until(() => !this.Tray().Visible));
            this.MenuItem("Start / Stop").PerformClick();
            this.TrayClick();
            // The tooltip's lines are separated by \n and are refreshed by the timer, so the test
            // polls; on failure the actual text is shown.
            Assert.True(Until(() => Regex.IsMatch(this.Tray().Text, @"^TaskCounter -- Running\nTasks done: 1\nCurrent: 00:0\d$")), this.Tray().Text);
            this.MenuItem("Start / Stop").PerformClick();
            Assert.Equal("TaskCounter -- Stopped", this.Tray().Text);
        }

        [Fact]
        public void ExitWhileRunningAsksFirst()
        {
            this.Click("startStop");
            // Answer returns the caption of the dialog it answered; "No" leaves the session
            // running.
            Assert.Equal("Warning", Answer("No", () => this.MenuItem("Exit").PerformClick()));
            Assert.False(this.form.IsDisposed);
            Assert.Equal("Running", this.Get("status").Text);
            // The tray thread is captured so the test can see that it ends once the form is gone.
            Thread tray = this.Private<Thread>("trayThread");
            Answer("Yes", () => this.MenuItem("Exit").PerformClick());
            Assert.True(this.form.IsDisposed);
            Assert.True(Until(() => !tray.IsAlive));
            // An exit during a session with no task writes no summary line, only the empty line
            // that exit adds.
            Assert.Equal(Environment.NewLine, File.ReadAllText("Work.txt"));
        }

        [Fact]
        public void ExitWhenStoppedAddsAnEmptyLine()
        {
            this.Click("startStop");
            this.Click("startStop");
            Thread tray = this.Private<Thread>("trayThread");
            this.form.Close();
            Assert.True(this.form.IsDisposed);
            Assert.True(Until(() => !tray.IsAlive));
            Assert.Equal(Environment.NewLine, File.ReadAllText("Work.txt"));
        }

        [Fact]
        public void WorkTxtHeldElsewhereKeepsTheProgramStopped()
        {
            // A folder of that name: the file is missing and can't be created.
            Directory.CreateDirectory("Work.txt");
            Assert.Equal("Cannot Open File", Answer("OK", () => this.Click("startStop")));
            Assert.Equal("Stopped", this.Get("status").Text);
            Directory.Delete("Work.txt");
            // FileShare.None holds the file open exclusively, so the form's own attempt to open it
            // fails.
            using (new FileStream("Work.txt", FileMode.Create, FileAccess.Write, FileShare.None))
            {
                Assert.Equal("Cannot Open File", Answer("OK", () => this.Click("startStop")));
            }
            Assert.Equal("Stopped", this.Get("status").Text);
            // Once the handle is released, Start succeeds again.
            this.Click("startStop");
            Assert.Equal("Running", this.Get("status").Text);
        }

        /// <summary>
        /// While the action blocks in a dialog's message loop, this Windows Forms timer still ticks
        /// every 100 ms. On a tick it clicks the named button and records the dialog's caption; if
        /// no dialog ever appears, it returns null.
        /// </summary>
        private static string Answer(string button, Action action)
        {
            string caption = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Any open form other than Form1 is taken as the dialog.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (box != null)
                {
                    timer.Stop();
                    caption = box.Text;
                    // Ampersands are removed so that mnemonic labels such as "&Yes" match; Single
                    // throws unless exactly one button matches.
                    box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();
                }
            };
            timer.Start();
            action();
            // Disposing also stops a timer that never found a dialog.
            timer.Dispose();
            return caption;
        }

        private void Click(string name)
        {
            ((Button)this.Get(name)).PerformClick();
        }

        private void TrayClick()
        {
            // Calls the private tray click handler directly, with a null sender and a single left
            // click at 0,0, since a click on the tray icon cannot be produced from code.
            typeof(Form1).GetMethod("trayIcon1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        private NotifyIcon Tray()
        {
            return this.Private<NotifyIcon>("trayIcon1");
        }

        private ToolStripMenuItem MenuItem(string text)
        {
            // Searches the top-level items and one level of their drop-downs; Single throws unless
            // exactly one item has that text.
            return this.Tray().ContextMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>().Concat(new[] { i })).Single(i => i.Text == text);
        }

        private T Private<T>(string name)
        {
            // A wrong field name makes Field return null, so the call here fails with a
            // NullReferenceException.
            return (T)Field(name).GetValue(this.form);
        }

        private void Set(string name, object value)
        {
            Field(name).SetValue(this.form, value);
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private Control Get(string name)
        {
            // Only the form's direct children are searched, and exactly one control must have the
            // name.
            return this.form.Controls.Find(name, false).Single();
        }

        private CheckBox Box(string name)
        {
            return (CheckBox)this.Get(name);
        }

        private static void Pump(int milliseconds)
        {
            // The condition is never true, so this pumps messages for the full time given.
            Until(() => false, milliseconds);
        }

        /// <summary>
        /// Pumps messages, as the program's own loop does, until the condition holds or the time
        /// runs out.
        /// </summary>
        private static bool Until(Func<bool> condition, int milliseconds = 5000)
        {
            // Each check pumps messages and sleeps 10 ms; on timeout it returns false instead of
            // throwing, so callers assert on the result.
            return SpinWait.SpinUntil(() => { Application.DoEvents(); Thread.Sleep(10); return condition(); }, milliseconds);
        }
    }
}
