/*
 * Runs a full-screen launcher that checks for a software upgrade cab, offers to install it, and
 * then starts the installed program. The constructor picks one of two worker chains. When neither
 * the cab nor the program exists locally, an external worker first copies the newest cab from a
 * USB drive and then starts the internal worker; otherwise the internal worker starts at once. The
 * internal worker reads version strings from both files, asks the user through an in-form panel,
 * and backs up, installs and, if needed, rolls back; its completion handler then calls StartSW. A
 * separate thread animates the progress bar while progressEnabled is set, until closing the form
 * aborts it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Linq;
using System.Threading;

namespace Braneza.Starter
{
	/// <summary>
	/// Worker code here blocks on user answers by polling shared fields, so the UI thread must stay
	/// free while a worker runs.
	/// </summary>
	public class Starter : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private IContainer components = null;
        /// <summary>
        /// Fixed location of the upgrade cab: the internal worker installs from here and CopySetup
        /// writes the USB copy to the same place.
        /// </summary>
        public static string SetupPath = "\\FlashDisk\\Application Data\\Braneza\\Braneza.cab";
        /// <summary>
        /// The installed program; its last 2000 bytes are searched for the current version, and
        /// StartSW launches it.
        /// </summary>
        public static string TheSWPath = @"FlashDisk\Program Files\Zenrilin\Braneza.exe";
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.TextBox textBox;
        private System.Windows.Forms.LinkLabel labelClose;
        private System.Windows.Forms.Label labelQuestion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel labelNotYet;
        private System.Windows.Forms.LinkLabel labelYes;
        private LabelWithImage LabelSetupVersion;
        private LabelWithImage LabelCurrentVersion;
        private System.Windows.Forms.LinkLabel labelNo;
        private System.Threading.Thread timerThread;
        /// <summary>
        /// Set by the link click handlers on the UI thread and polled by AskQuestion on a worker
        /// thread; NotAnswered means the question is still open.
        /// </summary>
        private QuestionStates questionState = QuestionStates.NotAnswered;
        private enum QuestionStates { NotAnswered = 0, Yes = 1, No = 2, NotYet = 3 };
        private Bitmap background;

        /// <summary>
        /// Added to the bar value on each tick: 1 counts up, and -1 counts down during rollback.
        /// </summary>
        private int progressStep = 1;
        /// <summary>
        /// Read by timerThreadProc every 200 ms to decide whether to tick.
        /// </summary>
        private bool progressEnabled = false;

		public Starter()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The workers started below Invoke onto this form, which needs its window.
            this.CreateHandle();
            // The Closing handler aborts timerThread, whose loop never ends on its own.
            this.Closing += new CancelEventHandler(Starter_Closing);
            background = Braneza.Starter.Properties.Resources.ResourceManager.GetObject("Background.png") as Bitmap;
            LabelCurrentVersion.Image = Braneza.Starter.Properties.Resources.ResourceManager.GetObject("BackgroundCV.png") as Bitmap;
            LabelSetupVersion.Image = Braneza.Starter.Properties.Resources.ResourceManager.GetObject("BackgroundSV.png") as Bitmap;
            // Matches the 800 by 1280 bitmap built in OnPaintBackground.
            this.Size = new System.Drawing.Size(800, 1280);

            // Created here but started either directly or by the external worker's completion
            // handler, which receives it as its argument.
            BackgroundWorker bw = new BackgroundWorker();
			bw.DoWork += new DoWorkEventHandler(bwSearchSetupOnInternal_DoWork);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandlerCE(bwSearchSetupOnInternal_RunWorkerCompleted);
            
            timerThread = new System.Threading.Thread(timerThreadProc);
            timerThread.Start();
            //Setup fájl meglétének vizsgálata
			FileInfo fSetup = new FileInfo(SetupPath);
			FileInfo fTheSW = new FileInfo(TheSWPath);
			// The USB path runs only when both the cab and the program are missing, so an
			// installed program without a cab goes straight to the internal worker and StartSW.
			if (!fSetup.Exists && !fTheSW.Exists)
			{
                // Waits for the USB drive to appear: i runs from 0 to 5 with one-second sleeps, so
                // at most six seconds pass before the external search runs anyway.
                for (int i = 0; ; i++)
                {
                    if (!Directory.Exists("\\USB HD") && i <= 5)
                        Thread.Sleep(1000);
                    else
                        break;
                }
				BackgroundWorker bwOnExternal = new BackgroundWorker();
				bwOnExternal.DoWork += new DoWorkEventHandler(bwSearchSetupOnExternal_DoWork);
				bwOnExternal.RunWorkerCompleted += new RunWorkerCompletedEventHandlerCE(bwSearchSetupOnExternal_RunWorkerCompleted);
				// Passes the internal worker along so the completion handler can start it after
				// the copy.
				bwOnExternal.RunWorkerAsync(bw);
			}
			else
			{
				bw.RunWorkerAsync();
			}
		}
		private void bwSearchSetupOnExternal_DoWork(object sender, DoWorkEventArgs ea)
		{
			FileInfo csetup = null;
			// Result is set before any work, so every early return below still hands the internal
			// worker to the completion handler.
			ea.Result = ea.Argument;
			try
			{
				WriteLog(this, "Searching for Setup file on Flash Drive.");
				// Throws when the USB folder or a matching cab is missing; each exception type
				// gets its own log line and ends the work without copying.
				csetup = CheckSetupOnDrive();
				WriteLog(this, "Setup file is found.");
			}
			catch (System.IO.DirectoryNotFoundException)
			{
				WriteLog(this, "Setup file directory is not found. Please Contact Service!");
				return;
			}
			catch (System.IO.FileNotFoundException)
			{
				WriteLog(this, "Setup file is not found. Please Contact Service!");
				return;
			}
			catch (Exception)
			{
				WriteLog(this, "Proper Setup file is not found. Please Contact Service!");
				return;
			}

			if (csetup == null)
			{
                WriteLog(this, "An error occured while searching for Setup file. Please Contact Service!");
				return;
			}
			try
			{
				WriteLog(this, "Copying Setup file.");
				EnableProgress(true);
				// Overwrites any cab already at SetupPath, which is where the internal worker
				// looks next.
				CopySetup(csetup);
				WriteLog(this, "Copying ready.");
                EnableProgress(false);
			}
			catch (Exception)
			{
                WriteLog(this, "An error occured during copy process of Setup file. Please Contact Service!");
			}
		}

		private void bwSearchSetupOnExternal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgsCE e)
		{
			// Starts the internal worker whether or not the copy worked, so StartSW is still
			// reached.
			if (e.Result is BackgroundWorker) (e.Result as BackgroundWorker).RunWorkerAsync();
		}

		private void bwSearchSetupOnInternal_DoWork(object sender, DoWorkEventArgs ea)
		{
			FileInfo fSetup = new FileInfo(SetupPath);
			FileInfo fTheSW = new FileInfo(TheSWPath);
			if (fSetup.Exists)
			{
                // Matches versions such as 1.2.345.6789 followed by up to ten extra characters;
                // only the first match is shown.
                Regex rx = new Regex(@"[0-9]\.[0-9]\.[0-9]{1,4}\.[0-9]{1,4}[A-z0-9]{0,10}");
				byte[] buffer;
                int p2Length;

				// Without the program, only the setup version is shown, and the backup step below
				// is skipped.
				if (fTheSW.Exists)
				using (FileStream f1 = File.OpenRead(fTheSW.FullName))
				{
					buffer = new byte[f1.Length];
					f1.Read(buffer, 0, (int)f1.Length);

                    p2Length = 2000;

                    // Decodes the last 2000 bytes as UTF-16. If the version text starts at an odd
                    // byte offset, the pairs are misaligned and nothing matches, so the retry
                    // shifts the window back by one byte and uses 1998 bytes, keeping the length
                    // even.
                    MatchCollection matchings = rx.Matches(Encoding.Unicode.GetString(buffer, buffer.Length - p2Length, p2Length));
                    if (matchings != null && matchings.Count == 0)
                    {
                        matchings = rx.Matches(Encoding.Unicode.GetString(buffer, buffer.Length - p2Length+1, p2Length - 2));
                    }
                    if (matchings != null && matchings.Count > 0)
                    {
                        this.SetText(this.LabelCurrentVersion, matchings[0].Value);
                        this.SetVisibility(this.LabelCurrentVersion, true);
                    }
                }
				using (FileStream f2 = File.OpenRead(fSetup.FullName))
				{
                    // The cab is searched only in its first 1000 bytes, or fewer if the file is
                    // smaller, decoded as ASCII.
                    buffer = new byte[Math.Min(1000, (int)f2.Length)];
					f2.Read(buffer, 0, Math.Min(1000, (int)f2.Length));

                    MatchCollection matchings = rx.Matches(Encoding.ASCII.GetString(buffer, 0, buffer.Length));

                    if (matchings != null && matchings.Count > 0)
                    {
                        this.SetText(this.LabelSetupVersion, matchings[0].Value);
                        this.SetVisibility(this.LabelSetupVersion, true);
                    }
				}
				// Blocks this worker until a link on the panel is clicked.
				QuestionStates yn = AskQuestion("There is an available Software Upgrade prepared on disk. Would you like to install it?", MessageBoxButtons.YesNo);
                switch (yn)
				{
					case QuestionStates.Yes:
						WriteLog(this, "Install of Setup file has been accepted.");
						try
						{
							WriteLog(this, "Creating backup.");
							EnableProgress(true);
							bool backupOk = true;
							// A missing program counts as a successful backup, since there is
							// nothing to save.
							if (fTheSW.Exists) backupOk = CreateBackup();
							EnableProgress(false);

							if (backupOk)
							{
								WriteLog(this, "Backup created.");

								WriteLog(this, "Starting upgrade process.");
								EnableProgress(true);
								// Runs the installer on the quoted cab path and waits up to 120000
								// ms, which is two minutes.
								Process p = Process.Start("\\Windows\\wceload.exe", $@"/noaskdest /noui ""{fSetup.FullName}""");
                                p.WaitForExit(120000);
                                
                                // A timeout and a nonzero exit code are handled alike: a
                                // still-running installer is killed and the backup is restored.
                                if (!p.HasExited || p.ExitCode != 0)
                                {
                                    if (!p.HasExited)
                                    {
                                        p.Kill();
                                    }
                                    EnableProgress(false);
                                    WriteLog(this, $"Upgrade process can not be finished. { (p.HasExited ? "Exit code: " + p.ExitCode.ToString() : "Unknown state. " ) }Please Contact Service!");
                                    AskQuestion($"Upgrade process can not be finished. { (p.HasExited ? "Exit code: " + p.ExitCode.ToString() : "Unknown state.") }Please Contact Service!\r\n\r\nPrevious version Software will be rollbacked.", MessageBoxButtons.OK);
                                    // A step of -1 makes EnableProgress skip its reset, so the bar
                                    // runs backwards during rollback; the step is set back to 1
                                    // afterwards.
                                    this.progressStep = -1;
                                    EnableProgress(true);
                                    if (Rollback())
                                        WriteLog(this, "Rollback has been succeeded.");
                                    else
                                    {
                                        WriteLog(this, "Rollback has not been succeeded.");
                                        AskQuestion("Rollback process can not be finished. Software will probably not start. Please Contact Service!", MessageBoxButtons.OK);
                                    }
                                    EnableProgress(false);
                                    this.progressStep = 1;
                                }
                                else
                                {
                                    WriteLog(this, "Upgrade thread has been finished.");

                                    WriteLog(this, "Deleting backup.");
                                    // Its result is not checked, so a leftover backup folder does
                                    // not change the outcome.
                                    DeleteBackup();
                                    WriteLog(this, "Upgrade process has been succeeded.");
                                }
							}
                            else
                            {
                                WriteLog(this, "Backup can not be created. Please Contact Service!");
                                AskQuestion("Backup can not be created. Previous version Software will be started. Please Contact Service!", MessageBoxButtons.OK);
                            }
				}
				catch (Exception ex)
				{
					// Exceptions from starting the installer or from the steps above end here, and
					// the finally block turns the bar off.
					WriteLog(this, "An error occured during Software Upgrade. Please Contact Service!\t" + DateTime.Now.ToString() + "\r\n" + ex.Message);
				}
				finally
				{
					EnableProgress(false);
				}

                        break;
                    case QuestionStates.NotYet:
                        // The cab stays in place, so the question is asked again the next time the
                        // internal worker finds it.
                        WriteLog(this, "Install of Setup file has been discarded.");
                        break;
                    case QuestionStates.No:
                        // Clearing the attributes first lets Delete remove a read-only cab.
                        fSetup.Attributes = FileAttributes.Normal;
                        fSetup.Delete();
                        WriteLog(this, "Install of Setup file has been cancelled.");
                        break;
                    default:
                        break;
                }
            }
        }

        private void bwSearchSetupOnInternal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgsCE e)
        {
            // Runs after the internal worker, whatever the user answered.
            this.StartSW();
        }

		public void StartSW()
		{
			FileInfo fTheSW = new FileInfo(TheSWPath);
			if (fTheSW.Exists)
			{
				try
				{
					Process p = Process.Start(fTheSW.FullName,"");
					WriteLog(this, "Software start has been succeeded.");
					// Short pause before the launcher closes once the program has started.
					Thread.Sleep(500);
					this.UIThreadInvoke(() => this.Close());
					return;
				}
				catch (Exception)
				{
					WriteLog(this, "An Error occured during Software start. Please Contact Service!");
				}
			}
			else 
			{
				WriteLog(this, "Software cannot be found on drive. Please Contact Service!");
			}
			// Reached only when the program is missing or fails to start; the Close link then lets
			// the user leave.
			this.UIThreadInvoke(() => this.labelClose.Visible = true); 
		}
		private QuestionStates AskQuestion(string question, MessageBoxButtons mbb)
		{
			// Reset before the panel is shown so that an earlier answer is not returned again.
			this.questionState = QuestionStates.NotAnswered;
			Action act = () => 
			{ 
				this.labelQuestion.Text = question;
				// No and Not yet appear only for YesNo; for OK, the Yes link is relabelled Ok and
				// is the only choice.
				this.labelNotYet.Visible = this.labelNo.Visible = mbb == MessageBoxButtons.YesNo;
				this.labelYes.Text = mbb == MessageBoxButtons.OK ? "Ok" : "Yes";
				this.panel1.Visible = true; 
			};
			this.UIThreadInvoke(act);

			// Polls every 200 ms on the calling worker thread until a click handler changes the
			// state.
			while (this.questionState == QuestionStates.NotAnswered) { System.Threading.Thread.Sleep(200); Application.DoEvents(); }
			this.UIThreadInvoke(() => this.panel1.Visible = false);

			return this.questionState;
		}

		private void labelYes_Click(object sender, EventArgs e)
		{
			this.questionState = QuestionStates.Yes;
		}

		private void labelNo_Click(object sender, EventArgs e)
		{
			this.questionState = QuestionStates.No;
		}

		private void labelNotYet_Click(object sender, EventArgs e)
		{
			this.questionState = QuestionStates.NotYet;
		}

		private void EnableProgress(bool enabled)
		{
            // The bar is reset to 0 only when counting up; with a negative step it keeps its
            // value, so the countdown continues from there.
            if (this.progressStep > 0 && enabled)
                this.UIThreadInvoke(() => this.progressBar.Value = 0);
			this.progressEnabled = enabled;
		}

		private void timerThreadProc()
		{
			while (true)
			{
				// Each 200 ms, advances the bar on the UI thread only while progress is enabled.
				if (this.progressEnabled) this.UIThreadInvoke(timerProgress_Tick);
				System.Threading.Thread.Sleep(200); Application.DoEvents();
			}
		}

		private void timerProgress_Tick()
		{
            // Adding 100 before the modulo keeps the value in 0..99 in both directions: 99+1+100
            // gives 0, and 0-1+100 gives 99.
            progressBar.Value = (progressBar.Value + progressStep + 100) % 100;
		}

        private void Starter_Closing(object sender, CancelEventArgs e)
        {
            this.timerThread.Abort();
        }

        private void labelClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Engine methods
		/// <summary>
		/// Appends the message to the on-screen box when a form is given, then to the log file with
		/// a timestamp; if either step throws, the box shows that logging is unavailable instead.
		/// </summary>
		public static void WriteLog(Starter s, string msg)
		{
			try
			{
                if (s != null) s.UIThreadInvoke(() => s.textBox.Text += msg + "\r\n");
				using (StreamWriter sw = new StreamWriter(@"FlashDisk\Program Files\Braneza.Starter\Log.txt", true))
				{
					sw.WriteLine(DateTime.Now.ToString() + "\t" + msg);
				}
            }
			catch (Exception)
			{
                if (s != null) s.UIThreadInvoke(() => s.textBox.Text += "Logging is not avaliable.\r\n");
			}
		}
		/// <summary>
		/// Copies recursively, creating the target tree and overwriting files with the same name; a
		/// missing source does nothing, and files found only in the target are left in place.
		/// </summary>
		private void CopyDirectory(DirectoryInfo SourceDirectory, DirectoryInfo TargetDirectory)
		{
			if (!SourceDirectory.Exists) return;
			if (!TargetDirectory.Exists) TargetDirectory.Create();
			FileInfo[] ffs = SourceDirectory.GetFiles();
			for (int i = 0; i < ffs.Length; i++)
				File.Copy(ffs[i].FullName, TargetDirectory.FullName + @"\" + ffs[i].Name, true);
			DirectoryInfo[] dis = SourceDirectory.GetDirectories();
			for (int i = 0; i < dis.Length; i++)
				CopyDirectory(dis[i], new DirectoryInfo(TargetDirectory.FullName + @"\" + dis[i].Name));
		}
		/// <summary>
		/// Copies the program folder into the backup folder; returns false if the program folder is
		/// missing or any copy throws.
		/// </summary>
		private bool CreateBackup()
		{
			try
			{
				DirectoryInfo diSourceLocation = new DirectoryInfo(@"FlashDisk\Program Files\Zenrilin");
				if (diSourceLocation.Exists)
				{
					DirectoryInfo diTargetLocation = new DirectoryInfo(@"FlashDisk\TemporaryBackup");
					CopyDirectory(diSourceLocation, diTargetLocation);
					return true;
				}
			}
			catch (Exception)
			{
			}
			return false;
		}
        
        /// <summary>
        /// Copies the backup over the program folder, recreating the folder if needed; returns
        /// false if no backup exists or a copy fails.
        /// </summary>
        private bool Rollback()
        {
            try
            {
                DirectoryInfo diSourceLocation = new DirectoryInfo(@"FlashDisk\TemporaryBackup");
                if (diSourceLocation.Exists)
                {
                    DirectoryInfo diTargetLocation = new DirectoryInfo(@"FlashDisk\Program Files\Zenrilin");
                    if (!diTargetLocation.Exists) diTargetLocation.Create();
                    CopyDirectory(diSourceLocation, diTargetLocation);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Deletes the backup folder with everything in it; returns false if the folder is absent
        /// or the delete throws.
        /// </summary>
        private bool DeleteBackup()
        {
            try
            {
                DirectoryInfo diBackupLocation = new DirectoryInfo(@"FlashDisk\TemporaryBackup");
                if (diBackupLocation.Exists)
                {
                    diBackupLocation.Delete(true);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
                
		private FileInfo CheckSetupOnDrive()
		{
			DirectoryInfo dirPath = new DirectoryInfo(@"\USB HD\Braneza");
			if (!dirPath.Exists)
			{
				throw new DirectoryNotFoundException();
			}
			FileInfo[] ffSetups = dirPath.GetFiles("*.cab");
			FileInfo setup = null;
			// Keeps .cab files whose names split by dots into six parts with a fourth part made
			// only of digits, then takes the highest such number; for a.b.c.17.d.cab that number
			// is 17. An empty fourth part passes the digit test and makes int.Parse throw, which
			// the caller reports as no proper setup file.
			setup = (from f in ffSetups 
						   where f.Name.Split('.').Length == 6 && f.Name.Split('.')[3].ToCharArray().All((char c) => Char.IsDigit(c))
						   orderby int.Parse(f.Name.Split('.')[3]) descending
						   select f).FirstOrDefault();
			if (setup == null) throw new FileNotFoundException();
			return setup;
		}

		public void CopySetup(FileInfo theFile)
		{
			// This is the same location as SetupPath, so the internal worker finds the copy.
			string path = "\\FlashDisk\\Application Data\\Braneza";
			DirectoryInfo dirPath = new DirectoryInfo(path);
			if (!dirPath.Exists) dirPath.Create();
			string otherFilePath = path + "\\Braneza.cab";
			theFile.CopyTo(otherFilePath, true);

		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Drawing first to an offscreen bitmap cleared to black puts the background on screen
			// in one draw, with the image at its own size in the top-left corner.
			using (Bitmap bmp = new Bitmap(800, 1280))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.Black);
					g.DrawImage(this.background, new Rectangle(0, 0, this.background.Width, this.background.Height), new Rectangle(0, 0, this.background.Width, this.background.Height), GraphicsUnit.Pixel);
				}
				e.Graphics.DrawImage(bmp, 0, 0);
			}
		}
		private void SetText(LabelWithImage label, string text)
		{
			// Called from a worker thread, this queues itself to the UI thread with BeginInvoke
			// and returns without waiting.
			if (this.InvokeRequired) this.BeginInvoke(new Action(() => this.SetText(label, text)));
			else label.Text = text;
		}

		private void SetVisibility(Control control, bool visible)
		{
			if (this.InvokeRequired) this.BeginInvoke(new Action(() => this.SetVisibility(control, visible)));
			else control.Visible = visible;
		}
        #endregion

        #region Standard fragments
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.textBox = new System.Windows.Forms.TextBox();
            this.labelClose = new System.Windows.Forms.LinkLabel();
            this.labelQuestion = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelNotYet = new System.Windows.Forms.LinkLabel();
            this.labelYes = new System.Windows.Forms.LinkLabel();
            this.LabelCurrentVersion = new Braneza.Starter.LabelWithImage();
            this.LabelSetupVersion = new Braneza.Starter.LabelWithImage();
            this.labelNo = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(65, 1188);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(671, 20);
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.Black;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.Enabled = false;
            this.textBox.ForeColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(65, 882);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(671, 289);
            this.textBox.TabIndex = 1;
            // 
            // labelClose
            // 
            this.labelClose.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Underline);
            this.labelClose.ForeColor = System.Drawing.Color.White;
            this.labelClose.Location = new System.Drawing.Point(671, 28);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(72, 27);
            this.labelClose.TabIndex = 3;
            this.labelClose.Text = "Close";
            this.labelClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelClose.Visible = false;
            this.labelClose.Click += new System.EventHandler(this.labelClose_Click);
            // 
            // labelQuestion
            // 
            this.labelQuestion.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelQuestion.ForeColor = System.Drawing.Color.White;
            this.labelQuestion.Location = new System.Drawing.Point(0, 10);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(671, 37);
            this.labelQuestion.Text = "There is an available Software Upgrade prepaired on disk. Would you like to intall" +
                " it?";
            this.labelQuestion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.labelNo);
            this.panel1.Controls.Add(this.labelNotYet);
            this.panel1.Controls.Add(this.labelYes);
            this.panel1.Controls.Add(this.labelQuestion);
            this.panel1.Location = new System.Drawing.Point(65, 726);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(671, 136);
            this.panel1.Visible = false;
            // 
            // labelNotYet
            // 
            this.labelNotYet.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Underline);
            this.labelNotYet.ForeColor = System.Drawing.Color.White;
            this.labelNotYet.Location = new System.Drawing.Point(407, 90);
            this.labelNotYet.Name = "labelNotYet";
            this.labelNotYet.Size = new System.Drawing.Size(99, 33);
            this.labelNotYet.TabIndex = 7;
            this.labelNotYet.Text = "Not yet";
            this.labelNotYet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelNotYet.Click += new System.EventHandler(this.labelNotYet_Click);
            // 
            // labelYes
            // 
            this.labelYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Underline);
            this.labelYes.ForeColor = System.Drawing.Color.White;
            this.labelYes.Location = new System.Drawing.Point(524, 90);
            this.labelYes.Name = "labelYes";
            this.labelYes.Size = new System.Drawing.Size(99, 33);
            this.labelYes.TabIndex = 6;
            this.labelYes.Text = "Yes";
            this.labelYes.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelYes.Click += new System.EventHandler(this.labelYes_Click);
            // 
            // LabelCurrentVersion
            // 
            this.LabelCurrentVersion.BackColor = System.Drawing.Color.Black;
            this.LabelCurrentVersion.Font = new System.Drawing.Font("Tahoma", 26F);
            this.LabelCurrentVersion.ForeColor = System.Drawing.Color.White;
            this.LabelCurrentVersion.Image = null;
            this.LabelCurrentVersion.Location = new System.Drawing.Point(0, 170);
            this.LabelCurrentVersion.Name = "LabelCurrentVersion";
            this.LabelCurrentVersion.Size = new System.Drawing.Size(800, 66);
            this.LabelCurrentVersion.TabIndex = 0;
            this.LabelCurrentVersion.Text = "Current version";
            this.LabelCurrentVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LabelCurrentVersion.Visible = false;
            // 
            // LabelSetupVersion
            // 
            this.LabelSetupVersion.BackColor = System.Drawing.Color.Black;
            this.LabelSetupVersion.Font = new System.Drawing.Font("Tahoma", 48F);
            this.LabelSetupVersion.ForeColor = System.Drawing.Color.White;
            this.LabelSetupVersion.Image = null;
            this.LabelSetupVersion.Location = new System.Drawing.Point(0, 460);
            this.LabelSetupVersion.Name = "LabelSetupVersion";
            this.LabelSetupVersion.Size = new System.Drawing.Size(800, 100);
            this.LabelSetupVersion.TabIndex = 1;
            this.LabelSetupVersion.Text = "Setup version";
            this.LabelSetupVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LabelSetupVersion.Visible = false;
            // 
            // labelNo
            // 
            this.labelNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Underline);
            this.labelNo.ForeColor = System.Drawing.Color.White;
            this.labelNo.Location = new System.Drawing.Point(27, 90);
            this.labelNo.Name = "labelNo";
            this.labelNo.Size = new System.Drawing.Size(99, 33);
            this.labelNo.TabIndex = 9;
            this.labelNo.Text = "No";
            this.labelNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelNo.Click += new System.EventHandler(this.labelNo_Click);
            // 
            // Starter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(800, 1096);
            this.ControlBox = false;
            this.Controls.Add(this.LabelCurrentVersion);
            this.Controls.Add(this.LabelSetupVersion);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelClose);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Starter";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
    }
}
