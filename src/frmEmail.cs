/*
 * Shows a contact form whose Send button copies the typed fields and starts a background thread.
 * The thread loads mail settings from the DataEmail table, emails the message over SMTP and then
 * inserts it into the Messages table. The UI thread and the worker share fields: the text snapshot
 * strName..strBody, the two success flags and ThradWorkingLocal. A Windows Forms timer, started
 * with the thread, polls ThradWorkingLocal on the UI thread. Once the worker clears it, the timer
 * shows success if either send worked, or an error otherwise, and re-enables the button. The
 * handlers are attached in Load, so Load must run before Send does anything.
 */
namespace DesApplication
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Net;
    using System.Net.Mail;
    using System.Threading;
    using System.Windows.Forms;

    public class frmEmail : Form
    {
        internal Button btnSend;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared by funGetDataFromDatabase and funSendDb; its connection string is assigned in
        /// Load.
        /// </summary>
        private SqlConnection dbConnectionLocal = new SqlConnection();
        /// <summary>
        /// Defaults for the mail settings. funGetDataFromDatabase replaces these, together with
        /// password, smtpAddress and portNumber, from the first DataEmail row; they are kept as
        /// written when that table is empty.
        /// </summary>
        private string emailFrom = "contact@mail.example";
        private string emailTo = "contact@mail.example";
        private bool enableSSL = true;
        private GroupBox groupBox1;
        internal Label lblCntry;
        internal Label lblEmail;
        private Label lblHead;
        internal Label lblMsg;
        internal Label lblName;
        private Label lblState;
        internal Label lblSubjct;
        /// <summary>
        /// Set by the click handler and cleared only in the worker's finally block. It blocks a
        /// second concurrent send and is the completion signal the timer polls.
        /// </summary>
        private bool ThradWorkingLocal = false;
        internal TextBox textBody;
        internal TextBox textCountry;
        internal TextBox textMail;
        internal TextBox textName;
        internal TextBox textSubject;
        private Thread Thrad1;
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Both flags are reset before each send and set only after the matching step finishes
        /// without an exception; timer_Tick reads them to choose the result text.
        /// </summary>
        private bool isMessageSentToDb;
        private bool isMessageSentToMail;
        private string subject = "";
        private string body = "";
        /// <summary>The text boxes, read on the UI thread when Send is pressed, for the worker.</summary>
        private string strName, strCountry, strMail, strSubject, strBody;
        private string password = "YOUR_PASSWORD";
        private string smtpAddress = "smtp.mail.yahoo.com";
        private int portNumber = 587;

        public frmEmail()
        {
            this.InitializeComponent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Together with the disabled button, this keeps a second worker from starting
                // while one is still running.
                if (!this.ThradWorkingLocal)
                {
                    ThreadStart start = new ThreadStart(this.WorkerThreadMethod1);
                    this.Thrad1 = new Thread(start);
                    if (((this.Thrad1.ThreadState == ThreadState.Stopped) || (this.Thrad1.ThreadState == ThreadState.StopRequested)) || (this.Thrad1.ThreadState == ThreadState.Unstarted))
                    {
                        this.isMessageSentToMail = false;
                        this.isMessageSentToDb = false;
                        // Controls belong to the UI thread, so their text is copied here for the
                        // worker to read.
                        this.strName = this.textName.Text;
                        this.strCountry = this.textCountry.Text;
                        this.strMail = this.textMail.Text;
                        this.strSubject = this.textSubject.Text;
                        this.strBody = this.textBody.Text;
                        this.lblState.ForeColor = Color.Black;
                        this.lblState.Text = "Sending...";
                        this.lblState.Show();
                        this.btnSend.Enabled = false;
                        // The flag is set before the timer starts; otherwise the first tick could
                        // see false and report the previous attempt's result.
                        this.ThradWorkingLocal = true;
                        this.timer.Start();
                        this.Thrad1.Start();
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are shown only when clssFixed.isTest is true; otherwise a failed
                // click does nothing visible.
                if (clssFixed.isTest)
                {
                    MessageBox.Show(exception.Message + "\n\n" + exception.StackTrace);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stops the polling and aborts the worker. If Send was never pressed, Thrad1 is null and
        /// the resulting exception is swallowed by the empty catch.
        /// </summary>
        private void frmEmail_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.timer.Stop();
                this.Thrad1.Abort();
            }
            catch (Exception)
            {
            }
        }

        private void frmEmail_Load(object sender, EventArgs e)
        {
            try
            {
                // Assigning ConnectionString to an open SqlConnection throws, so the connection is
                // closed first.
                this.dbConnectionLocal.Close();
                this.dbConnectionLocal.ConnectionString = clssFixed.dbConnectionString;
                this.lblState.Hide();
                this.btnSend.Click += new EventHandler(this.btnSend_Click);
                base.FormClosing += new FormClosingEventHandler(this.frmEmail_FormClosing);
                this.timer.Tick += new EventHandler(this.timer_Tick);
                // A 1 ms interval makes the timer poll as often as the message loop allows.
                this.timer.Interval = 1;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the worker thread after the settings load. Any failure is caught here, so
        /// funSendDb still runs afterwards.
        /// </summary>
        public void funSendEMail()
        {
            try
            {
                using (MailMessage message = new MailMessage())
                {
                    this.subject = "DES Application ( " + this.strSubject + " )";
                    this.body = "  Name: " + this.strName + "  \n     Country: " + this.strCountry + "   \n    E-Mail: " + this.strMail + "  \n     Subject: " + this.strSubject + "   \n    Body: \n " + this.strBody + "  \n\n   " + clssFixed.ApplicationName + "   \n    App No:" + clssFixed.AppNo + "  \n     " + clssFixed.ApplicationVersion + "  \n     IP Country:" + clssFixed.InfoCountry + "  \n     ";
                    // The text is encoded before the breaks are inserted, so user markup is
                    // escaped while the break tags stay live; for example "a<b\nc" becomes
                    // "a&lt;b<br />c".
                    this.body = WebUtility.HtmlEncode(this.body).Replace("\n", "<br />");
                    message.From = new MailAddress(this.emailFrom);
                    message.To.Add(this.emailTo);
                    message.Subject = this.subject;
                    message.Body = this.body;
                    message.IsBodyHtml = true;
                    // The SmtpClient is created per send and disposed after it. Send is synchronous,
                    // so the worker blocks until it returns or throws.
                    using (SmtpClient smtp = new SmtpClient(this.smtpAddress, this.portNumber) { Credentials = new NetworkCredential(this.emailFrom, this.password), EnableSsl = this.enableSSL })
                    {
                        smtp.Send(message);
                    }
                    // Set only after Send returns; a thrown send leaves it false.
                    this.isMessageSentToMail = true;
                }
            }
            catch (Exception exception)
            {
                if (clssFixed.isTest)
                {
                    MessageBox.Show(exception.Message + "\n" + exception.StackTrace);
                }
            }
        }

        /// <summary>
        /// Opens the connection if it is needed and inserts the message. The finally block closes
        /// the connection on every path, so each call starts from a closed state.
        /// </summary>
        private void funSendDb()
        {
            try
            {
                if (this.dbConnectionLocal.State != ConnectionState.Open)
                {
                    this.dbConnectionLocal.Open();
                }
                // Unlike the mail body, this text has no IP Country line; the country goes into
                // its own InfoCountry column instead.
                string str = "Name: " + this.strName + "  " + Environment.NewLine + "Country: " + this.strCountry + "   " + Environment.NewLine + "E-Mail: " + this.strMail + "  " + Environment.NewLine + "Subject: " + this.strSubject + "   " + Environment.NewLine + "Body: " + Environment.NewLine + this.strBody + "  " + Environment.NewLine + Environment.NewLine + clssFixed.ApplicationName + "   " + Environment.NewLine + " App No:" + clssFixed.AppNo + "  \n    " + clssFixed.ApplicationVersion + "  " + Environment.NewLine + " ";
                // The user text travels only in parameters, and MessageDate comes from the
                // server's clock.
                SqlCommand command = new SqlCommand("  BEGIN TRANSACTION;  INSERT INTO Messages (MessageText, InfoCountry,MessageDate)   VALUES ( @MessageText, @InfoCountry,CONVERT(DATETIME, GETDATE(), 103))  COMMIT; ", this.dbConnectionLocal);
                command.Parameters.AddWithValue("@MessageText", str);
                command.Parameters.AddWithValue("@InfoCountry", clssFixed.InfoCountry);
                command.ExecuteNonQuery();
                this.isMessageSentToDb = true;
            }
            catch (Exception exception)
            {
                if (clssFixed.isTest)
                {
                    MessageBox.Show(exception.Message + "\n" + exception.StackTrace);
                }
            }
            finally
            {
                this.dbConnectionLocal.Close();
            }
        }

        /// <summary>
        /// Reads only the first DataEmail row. Fill opens and closes the closed connection itself.
        /// Exceptions are not caught here: a failed query, or a NULL PortNumber or EnableSSL that
        /// makes Convert throw, reaches the worker's catch, which then skips both sends.
        /// </summary>
        private void funGetDataFromDatabase()
        {
            DataTable dataTable = new DataTable("dt");
            new SqlDataAdapter("SELECT * FROM DataEmail ", this.dbConnectionLocal).Fill(dataTable);
            if (dataTable.Rows.Count > 0)
            {
                this.smtpAddress = dataTable.Rows[0]["Smtp"].ToString();
                this.portNumber = Convert.ToInt32(dataTable.Rows[0]["PortNumber"]);
                this.enableSSL = Convert.ToBoolean(dataTable.Rows[0]["EnableSSL"]);
                this.emailFrom = dataTable.Rows[0]["EmailFrom"].ToString();
                clssEncryptDecrypt decrypt = new clssEncryptDecrypt();
                this.password = decrypt.DecryptIt(dataTable.Rows[0]["Password"].ToString());
                this.emailTo = dataTable.Rows[0]["EmailTo"].ToString();
            }
        }

        /// <summary>
        /// Builds the layout only; apart from Load, the event handlers are attached in
        /// frmEmail_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMsg = new Label();
            this.textBody = new TextBox();
            this.lblSubjct = new Label();
            this.textSubject = new TextBox();
            this.lblCntry = new Label();
            this.textCountry = new TextBox();
            this.lblName = new Label();
            this.textName = new TextBox();
            this.btnSend = new Button();
            this.lblEmail = new Label();
            this.textMail = new TextBox();
            this.lblState = new Label();
            this.lblHead = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new Point(26, 162);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(53, 13);
            this.lblMsg.TabIndex = 28;
            this.lblMsg.Text = "Message:";
            this.textBody.Location = new Point(85, 163);
            this.textBody.Multiline = true;
            this.textBody.Name = "textBody";
            this.textBody.Size = new Size(412, 104);
            this.textBody.TabIndex = 4;
            this.lblSubjct.AutoSize = true;
            this.lblSubjct.Location = new Point(32, 130);
            this.lblSubjct.Name = "lblSubjct";
            this.lblSubjct.Size = new Size(47, 13);
            this.lblSubjct.TabIndex = 23;
            this.lblSubjct.Text = "Subject:";
            this.textSubject.Location = new Point(85, 127);
            this.textSubject.Name = "textSubject";
            this.textSubject.Size = new Size(412, 20);
            this.textSubject.TabIndex = 3;
            this.lblCntry.AutoSize = true;
            this.lblCntry.Location = new Point(29, 58);
            this.lblCntry.Name = "lblCntry";
            this.lblCntry.Size = new Size(50, 13);
            this.lblCntry.TabIndex = 21;
            this.lblCntry.Text = "Country:";
            this.textCountry.Location = new Point(85, 55);
            this.textCountry.Name = "textCountry";
            this.textCountry.Size = new Size(412, 20);
            this.textCountry.TabIndex = 1;
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(41, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(38, 13);
            this.lblName.TabIndex = 19;
            this.lblName.Text = "Name:";
            this.textName.Location = new Point(85, 19);
            this.textName.Name = "textName";
            this.textName.Size = new Size(412, 20);
            this.textName.TabIndex = 0;
            this.btnSend.Location = new Point(247, 350);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(75, 23);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(40, 94);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(39, 13);
            this.lblEmail.TabIndex = 30;
            this.lblEmail.Text = "E-mail:";
            this.textMail.Location = new Point(85, 91);
            this.textMail.Name = "textMail";
            this.textMail.Size = new Size(412, 20);
            this.textMail.TabIndex = 2;
            this.lblState.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblState.Location = new Point(21, 381);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(527, 23);
            this.lblState.TabIndex = 31;
            this.lblState.Text = "State";
            this.lblState.TextAlign = ContentAlignment.MiddleCenter;
            this.lblHead.BackColor = Color.WhiteSmoke;
            this.lblHead.BorderStyle = BorderStyle.FixedSingle;
            this.lblHead.Font = new Font("Traditional Arabic", 12f, FontStyle.Bold, GraphicsUnit.Point, 178);
            this.lblHead.Location = new Point(126, 16);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new Size(316, 28);
            this.lblHead.TabIndex = 567;
            this.lblHead.Text = "Contact us";
            this.lblHead.TextAlign = ContentAlignment.MiddleCenter;
            this.groupBox1.Controls.Add(this.textName);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.textCountry);
            this.groupBox1.Controls.Add(this.lblCntry);
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.textSubject);
            this.groupBox1.Controls.Add(this.textMail);
            this.groupBox1.Controls.Add(this.lblSubjct);
            this.groupBox1.Controls.Add(this.lblMsg);
            this.groupBox1.Controls.Add(this.textBody);
            this.groupBox1.Location = new Point(21, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(527, 290);
            this.groupBox1.TabIndex = 568;
            this.groupBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(569, 428);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.lblHead);
            base.Controls.Add(this.lblState);
            base.Controls.Add(this.btnSend);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmEmail";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.frmEmail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Does nothing while the worker runs. On the first tick after it finishes, the tick
        /// reports the result once and stops the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!this.ThradWorkingLocal)
            {
                if (this.isMessageSentToMail || this.isMessageSentToDb)
                {
                    this.lblState.ForeColor = Color.Green;
                    this.lblState.Text = "Sent successfully";
                }
                else
                {
                    this.lblState.ForeColor = Color.Red;
                    this.lblState.Text = "Error";
                }
                this.btnSend.Enabled = true;
                this.timer.Stop();
            }
        }

        /// <summary>
        /// The order matters: settings load first so that the mail uses them, and each sender
        /// catches its own errors, so a mail failure does not skip the database insert.
        /// </summary>
        public void WorkerThreadMethod1()
        {
            try
            {
                // Locking on the form serializes worker runs that overlap.
                Monitor.Enter(this);
                this.funGetDataFromDatabase();
                this.funSendEMail();
                this.funSendDb();
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs in finally, so the timer always ends its polling, even when loading
                // the settings throws.
                this.ThradWorkingLocal = false;
                Monitor.Exit(this);
            }
        }
    }
}
