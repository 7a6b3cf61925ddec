namespace DesApplication
{
    partial class frmMain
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
            this.btnXor = new System.Windows.Forms.Button();
            this.btnSubstitution = new System.Windows.Forms.Button();
            this.btnShift = new System.Windows.Forms.Button();
            this.btnRating = new System.Windows.Forms.Button();
            this.btnPermutationExpansion = new System.Windows.Forms.Button();
            this.btnPermutationContraction = new System.Windows.Forms.Button();
            this.btnPermutation = new System.Windows.Forms.Button();
            this.btnExample = new System.Windows.Forms.Button();
            this.btnAlgorithm = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.lblHead = new System.Windows.Forms.Label();
            this.btnUpdat = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSingalAlgorithm = new System.Windows.Forms.Button();
            this.btnFullAlgorithm = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnXor
            // 
            this.btnXor.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnXor.Location = new System.Drawing.Point(24, 251);
            this.btnXor.Name = "btnXor";
            this.btnXor.Size = new System.Drawing.Size(280, 61);
            this.btnXor.TabIndex = 7;
            this.btnXor.Text = "Xor";
            this.btnXor.UseVisualStyleBackColor = true;
            // 
            // btnSubstitution
            // 
            this.btnSubstitution.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubstitution.Location = new System.Drawing.Point(312, 251);
            this.btnSubstitution.Name = "btnSubstitution";
            this.btnSubstitution.Size = new System.Drawing.Size(280, 61);
            this.btnSubstitution.TabIndex = 8;
            this.btnSubstitution.Text = "Substitution";
            this.btnSubstitution.UseVisualStyleBackColor = true;
            // 
            // btnShift
            // 
            this.btnShift.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShift.Location = new System.Drawing.Point(600, 251);
            this.btnShift.Name = "btnShift";
            this.btnShift.Size = new System.Drawing.Size(280, 61);
            this.btnShift.TabIndex = 9;
            this.btnShift.Text = "Left Shift";
            this.btnShift.UseVisualStyleBackColor = true;
            // 
            // btnRating
            // 
            this.btnRating.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRating.Location = new System.Drawing.Point(456, 389);
            this.btnRating.Name = "btnRating";
            this.btnRating.Size = new System.Drawing.Size(165, 61);
            this.btnRating.TabIndex = 12;
            this.btnRating.Text = "Rate";
            this.btnRating.UseVisualStyleBackColor = true;
            // 
            // btnPermutationExpansion
            // 
            this.btnPermutationExpansion.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPermutationExpansion.Location = new System.Drawing.Point(312, 182);
            this.btnPermutationExpansion.Name = "btnPermutationExpansion";
            this.btnPermutationExpansion.Size = new System.Drawing.Size(280, 61);
            this.btnPermutationExpansion.TabIndex = 5;
            this.btnPermutationExpansion.Text = "Permutation/Expansion";
            this.btnPermutationExpansion.UseVisualStyleBackColor = true;
            // 
            // btnPermutationContraction
            // 
            this.btnPermutationContraction.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPermutationContraction.Location = new System.Drawing.Point(600, 182);
            this.btnPermutationContraction.Name = "btnPermutationContraction";
            this.btnPermutationContraction.Size = new System.Drawing.Size(280, 61);
            this.btnPermutationContraction.TabIndex = 6;
            this.btnPermutationContraction.Text = "Permutation / Contraction";
            this.btnPermutationContraction.UseVisualStyleBackColor = true;
            // 
            // btnPermutation
            // 
            this.btnPermutation.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPermutation.Location = new System.Drawing.Point(24, 182);
            this.btnPermutation.Name = "btnPermutation";
            this.btnPermutation.Size = new System.Drawing.Size(280, 61);
            this.btnPermutation.TabIndex = 4;
            this.btnPermutation.Text = "Permutation";
            this.btnPermutation.UseVisualStyleBackColor = true;
            // 
            // btnExample
            // 
            this.btnExample.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExample.Location = new System.Drawing.Point(24, 320);
            this.btnExample.Name = "btnExample";
            this.btnExample.Size = new System.Drawing.Size(856, 61);
            this.btnExample.TabIndex = 10;
            this.btnExample.Text = "Full Example";
            this.btnExample.UseVisualStyleBackColor = true;
            // 
            // btnAlgorithm
            // 
            this.btnAlgorithm.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlgorithm.Location = new System.Drawing.Point(24, 115);
            this.btnAlgorithm.Name = "btnAlgorithm";
            this.btnAlgorithm.Size = new System.Drawing.Size(280, 61);
            this.btnAlgorithm.TabIndex = 1;
            this.btnAlgorithm.Text = "General Algorithm";
            this.btnAlgorithm.UseVisualStyleBackColor = true;
            // 
            // btnEmail
            // 
            this.btnEmail.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEmail.Location = new System.Drawing.Point(283, 389);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(165, 61);
            this.btnEmail.TabIndex = 11;
            this.btnEmail.Text = "Contact us";
            this.btnEmail.UseVisualStyleBackColor = true;
            // 
            // lblHead
            // 
            this.lblHead.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHead.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHead.Location = new System.Drawing.Point(240, 35);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(424, 35);
            this.lblHead.TabIndex = 0;
            this.lblHead.Text = "Simplified Data Encryption Standard (S-DES)";
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdat
            // 
            this.btnUpdat.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdat.Location = new System.Drawing.Point(12, 456);
            this.btnUpdat.Name = "btnUpdat";
            this.btnUpdat.Size = new System.Drawing.Size(154, 35);
            this.btnUpdat.TabIndex = 13;
            this.btnUpdat.Text = "New update available";
            this.btnUpdat.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(904, 24);
            this.menuStrip1.TabIndex = 570;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolAbout
            // 
            this.ToolAbout.Name = "ToolAbout";
            this.ToolAbout.Size = new System.Drawing.Size(52, 20);
            this.ToolAbout.Text = "About";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new System.Drawing.Point(0, 500);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(904, 122);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 571;
            this.pictureBox1.TabStop = false;
            // 
            // btnSingalAlgorithm
            // 
            this.btnSingalAlgorithm.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSingalAlgorithm.Location = new System.Drawing.Point(312, 115);
            this.btnSingalAlgorithm.Name = "btnSingalAlgorithm";
            this.btnSingalAlgorithm.Size = new System.Drawing.Size(280, 61);
            this.btnSingalAlgorithm.TabIndex = 2;
            this.btnSingalAlgorithm.Text = "Single Round Algorithm";
            this.btnSingalAlgorithm.UseVisualStyleBackColor = true;
            // 
            // btnFullAlgorithm
            // 
            this.btnFullAlgorithm.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFullAlgorithm.Location = new System.Drawing.Point(600, 115);
            this.btnFullAlgorithm.Name = "btnFullAlgorithm";
            this.btnFullAlgorithm.Size = new System.Drawing.Size(280, 61);
            this.btnFullAlgorithm.TabIndex = 3;
            this.btnFullAlgorithm.Text = "Full Algorithm";
            this.btnFullAlgorithm.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(904, 622);
            this.Controls.Add(this.btnFullAlgorithm);
            this.Controls.Add(this.btnSingalAlgorithm);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnUpdat);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.btnExample);
            this.Controls.Add(this.btnAlgorithm);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.btnPermutation);
            this.Controls.Add(this.btnPermutationContraction);
            this.Controls.Add(this.btnPermutationExpansion);
            this.Controls.Add(this.btnRating);
            this.Controls.Add(this.btnShift);
            this.Controls.Add(this.btnSubstitution);
            this.Controls.Add(this.btnXor);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnXor;
        private System.Windows.Forms.Button btnSubstitution;
        private System.Windows.Forms.Button btnShift;
        private System.Windows.Forms.Button btnRating;
        private System.Windows.Forms.Button btnPermutationExpansion;
        private System.Windows.Forms.Button btnPermutationContraction;
        private System.Windows.Forms.Button btnPermutation;
        private System.Windows.Forms.Button btnExample;
        private System.Windows.Forms.Button btnAlgorithm;
        private System.Windows.Forms.Button btnEmail;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Button btnUpdat;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolAbout;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnSingalAlgorithm;
        private System.Windows.Forms.Button btnFullAlgorithm;


    }
}
