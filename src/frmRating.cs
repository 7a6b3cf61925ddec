/*
 * Lets the user pick one of five ratings and inserts it as a row in the Rating table of the
 * database named by clssFixed.dbConnectionString. Send starts a worker thread that runs the insert
 * and clears ThradWorkingLocal when it ends. Meanwhile a UI timer polls that flag, then shows
 * "Sent successfully" or "Error" according to isMessageSent and re-enables the button.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Data.SqlClient;

namespace DesApplication
{
    public partial class frmRating : Form
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        SqlConnection dbConnectionLocal = new SqlConnection();
        bool ThradWorkingLocal = false;
        bool isMessageSent = false;
        Thread Thrad1;

        public frmRating()
        {
            InitializeComponent();
        }

        private void frmRating_Load(object sender, EventArgs e)
        {
            try
            {
                // ConnectionString can only be changed on a closed connection, and closing one
                // that was never opened does nothing.
                dbConnectionLocal.Close();
                dbConnectionLocal.ConnectionString = clssFixed.dbConnectionString;
                lblState.Hide();
                btnSend.Click += new EventHandler(btnSend_Click);
                this.FormClosing += new FormClosingEventHandler(frmRating_FormClosing);
                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = 1;
                // The Tags are the stored values, 1 for Excellent up to 5 for Poor; checking
                // Excellent at load means funSendDb finds a checked button.
                radioExcellent.Tag = 1;
                radioVeryGood.Tag = 2;
                radioGood.Tag = 3;
                radioFair.Tag = 4;
                radioPoor.Tag = 5;
                radioExcellent.Checked = true;
                lblHead.Text = "Rate";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void frmRating_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timer.Stop();
                // Thrad1 is null until the first send, so this throws if the form closes before
                // any send; the empty catch swallows that and any other failure here.
                Thrad1.Abort();
            }
            catch (Exception)
            {
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag blocks a second send while the worker runs; a newly created Thread is
                // Unstarted, so the state check below passes.
                if (ThradWorkingLocal == false)
                {
                    ThreadStart Thrad1ref1 = new ThreadStart(WorkerThreadMethod1);
                    Thrad1 = new Thread(Thrad1ref1);
                    if ((Thrad1.ThreadState == ThreadState.Stopped) || (Thrad1.ThreadState == ThreadState.StopRequested) || (Thrad1.ThreadState == ThreadState.Unstarted))
                    {
                        isMessageSent = false;
                        lblState.ForeColor = System.Drawing.Color.Black;
                        lblState.Text = "Sending...";
                        lblState.Show();
                        btnSend.Enabled = false;
                        ThradWorkingLocal = true;
                        timer.Start();
                        Thrad1.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                if (clssFixed.isTest)
                    MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Acts only after the worker's finally block has cleared ThradWorkingLocal;
            // isMessageSent is true only if ExecuteNonQuery returned without throwing.
            if (ThradWorkingLocal == false)
            {
                if (isMessageSent == true)
                {
                    lblState.ForeColor = System.Drawing.Color.Green;
                    lblState.Text = "Sent successfully";
                }
                else
                {
                    lblState.ForeColor = Color.Red;
                    lblState.Text = "Error";
                }
                btnSend.Enabled = true;
                timer.Stop();
            }
        }

        public void WorkerThreadMethod1()
        {
            try
            {
                // The lock is taken on the form itself; the flag is cleared in finally so the
                // timer sees the end even when the send fails.
                Monitor.Enter(this);
                funSendDb();
            }
            catch (Exception)
            {
            }
            finally
            {
                ThradWorkingLocal = false;
                Monitor.Exit(this);
            }
        }
        
        private void funSendDb()
        {
            try
            {
                RadioButton Selectedrb = groupBox1.Controls.OfType<RadioButton>().FirstOrDefault(n => n.Checked);
                // The rating goes to the database as the Tag's text, "1" to "5".
                string Rating = Selectedrb.Tag.ToString();
                if (dbConnectionLocal.State != ConnectionState.Open) dbConnectionLocal.Open();
                // The insert and the commit run as one batch, and the date comes from the server's
                // GETDATE().
                SqlCommand SqlCom1 = new SqlCommand("  BEGIN TRANSACTION;" +
                  "  INSERT INTO Rating (RatingValue, InfoCountry,RatingDate)" +
                  "  VALUES" +
                "  (@RatingValue, @InfoCountry,CONVERT(DATETIME, GETDATE(), 103))" +
                  "  COMMIT; ", dbConnectionLocal);
                SqlCom1.Parameters.AddWithValue("@RatingValue", Rating);
                SqlCom1.Parameters.AddWithValue("@InfoCountry", clssFixed.InfoCountry);
                SqlCom1.ExecuteNonQuery();
                isMessageSent = true;
            }
            catch (Exception ex)
            {
                if (clssFixed.isTest)
                    MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                // The connection is closed after every attempt and reopened on the next send.
                dbConnectionLocal.Close();
            }
        }
 
    }
}
