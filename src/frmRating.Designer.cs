namespace DesApplication
{
    partial class frmRating
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblState = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.radioExcellent = new System.Windows.Forms.RadioButton();
            this.radioVeryGood = new System.Windows.Forms.RadioButton();
            this.radioGood = new System.Windows.Forms.RadioButton();
            this.radioFair = new System.Windows.Forms.RadioButton();
            this.radioPoor = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHead = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(1, 232);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(197, 45);
            this.lblState.TabIndex = 44;
            this.lblState.Text = "State";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(65, 206);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 38;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            // 
            // radioExcellent
            // 
            this.radioExcellent.AutoSize = true;
            this.radioExcellent.Location = new System.Drawing.Point(34, 22);
            this.radioExcellent.Name = "radioExcellent";
            this.radioExcellent.Size = new System.Drawing.Size(68, 17);
            this.radioExcellent.TabIndex = 45;
            this.radioExcellent.TabStop = true;
            this.radioExcellent.Text = "Excellent";
            this.radioExcellent.UseVisualStyleBackColor = true;
            // 
            // radioVeryGood
            // 
            this.radioVeryGood.AutoSize = true;
            this.radioVeryGood.Location = new System.Drawing.Point(34, 47);
            this.radioVeryGood.Name = "radioVeryGood";
            this.radioVeryGood.Size = new System.Drawing.Size(75, 17);
            this.radioVeryGood.TabIndex = 46;
            this.radioVeryGood.TabStop = true;
            this.radioVeryGood.Text = "Very Good";
            this.radioVeryGood.UseVisualStyleBackColor = true;
            // 
            // radioGood
            // 
            this.radioGood.AutoSize = true;
            this.radioGood.Location = new System.Drawing.Point(34, 72);
            this.radioGood.Name = "radioGood";
            this.radioGood.Size = new System.Drawing.Size(50, 17);
            this.radioGood.TabIndex = 47;
            this.radioGood.TabStop = true;
            this.radioGood.Text = "Good";
            this.radioGood.UseVisualStyleBackColor = true;
            // 
            // radioFair
            // 
            this.radioFair.AutoSize = true;
            this.radioFair.Location = new System.Drawing.Point(34, 97);
            this.radioFair.Name = "radioFair";
            this.radioFair.Size = new System.Drawing.Size(43, 17);
            this.radioFair.TabIndex = 48;
            this.radioFair.TabStop = true;
            this.radioFair.Text = "Fair";
            this.radioFair.UseVisualStyleBackColor = true;
            // 
            // radioPoor
            // 
            this.radioPoor.AutoSize = true;
            this.radioPoor.Location = new System.Drawing.Point(34, 122);
            this.radioPoor.Name = "radioPoor";
            this.radioPoor.Size = new System.Drawing.Size(47, 17);
            this.radioPoor.TabIndex = 49;
            this.radioPoor.TabStop = true;
            this.radioPoor.Text = "Poor";
            this.radioPoor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioPoor);
            this.groupBox1.Controls.Add(this.radioExcellent);
            this.groupBox1.Controls.Add(this.radioFair);
            this.groupBox1.Controls.Add(this.radioVeryGood);
            this.groupBox1.Controls.Add(this.radioGood);
            this.groupBox1.Location = new System.Drawing.Point(31, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 161);
            this.groupBox1.TabIndex = 50;
            this.groupBox1.TabStop = false;
            // 
            // lblHead
            // 
            this.lblHead.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHead.Font = new System.Drawing.Font("Traditional Arabic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHead.Location = new System.Drawing.Point(57, 8);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(90, 28);
            this.lblHead.TabIndex = 566;
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmRating
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(204, 286);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRating";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRating_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblState;
        internal System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.RadioButton radioExcellent;
        private System.Windows.Forms.RadioButton radioVeryGood;
        private System.Windows.Forms.RadioButton radioGood;
        private System.Windows.Forms.RadioButton radioFair;
        private System.Windows.Forms.RadioButton radioPoor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblHead;
    }
}
