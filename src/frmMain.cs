/*
 * Runs the program's main menu window. The constructor scales the designer layout to the primary
 * screen's width and rearranges the buttons into centered rows. Load then hooks up the click
 * handlers, fills shared values in clssFixed and starts a background thread that runs
 * clssGetLocation. A 100 ms timer polls the flag that thread clears when it ends, and only then
 * shows or hides the update button according to clssFixed.IsAppUpdate. Most buttons open another
 * form as a modal dialog, and closing this window ends the whole process.
 */
using System;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmMain : Form
    {
        private Timer timer = new Timer();
        clssFunction clsFun = new clssFunction();

        public frmMain()
        {
            InitializeComponent();
            // Stays hidden unless timer_Tick finds clssFixed.IsAppUpdate true after the worker
            // thread ends.
            btnUpdat.Hide();
            // Runs after InitializeComponent, since it resizes and moves the controls that method
            // creates.
            funSetZoom();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // With isTest false, the catch blocks in funGetLocation and btnUpdat_Click stay
            // silent; the catch in this method always shows its message.
            clssFixed.isTest = false;
            try
            {
                clssFixed.AppNo = 1;
                // Load fires once per form, so each handler is attached exactly once; attaching
                // again would run a handler twice per click.
                btnAlgorithm.Click += new EventHandler(btnAlgorithm_Click);
                btnSingalAlgorithm.Click +=new EventHandler(btnSingalAlgorithm_Click);
                btnFullAlgorithm.Click +=new EventHandler(btnFullAlgorithm_Click);
                btnExample.Click += new EventHandler(btnExample_Click);
                btnPermutation.Click += new EventHandler(btnPermutation_Click);
                btnPermutationExpansion.Click += new EventHandler(btnPermutationExpansion_Click);
                btnPermutationContraction.Click += new EventHandler(btnPermutationContraction_Click);
                btnXor.Click += new EventHandler(btnXor_Click);
                btnSubstitution.Click += new EventHandler(btnSubstitution_Click);
                btnShift.Click += new EventHandler(btnShift_Click);
                btnEmail.Click += new EventHandler(btnEmail_Click);
                btnRating.Click += new EventHandler(btnRating_Click);
                btnUpdat.Click += new EventHandler(btnUpdat_Click);
                ToolAbout.Click += new EventHandler(ToolAbout_Click);

                clsFun.funFormMax(this);
                // Reset before funGetLocation starts the worker, so the button is hidden unless
                // something sets this true while the thread runs.
                clssFixed.IsAppUpdate = false;
                clssFixed.ApplicationName = "DES Explain";
                clssFixed.ApplicationVersion = "Version 1.1";
                this.Text = "DES Algorithm Teacher   "+clssFixed.ApplicationVersion;
                clssFixed.InfoCountry = "";
                FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
                // The tick handler and interval are set before funGetLocation, because that call
                // starts this timer.
                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = 100;

                funGetLocation();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + "\n" + err.StackTrace);
            }
        }

        /// <summary>
        /// Zoom is the primary screen width over 1360; on a 1920-pixel screen Zoom ≈ 1.412, so the
        /// form becomes 1299 + 30 = 1329 by 932 + 30 = 962.
        /// </summary>
        private void funSetZoom()
        {
            int DesingWidth = 920;
            int DesingHeight = 660;
            double DesingScreenSize = 1360;
            System.Windows.Forms.Screen CompoterScreen = System.Windows.Forms.Screen.PrimaryScreen;
            double ComputerWidth = CompoterScreen.Bounds.Width;
            double Zoom = ComputerWidth / DesingScreenSize;

            this.Size = new System.Drawing.Size(Convert.ToInt32(DesingWidth * Zoom) + 30, Convert.ToInt32(DesingHeight * Zoom) + 30);

            // Only direct children of the form are scaled, including the menu strip and picture
            // box; each control's size and font size are multiplied by Zoom.
            foreach (System.Windows.Forms.Control con in this.Controls)
            {
                con.Size = new System.Drawing.Size(Convert.ToInt32(con.Width * Zoom), Convert.ToInt32(con.Height * Zoom));
                con.Font = new System.Drawing.Font(con.Font.FontFamily.Name, Convert.ToSingle(con.Font.Size * Zoom), con.Font.Style, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            }

            // Rows are laid out top-down, with y carried from one row to the next; centering uses
            // the form's outer Width.
            Int32 x = (this.Width - lblHead.Width) / 2, y = menuStrip1.Height + Convert.ToInt32(10 * Zoom);
            lblHead.Location = new System.Drawing.Point(x, y);

            x = (this.Width - btnSingalAlgorithm.Width) /2; y += lblHead.Height + Convert.ToInt32(35 * Zoom);
            btnSingalAlgorithm.Location = new System.Drawing.Point(x, y);

            // The side buttons of each row are placed from the already centered middle button, so
            // that button must be positioned first.
            x = btnSingalAlgorithm.Location.X - btnAlgorithm.Width - Convert.ToInt32(5 * Zoom);
            y = btnSingalAlgorithm.Location.Y;
            btnAlgorithm.Location=new System.Drawing.Point(x,y);

            x = btnSingalAlgorithm.Location.X + btnSingalAlgorithm.Width + Convert.ToInt32(5 * Zoom);
            y = btnSingalAlgorithm.Location.Y;
            btnFullAlgorithm.Location = new System.Drawing.Point(x, y);

            x = (this.Width - btnPermutationExpansion.Width) /2; y += btnAlgorithm.Height + Convert.ToInt32(30 * Zoom);
            btnPermutationExpansion.Location = new System.Drawing.Point(x,y);

            x = (this.Width - btnSubstitution.Width) /2; y += btnPermutationExpansion.Height + Convert.ToInt32(5 * Zoom);
            btnSubstitution.Location = new System.Drawing.Point(x, y);

            x = (this.Width - btnExample.Width) / 2; y += btnSubstitution.Height + Convert.ToInt32(30 * Zoom);
            btnExample.Location = new System.Drawing.Point(x, y);

            // btnPermutation and btnPermutationContraction flank the second row, and btnXor and
            // btnShift reuse their columns on the row of btnSubstitution, so those must be placed
            // before this point.
            x = btnPermutationExpansion.Location.X - btnPermutation.Width - Convert.ToInt32(5 * Zoom);
            y = btnPermutationExpansion.Location.Y;
            btnPermutation.Location = new System.Drawing.Point(x, y);

            x = btnPermutation.Location.X;
            y = btnSubstitution.Location.Y;
            btnXor.Location = new System.Drawing.Point(x, y);

            x = btnPermutationExpansion.Location.X + btnPermutationExpansion.Width + Convert.ToInt32(5 * Zoom);
            y = btnPermutationExpansion.Location.Y;
            btnPermutationContraction.Location = new System.Drawing.Point(x, y);

            x = btnPermutationContraction.Location.X;
            y = btnSubstitution.Location.Y;
            btnShift.Location = new System.Drawing.Point(x, y);

            // btnEmail and btnRating are centered as a pair using their combined widths plus 5.
            x = (this.Width - (btnEmail.Width+5+btnRating.Width)) / 2;y=btnExample.Location.Y + btnExample.Height + Convert.ToInt32(15*Zoom);
            btnEmail.Location = new System.Drawing.Point(x, y);

            x = btnEmail.Location.X+btnEmail.Width + Convert.ToInt32(5 * Zoom);
            y = btnEmail.Location.Y;
            btnRating.Location = new System.Drawing.Point(x, y);

            x = Convert.ToInt32(10 * Zoom);
            y = btnEmail.Location.Y + Convert.ToInt32(20 * Zoom);
            btnUpdat.Location = new System.Drawing.Point(x, y);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the process even while the worker thread from funGetLocation is still running;
            // a new Thread is a foreground thread and would otherwise keep the process alive.
            System.Environment.Exit(0);
        }

        /// <summary>
        /// Does nothing while the worker runs; once the flag clears it reads the update result a
        /// single time and stops itself.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!ThradWorkingLocal)
            {
                if (clssFixed.IsAppUpdate)
                {
                    btnUpdat.Show();
                    btnUpdat.Text = "Verson " + clssFixed.AppUpdate + " available";
                }
                else
                {
                    btnUpdat.Hide();
                }
                timer.Stop();
            }

        }
        
        #region Function of thread and location

        /// <summary>
        /// Set true on the UI thread before the worker starts and cleared by the worker's finally
        /// block; timer_Tick and funGetLocation read it.
        /// </summary>
        bool ThradWorkingLocal = false;
        System.Threading.Thread Thrad1;

        private void funGetLocation()
        {
            try
            {
                // Prevents a second worker from being started while one is running.
                if (!ThradWorkingLocal)
                {
                    System.Threading.ThreadStart job = new System.Threading.ThreadStart(WorkerThreadMethod1);
                    Thrad1 = new System.Threading.Thread(job);
                    if ((Thrad1.ThreadState == System.Threading.ThreadState.Stopped) ||
                        (Thrad1.ThreadState == System.Threading.ThreadState.StopRequested) ||
                        (Thrad1.ThreadState == System.Threading.ThreadState.Unstarted))
                    {
                        // The flag is set and the timer started before Thrad1.Start; otherwise a
                        // fast worker could clear the flag first and leave it true for good, so
                        // the timer would never stop.
                        ThradWorkingLocal = true;
                        timer.Start();
                        Thrad1.Start();
                    }

                }
            }
            catch (Exception err)
            {
                if (clssFixed.isTest)
                    System.Windows.Forms.MessageBox.Show(err.Message + "\n\n" + err.StackTrace);
            }
        }

        public void WorkerThreadMethod1()
        {
            try
            {
                // Holds a lock on this form while clssGetLocation runs, so any other code that
                // locks the form waits.
                System.Threading.Monitor.Enter(this);
                clssGetLocation geo = new clssGetLocation();
                geo.funStart();
            }
            catch (Exception)
            { }
            finally
            {
                // Runs whether funStart returns or throws, so the timer always sees the worker
                // end.
                ThradWorkingLocal = false;
                System.Threading.Monitor.Exit(this);
            }
        }

        #endregion

        /// <summary>
        /// Like the handlers below it through btnRating_Click, this creates a new form on each
        /// click and shows it modally; ShowDialog blocks here until that form is closed.
        /// </summary>
        private void btnAlgorithm_Click(object sender, EventArgs e)
        {
            frmAlgorithmControls frmAlgCon = new frmAlgorithmControls();
            frmAlgCon.ShowDialog();
        }

        private void btnFullAlgorithm_Click(object sender, EventArgs e)
        {
            frmAlgorithm frmAlg = new frmAlgorithm();
            frmAlg.ShowDialog();
        }

        private void btnSingalAlgorithm_Click(object sender, EventArgs e)
        {
            frmAlgorithmControlsRounds frmAlgRounds = new frmAlgorithmControlsRounds();
            frmAlgRounds.ShowDialog();
        }

        private void btnExample_Click(object sender, EventArgs e)
        {
            frmDesNormalNewPanel frmFullExample = new frmDesNormalNewPanel();
            frmFullExample.ShowDialog();
        }

        private void btnPermutation_Click(object sender, EventArgs e)
        {
            frmPermutation frmP = new frmPermutation();
            frmP.ShowDialog();
        }

        private void btnPermutationExpansion_Click(object sender, EventArgs e)
        {
            frmPermutationExpansion frmPE = new frmPermutationExpansion();
            frmPE.ShowDialog();
        }

        private void btnPermutationContraction_Click(object sender, EventArgs e)
        {
            frmPermutationContraction frmPC = new frmPermutationContraction();
            frmPC.ShowDialog();
        }

        private void btnXor_Click(object sender, EventArgs e)
        {
            frmXor frmX= new frmXor();
            frmX.ShowDialog();
        }

        private void btnSubstitution_Click(object sender, EventArgs e)
        {
            frmSubstitution frmS = new frmSubstitution();
            frmS.ShowDialog();
        }

        private void btnShift_Click(object sender, EventArgs e)
        {
            frmShift frmSh = new frmShift();
            frmSh.ShowDialog();
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            frmEmail frmE = new frmEmail();
            frmE.ShowDialog();
        }

        private void btnRating_Click(object sender, EventArgs e)
        {
            frmRating frmR = new frmRating();
            frmR.ShowDialog();
        }

        private void btnUpdat_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the address in clssFixed.AppUpdateWebSite to the shell to open; a failure
                // is shown only when isTest is set.
                System.Diagnostics.Process.Start(clssFixed.AppUpdateWebSite);
            }
            catch (Exception err) { if (clssFixed.isTest) MessageBox.Show(err.Message + "\n" + err.StackTrace); }
        }

        private void ToolAbout_Click(object sender, EventArgs e)
        {
            frmAbout frmA = new frmAbout();
            frmA.ShowDialog();
        }

        

    }
}
