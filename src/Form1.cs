/*
 * Runs a small, always-on-top task timer that counts the tasks finished in a session and appends
 * one summary line per session to Work.txt in the working directory. Start opens the file and
 * begins a one-second UI timer that refreshes the total and current-task times. Each Task done
 * click, or a left click on the tray icon, records the last task time, bumps the count and
 * recomputes the average minutes per task. Stop writes the summary line when at least one task was
 * done, then closes the file. A background thread refreshes the tray tooltip while a
 * ManualResetEvent is set, and the task type chosen in the combo box is mirrored by check marks in
 * the tray menu.
 */
namespace NewGarveno
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Media;
    using System.Threading;
    using System.Windows.Forms;

    public class Form1 : Form
    {
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private IContainer components;
        private System.Windows.Forms.TextBox currentTaskTime;
        private System.Windows.Forms.TextBox avgTaskTime;
        private System.Windows.Forms.TextBox endTime;
        /// <summary>
        /// Stays true until the first successful Start, which starts the tray thread. FormClosing
        /// reads it to know whether that thread exists and Work.txt was used.
        /// </summary>
        private bool firstTime = true;
        /// <summary>
        /// Zero span, formatted as "00:00" to blank the timer boxes.
        /// </summary>
        private System.TimeSpan resetTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox lastTaskTime;
        /// <summary>
        /// True while a session runs. It gates task clicks, tray clicks and tooltip updates.
        /// </summary>
        private bool isEnabled;
        /// <summary>
        /// Session start. The total time and the average are both measured from this instant.
        /// </summary>
        private System.DateTime beginingTime;
        private System.DateTime endingTime;
        /// <summary>
        /// Start of the task in progress. Start sets it and each completed task moves it forward.
        /// </summary>
        private System.DateTime currentTaskStartTime;
        /// <summary>
        /// Opened by Start and closed by Stop, so Stop and FormClosing rely on a Start having
        /// succeeded first.
        /// </summary>
        private System.IO.StreamWriter output;
        private System.Windows.Forms.Label status;
        private SoundPlayer sound = new SoundPlayer(TaskCounter.Properties.Resources.taskDone);
        private System.Windows.Forms.TextBox startTime;
        private System.Windows.Forms.Button startStop;
        private System.Windows.Forms.Button taskDone;
        private System.Threading.Thread trayThread;
        /// <summary>
        /// Created signaled, so the tray thread runs at once when the first Start launches it.
        /// </summary>
        private ManualResetEvent trayRunning = new ManualResetEvent(true);
        private NotifyIcon trayIcon1;
        /// <summary>
        /// Task count for the running session. Stop zeroes it, but numberOfTasks keeps showing the
        /// old count until the next Start.
        /// </summary>
        private int totalTasks;
        private System.Windows.Forms.TextBox totalTime;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem uRLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sxSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iRRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tTRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dBToolStripMenuItem;
        private System.Windows.Forms.Timer secondTick;
        private System.Windows.Forms.TextBox numberOfTasks;

        public Form1()
        {
            this.InitializeComponent();
            // InitializeComponent leaves the tray icon visible. It is hidden here and shown only
            // when the window is minimized.
            this.trayIcon1.Visible = false;
            this.checkBox1.Checked = true;
            this.TopMost = true;
            // The thread is only created here. The first Start launches it.
            this.trayThread = new Thread(new ThreadStart(this.trayIconThread));
            // The timer is built here rather than in InitializeComponent. It raises Tick on the UI
            // thread every 1000 ms once started.
            this.secondTick = new System.Windows.Forms.Timer();
            this.secondTick.Interval = 1000;
            this.secondTick.Tick += new EventHandler(this.secondTick_Tick);
            this.resetTime = new TimeSpan(0, 0, 0);
            // Controls that only mean something during or after a session are hidden until Start.
            this.numberOfTasks.Hide();
            this.avgTaskTime.Hide();
            this.currentTaskTime.Hide();
            this.startTime.Hide();
            this.endTime.Hide();
            this.label1.Hide();
            this.label2.Hide();
            this.label3.Hide();
            this.label4.Hide();
            this.label5.Hide();
            this.label6.Hide();
            this.label7.Hide();
            this.lastTaskTime.Hide();
            this.numberOfTasks.Hide();
            this.taskDone.Hide();
            this.totalTime.Hide();
            // With DropDownList style, setting Text selects the matching item, so the default task
            // type is URL.
            this.comboBox1.Text = "URL";
            this.uRLToolStripMenuItem.Checked = true;
            this.Opacity = 1.0;
        }

        private void secondTick_Tick(object sender, EventArgs e)
        {
            // Shows whole minutes (hours times 60 plus minutes) and seconds, so an elapsed 1:15:05
            // reads 75:05. Whole days are not counted.
            this.totalTime.Text = ((((DateTime.Now.Subtract(this.beginingTime)).Hours * 60) + (DateTime.Now.Subtract(this.beginingTime)).Minutes).ToString("d2") + ":") + (DateTime.Now.Subtract(this.beginingTime)).Seconds.ToString("d2");
            // The mm\:ss format shows only the minutes and seconds parts of the span, so a task
            // running 1:02:03 reads 02:03.
            this.currentTaskTime.Text = (DateTime.Now.Subtract(this.currentTaskStartTime)).ToString(@"mm\:ss");
        }
        private void trayIconThread()
        {
            while (true)
            {
                // Blocks here while Stop has reset the event, and resumes when Start sets it
                // again.
                this.trayRunning.WaitOne();
                // Refreshes the tray tooltip once a second while running, reading the text boxes
                // on the UI thread. NotifyIcon.Text rejects text over 63 characters, so this
                // string must stay short.
                this.Invoke(new Action(() => this.SetTrayIconText("TaskCounter -- Running\nTasks done: " + this.numberOfTasks.Text + "\nCurrent: " + this.currentTaskTime.Text)));
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Marshals the tooltip update onto the UI thread. Invoke blocks the tray thread until it
        /// runs. An update that Stop overtook is dropped, so the tooltip keeps "Stopped".
        /// </summary>
        private void SetTrayIconText(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.SetTrayIconText), new object[] { value });
            }
            else if (this.isEnabled)
            {
                this.trayIcon1.Text = value;
            }
        }

        private void startStop_Click(object sender, EventArgs e)
        {
            if (!this.isEnabled)
            {
                // Set before opening the file. The catch below puts it back so a failed Start
                // leaves the form stopped.
                this.isEnabled = !this.isEnabled;
                try
                {
                    if (File.Exists("Work.txt"))
                    {
                        // The existing file is appended to, so Work.txt collects sessions across
                        // runs.
                        this.output = File.AppendText("Work.txt");
                    }
                    else
                    {
                        this.output = new StreamWriter("Work.txt");
                    }
                }
                catch
                {
                    this.isEnabled = false;
                    MessageBox.Show("The file is already being used by another program.\nPlease make sure no other program is using the file first.", "Cannot Open File", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this.numberOfTasks.Show();
                this.avgTaskTime.Show();
                this.currentTaskTime.Show();
                this.startTime.Show();
                this.endTime.Show();
                this.label1.Show();
                this.label2.Show();
                this.label3.Show();
                this.label4.Show();
                this.label5.Show();
                this.label6.Show();
                this.label7.Show();
                this.lastTaskTime.Show();
                this.numberOfTasks.Show();
                this.taskDone.Show();
                this.totalTime.Show();
                this.comboBox1.Hide();
                this.label8.Hide();
                this.toolStripMenuItem4.Visible = false;
                this.status.Text = "Running";
                this.status.ForeColor = Color.Green;
                this.startStop.Text = "Stop";
                this.beginingTime = DateTime.Now;
                // The first task is timed from the same instant as the session.
                this.currentTaskStartTime = this.beginingTime.AddMilliseconds(0.0);
                this.startTime.Text = this.beginingTime.ToString("HH:mm:ss");
                // Both boxes read 00:00 until the first Tick, one second after the timer starts.
                this.totalTime.Text = this.resetTime.ToString(@"mm\:ss");
                this.currentTaskTime.Text = this.resetTime.ToString(@"mm\:ss");
                this.secondTick.Start();
                // A Thread can be started only once. Later sessions resume the thread that Stop
                // paused, and clear the previous session's results, which stay visible while
                // stopped.
                if (this.firstTime)
                {
                    this.firstTime = false;
                    this.trayThread.Start();
                }
                else
                {
                    this.trayRunning.Set();
                    this.numberOfTasks.Text = "";
                    this.avgTaskTime.Text = "";
                    this.endTime.Text = "";
                    this.lastTaskTime.Text = "";
                }                
            }
            else
            {
                // Stopping hides only the per-task controls. Start, end and total times, the count
                // and the average stay visible as the session's results.
                this.isEnabled = !this.isEnabled;
                this.currentTaskTime.Hide();
                this.lastTaskTime.Hide();
                this.label2.Hide();
                this.label7.Hide();
                this.taskDone.Hide();
                this.comboBox1.Show();
                this.label8.Show();
                this.toolStripMenuItem4.Visible = true;
                // The tooltip is set directly. SetTrayIconText drops any tray-thread update still
                // in flight because isEnabled is now false.
                this.trayIcon1.Text = "TaskCounter -- Stopped";
                this.status.Text = "Stopped";
                this.status.ForeColor = Color.Red;
                this.startStop.Text = "Start";
                this.endingTime = DateTime.Now;
                this.endTime.Text = this.endingTime.ToString("HH:mm:ss");
                // The tray thread pauses at its next WaitOne, and the timer stops, freezing
                // totalTime at its last tick.
                this.trayRunning.Reset();
                this.secondTick.Stop();
                // An empty count means no task was completed this session, because Start clears
                // the box on later sessions and it starts out empty. In that case no line is
                // written.
                if (this.numberOfTasks.Text != "")
                {
                    // "/" in the format is replaced by the current culture's date separator. The
                    // date is taken at stop time.
                    this.output.Write(DateTime.Today.ToString("dd/MM/yyyy") + " --");
                    // Removing from the last colon strips the seconds, so "09:15:30" becomes
                    // "09:15". An example line: "<date> -- started 09:15 4 URL ended 10:02 (Total
                    // time of 47:12)".
                    this.output.Write(" started " + this.startTime.Text.Remove(this.startTime.Text.LastIndexOf(":")) + " " + this.numberOfTasks.Text + " " + this.comboBox1.Text + " ended " + this.endTime.Text.Remove(this.endTime.Text.LastIndexOf(":")));
                    this.output.Write(" (Total time of " + this.totalTime.Text + ")");
                    this.output.WriteLine();
                }
                // Closed on every Stop, even when nothing was written. The next Start reopens the
                // file.
                this.output.Close();
                this.totalTasks = 0;               
            }
        }

        private void taskDone_Click(object sender, EventArgs e)
        {
            // Ignored unless a session is running, which also covers calls routed from the tray
            // icon.
            if (this.isEnabled)
            {
                // The last task time must be taken before currentTaskStartTime is reset to now.
                this.lastTaskTime.Text = DateTime.Now.Subtract(this.currentTaskStartTime).ToString(@"mm\:ss");
                this.currentTaskStartTime = DateTime.Now;
                // Restarting the timer puts the next Tick a full second after the reset, so the
                // current-task box counts up from 00:00 in step.
                this.secondTick.Stop();
                this.currentTaskTime.Text = this.resetTime.ToString(@"mm\:ss");
                this.secondTick.Start();
                this.totalTasks++;
                this.numberOfTasks.Text = this.totalTasks.ToString();
                try
                {
                    // Average minutes per task, measured from session start to this completion.
                    // For example, 10 minutes over 3 tasks gives "3.3333…", cut to six characters
                    // as "3.3333".
                    this.avgTaskTime.Text = ((this.currentTaskStartTime.Subtract(this.beginingTime).TotalMinutes) / this.totalTasks).ToString().Remove(6);
                }
                catch
                {
                    // Remove(6) throws when the number text is shorter than six characters, for
                    // example "2" for 2 minutes over 1 task. The full text is then shown instead.
                    this.avgTaskTime.Text = ((this.currentTaskStartTime.Subtract(this.beginingTime).TotalMinutes) / this.totalTasks).ToString();
                }
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the form above other windows while checked. The constructor checks it by
            // default.
            this.TopMost = this.checkBox1.Checked;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running session still has Work.txt open and its summary unwritten, so closing asks
            // for confirmation first.
            if (this.isEnabled)
            {
                DialogResult result = MessageBox.Show("This session will be terminated without saving to the text file.\nSaving to the text file requires disabling the program before closing it.\nAre you sure you want to exit?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    // The tray thread is a foreground thread in an endless loop, so it has to be
                    // ended for the process to exit.
                    this.trayThread.Abort();
                    this.output.Close();
                    // The session's summary is not written. Only a blank line is appended after
                    // the file is reopened.
                    this.output = File.AppendText("Work.txt");
                    this.output.WriteLine();
                    this.output.Close();                            
                }
                else
                {
                    // Choosing No keeps the form open and the session running.
                    e.Cancel = true;
                }
            }
            else if (!this.firstTime)
            {
                // Stop leaves the tray thread waiting, and Abort ends the wait. firstTime being
                // false means the thread was started and Work.txt was opened at least once.
                this.trayThread.Abort();
                // After a stopped session, the file is already closed, so it is reopened just to
                // append a blank line.
                this.output = File.AppendText("Work.txt");
                this.output.WriteLine();
                this.output.Close();
            }
        }
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window to the tray. The Restore menu item brings it back, and
            // the icon leaves the tray on the first resize or activation that reads Normal: until
            // the window manager has restored it, the window still reads Minimized.
            if (this.WindowState != FormWindowState.Normal && !this.trayIcon1.Visible)
            {
                this.Hide();
                this.trayIcon1.Visible = true;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                this.trayIcon1.Visible = false;
            }
        }
        private void trayIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks while running count as a task. The right click opens the context
            // menu, which is attached to the icon.
            if ((e.Button == MouseButtons.Left) && this.isEnabled)
            {
                this.taskDone_Click(sender, e);
                // The sound confirms the count, since the window is hidden while the icon is in
                // the tray.
                this.sound.Play();
            }
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Show must come before restoring the state, because Form1_Resize hid the window when
            // it was minimized. The later Normal resize or activation removes the icon.
            this.Show();
            this.WindowState = FormWindowState.Normal;
        }
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Same toggle as the form's button, so a session can be started or stopped from the
            // tray.
            this.startStop_Click(sender, e);
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Goes through Form1_FormClosing, so the running-session warning and the Work.txt
            // handling still apply.
            base.Close();
        }

        /// <summary>
        /// Each task-type menu item only sets the combo box text. The resulting
        /// SelectedIndexChanged updates the check marks, and the text is what Stop writes to the
        /// file.
        /// </summary>
        private void uRLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "URL";
        }

        private void rRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "RR";
        }

        private void eXPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "EXP";
        }

        private void sxSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "SxS";
        }

        private void iRRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "IRR";
        }

        private void tTRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "TTR";
        }

        private void dBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.comboBox1.Text = "DB";
        }

        /// <summary>
        /// Leaves exactly one menu item checked. The final else covers "DB" and any text not
        /// matched above.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox1.Text == "URL")
            {
                this.uRLToolStripMenuItem.Checked = true;
                this.rRToolStripMenuItem.Checked = false;
                this.eXPToolStripMenuItem.Checked = false;
                this.sxSToolStripMenuItem.Checked = false;
                this.iRRToolStripMenuItem.Checked = false;
                this.tTRToolStripMenuItem.Checked = false;
                this.dBToolStripMenuItem.Checked = false;
            }
            else if (this.comboBox1.Text == "RR")
            {
                this.uRLToolStripMenuItem.Checked = false;
                this.rRToolStripMenuItem.Checked = true;
                this.eXPToolStripMenuItem.Checked = false;
                this.sxSToolStripMenuItem.Checked = false;
                this.iRRToolStripMenuItem.Checked = false;
                this.tTRToolStripMenuItem.Checked = false;
                this.dBToolStripMenuItem.Checked = false;
            }
            else if (this.comboBox1.Text == "EXP")
            {
                this.uRLToolStripMenuItem.Checked = false;
                this.rRToolStripMenuItem.Checked = false;
                this.eXPToolStripMenuItem.Checked = true;
                this.sxSToolStripMenuItem.Checked = false;
                this.iRRToolStripMenuItem.Checked = false;
                this.tTRToolStripMenuItem.Checked = false;
                this.dBToolStripMenuItem.Checked = false;
            }
            else if (this.comboBox1.Text == "SxS")
            {
                this.uRLToolStripMenuItem.Checked = false;
                this.rRToolStripMenuItem.Checked = false;
                this.eXPToolStripMenuItem.Checked = false;
                this.sxSToolStripMenuItem.Checked = true;
                this.iRRToolStripMenuItem.Checked = false;
                this.tTRToolStripMenuItem.Checked = false;
                this.dBToolStripMenuItem.Checked = false;
            }
            else if (this.comboBox1.Text == "IRR")
            {
                this.uRLToolStripMenuItem.Checked = false;
                this.rRToolStripMenuItem.Checked = false;
                this.eXPToolStripMenuItem.Checked = false;
                this.sxSToolStripMenuItem.Checked = false;
                this.iRRToolStripMenuItem.Checked = true;
                this.tTRToolStripMenuItem.Checked = false;
                this.dBToolStripMenuItem.Checked = false;
            }
            else if (this.comboBox1.Text == "TTR")
            {
                this.uRLToolStripMenuItem.Checked = false;
                this.rRToolStripMenuItem.Checked = false;
                this.eXPToolStripMenuItem.Checked = false;
                this.sxSToolStripMenuItem.Checked = false;
                this.iRRToolStripMenuItem.Checked = false;
                this.tTRToolStripMenuItem.Checked = true;
                this.dBToolStripMenuItem.Checked = false;
            }
            else
            {
                this.uRLToolStripMenuItem.Checked = false;
                this.rRToolStripMenuItem.Checked = false;
                this.eXPToolStripMenuItem.Checked = false;
                this.sxSToolStripMenuItem.Checked = false;
                this.iRRToolStripMenuItem.Checked = false;
                this.tTRToolStripMenuItem.Checked = false;
                this.dBToolStripMenuItem.Checked = true;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox2.Checked)
            {
                // Half opacity lets windows behind the always-on-top form show through.
                this.Opacity = 0.5;
            }
            else
            {
                this.Opacity = 1.0;
            }
        }
        /// <summary>
        /// The context menu and the tray icon were created with components as their container, so
        /// disposing it removes them along with the icon in the tray.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control at fixed pixel positions, fills the task-type list,
        /// and loads the icons and the picture from the form's resources. The tray icon starts
        /// visible with a "Stopped" tooltip. Both Resize and Activated are routed to Form1_Resize.
        /// The constructor depends on this running before it adjusts controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form1));
            this.label8 = new Label();
            this.comboBox1 = new ComboBox();
            this.label7 = new Label();
            this.currentTaskTime = new TextBox();
            this.checkBox1 = new CheckBox();
            this.status = new Label();
            this.endTime = new TextBox();
            this.startTime = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.numberOfTasks = new TextBox();
            this.avgTaskTime = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.taskDone = new Button();
            this.totalTime = new TextBox();
            this.lastTaskTime = new TextBox();
            this.label2 = new Label();
            this.startStop = new Button();
            this.label1 = new Label();
            this.checkBox2 = new CheckBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.uRLToolStripMenuItem = new ToolStripMenuItem();
            this.rRToolStripMenuItem = new ToolStripMenuItem();
            this.eXPToolStripMenuItem = new ToolStripMenuItem();
            this.sxSToolStripMenuItem = new ToolStripMenuItem();
            this.iRRToolStripMenuItem = new ToolStripMenuItem();
            this.tTRToolStripMenuItem = new ToolStripMenuItem();
            this.dBToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.trayIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.pictureBox1 = new PictureBox();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x2e, 0x5f);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x56, 13);
            this.label8.TabIndex = 0x2a;
            this.label8.Text = "Select task type:";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "URL", "RR", "EXP", "SxS", "IRR", "TTR", "DB" });
            this.comboBox1.Location = new Point(0x8a, 0x5c);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x90, 0x15);
            this.comboBox1.TabIndex = 0x29;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x19, 0x60);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x2c, 13);
            this.label7.TabIndex = 0x28;
            this.label7.Text = "Current:";
            this.currentTaskTime.BackColor = SystemColors.Highlight;
            this.currentTaskTime.Location = new Point(0x4b, 0x5d);
            this.currentTaskTime.Name = "currentTaskTime";
            this.currentTaskTime.ReadOnly = true;
            this.currentTaskTime.Size = new Size(0x39, 20);
            this.currentTaskTime.TabIndex = 0x27;
            this.currentTaskTime.TextAlign = HorizontalAlignment.Center;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new Point(0x87, 0x7b);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(0x3a, 0x11);
            this.checkBox1.TabIndex = 0x26;
            this.checkBox1.Text = "On top";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.status.AutoSize = true;
            this.status.ForeColor = Color.Red;
            this.status.Location = new Point(0xeb, 0x16);
            this.status.Name = "status";
            this.status.Size = new Size(0x2f, 13);
            this.status.TabIndex = 0x25;
            this.status.Text = "Stopped";
            this.endTime.BackColor = SystemColors.Highlight;
            this.endTime.Location = new Point(0xf6, 0x29);
            this.endTime.Name = "endTime";
            this.endTime.ReadOnly = true;
            this.endTime.Size = new Size(0x39, 20);
            this.endTime.TabIndex = 0x23;
            this.endTime.TextAlign = HorizontalAlignment.Center;
            this.startTime.BackColor = SystemColors.Highlight;
            this.startTime.Location = new Point(0x4b, 0x29);
            this.startTime.Name = "startTime";
            this.startTime.ReadOnly = true;
            this.startTime.Size = new Size(0x38, 20);
            this.startTime.TabIndex = 0x22;
            this.startTime.TextAlign = HorizontalAlignment.Center;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0xbd, 0x2c);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x33, 13);
            this.label6.TabIndex = 0x21;
            this.label6.Text = "End time:";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(15, 0x2c);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x36, 13);
            this.label5.TabIndex = 0x20;
            this.label5.Text = "Start time:";
            this.numberOfTasks.BackColor = SystemColors.Highlight;
            this.numberOfTasks.Location = new Point(0xf6, 0x43);
            this.numberOfTasks.Name = "numberOfTasks";
            this.numberOfTasks.ReadOnly = true;
            this.numberOfTasks.Size = new Size(0x38, 20);
            this.numberOfTasks.TabIndex = 0x1f;
            this.numberOfTasks.TextAlign = HorizontalAlignment.Center;
            this.avgTaskTime.BackColor = SystemColors.Highlight;
            this.avgTaskTime.Location = new Point(0xf6, 0x79);
            this.avgTaskTime.Name = "avgTaskTime";
            this.avgTaskTime.ReadOnly = true;
            this.avgTaskTime.Size = new Size(0x39, 20);
            this.avgTaskTime.TabIndex = 30;
            this.avgTaskTime.TextAlign = HorizontalAlignment.Center;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(190, 124);
            this.label3.Name = "label3";
            this.label3.Size = new Size(50, 13);
            this.label3.TabIndex = 0x1d;
            this.label3.Text = "Average:";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xae, 70);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x42, 13);
            this.label4.TabIndex = 0x1c;
            this.label4.Text = "Tasks done:";
            this.taskDone.Location = new Point(12, 119);
            this.taskDone.Name = "taskDone";
            this.taskDone.Size = new Size(0x75, 0x17);
            this.taskDone.TabIndex = 0x1b;
            this.taskDone.Text = "Task done";
            this.taskDone.UseVisualStyleBackColor = true;
            this.taskDone.Click += new EventHandler(this.taskDone_Click);
            this.totalTime.BackColor = SystemColors.Highlight;
            this.totalTime.Location = new Point(0x4b, 0x43);
            this.totalTime.Name = "totalTime";
            this.totalTime.ReadOnly = true;
            this.totalTime.Size = new Size(0x38, 20);
            this.totalTime.TabIndex = 0x1a;
            this.totalTime.TextAlign = HorizontalAlignment.Center;
            this.lastTaskTime.BackColor = SystemColors.Highlight;
            this.lastTaskTime.Location = new Point(0xf6, 0x5d);
            this.lastTaskTime.Name = "lastTaskTime";
            this.lastTaskTime.ReadOnly = true;
            this.lastTaskTime.Size = new Size(0x39, 20);
            this.lastTaskTime.TabIndex = 0x19;
            this.lastTaskTime.TextAlign = HorizontalAlignment.Center;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xa5, 0x60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4b, 13);
            this.label2.TabIndex = 0x18;
            this.label2.Text = "Last task time:";
            this.startStop.Location = new Point(12, 12);
            this.startStop.Name = "startStop";
            this.startStop.Size = new Size(0x75, 0x17);
            this.startStop.TabIndex = 0x17;
            this.startStop.Text = "Start";
            this.startStop.UseVisualStyleBackColor = true;
            this.startStop.Click += new EventHandler(this.startStop_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 70);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x38, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Total time:";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(0x87, 24);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x53, 0x11);
            this.checkBox2.TabIndex = 0x2b;
            this.checkBox2.Text = "Transparent";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem2, this.toolStripSeparator2, this.toolStripMenuItem3, this.toolStripMenuItem4, this.toolStripSeparator1, this.toolStripMenuItem1 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0xa2, 0x68);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(0xa1, 0x16);
            this.toolStripMenuItem2.Text = "Restore";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x9e, 6);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(0xa1, 0x16);
            this.toolStripMenuItem3.Text = "Start / Stop";
            this.toolStripMenuItem3.Click += new EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripMenuItem4.DropDownItems.AddRange(new ToolStripItem[] { this.uRLToolStripMenuItem, this.rRToolStripMenuItem, this.eXPToolStripMenuItem, this.sxSToolStripMenuItem, this.iRRToolStripMenuItem, this.tTRToolStripMenuItem, this.dBToolStripMenuItem });
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new Size(0xa1, 0x16);
            this.toolStripMenuItem4.Text = "Select Task Type";
            this.uRLToolStripMenuItem.Name = "uRLToolStripMenuItem";
            this.uRLToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.uRLToolStripMenuItem.Text = "URL";
            this.uRLToolStripMenuItem.Click += new EventHandler(this.uRLToolStripMenuItem_Click);
            this.rRToolStripMenuItem.Name = "rRToolStripMenuItem";
            this.rRToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.rRToolStripMenuItem.Text = "RR";
            this.rRToolStripMenuItem.Click += new EventHandler(this.rRToolStripMenuItem_Click);
            this.eXPToolStripMenuItem.Name = "eXPToolStripMenuItem";
            this.eXPToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.eXPToolStripMenuItem.Text = "EXP";
            this.eXPToolStripMenuItem.Click += new EventHandler(this.eXPToolStripMenuItem_Click);
            this.sxSToolStripMenuItem.Name = "sxSToolStripMenuItem";
            this.sxSToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.sxSToolStripMenuItem.Text = "SxS";
            this.sxSToolStripMenuItem.Click += new EventHandler(this.sxSToolStripMenuItem_Click);
            this.iRRToolStripMenuItem.Name = "iRRToolStripMenuItem";
            this.iRRToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.iRRToolStripMenuItem.Text = "IRR";
            this.iRRToolStripMenuItem.Click += new EventHandler(this.iRRToolStripMenuItem_Click);
            this.tTRToolStripMenuItem.Name = "tTRToolStripMenuItem";
            this.tTRToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.tTRToolStripMenuItem.Text = "TTR";
            this.tTRToolStripMenuItem.Click += new EventHandler(this.tTRToolStripMenuItem_Click);
            this.dBToolStripMenuItem.Name = "dBToolStripMenuItem";
            this.dBToolStripMenuItem.Size = new Size(0x5f, 0x16);
            this.dBToolStripMenuItem.Text = "DB";
            this.dBToolStripMenuItem.Click += new EventHandler(this.dBToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0x9e, 6);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(0xa1, 0x16);
            this.toolStripMenuItem1.Text = "Exit";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            this.trayIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.trayIcon1.Icon = (Icon)manager.GetObject("trayIcon1.Icon");
            this.trayIcon1.Text = "TaskCounter -- Stopped";
            this.trayIcon1.Visible = true;
            this.trayIcon1.MouseClick += new MouseEventHandler(this.trayIcon1_MouseClick);
            this.pictureBox1.Image = (Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(0xa8, -15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x9b, 0x2f);
            this.pictureBox1.TabIndex = 0x24;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            base.ClientSize = new Size(320, 0x98);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.comboBox1);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.currentTaskTime);
            base.Controls.Add(this.checkBox1);
            base.Controls.Add(this.status);
            base.Controls.Add(this.endTime);
            base.Controls.Add(this.startTime);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.numberOfTasks);
            base.Controls.Add(this.avgTaskTime);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.taskDone);
            base.Controls.Add(this.totalTime);
            base.Controls.Add(this.lastTaskTime);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.startStop);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.checkBox2);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "Form1";
            this.Text = "Task Counter";
            base.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            base.Resize += new EventHandler(this.Form1_Resize);
            base.Activated += new EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
