/*
 * Shows an About dialog: InitializeComponent lays out two centred labels and an OK button, and on
 * Load the labels take clssFixed.ApplicationName and ApplicationVersion, with any exception there
 * reported in a message box with its stack trace.
 */
namespace DesApplication
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// About box: shows the application's name and version and closes with OK.
    /// </summary>
    public class frmAbout : Form
    {
        internal Button btnOK;
        private System.ComponentModel.IContainer components = null;
        internal Label lblName;
        internal Label lblVersion;

        public frmAbout()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            try
            {
                this.lblName.Text = clssFixed.ApplicationName;
                this.lblVersion.Text = clssFixed.ApplicationVersion;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// btnOK carries DialogResult.OK and is the AcceptButton, so a click or the Enter key
        /// closes a dialog shown with ShowDialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.lblName.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.Location = new Point(12, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(300, 25);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVersion.Location = new Point(12, 55);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(300, 20);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(124, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(324, 128);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.lblVersion);
            base.Controls.Add(this.btnOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmAbout";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            base.Load += new EventHandler(this.frmAbout_Load);
            base.ResumeLayout(false);
        }
    }
}
