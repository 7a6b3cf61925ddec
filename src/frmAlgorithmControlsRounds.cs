using System;
using System.Drawing;
using System.Windows.Forms;

namespace DesApplication
{
    public class frmAlgorithmControlsRounds : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private double zoomWidth = 1, zoomHight = 1, zoomFont = 1;

        System.Windows.Forms.Button lbl_L = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_R = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_Ex = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_XOR1 = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_Sub = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_Per = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_XOR2 = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_R2 = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_L2 = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_C = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_D = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_ShiftL = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_ShiftR = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_Con = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_C2 = new System.Windows.Forms.Button();
        System.Windows.Forms.Button lbl_D2 = new System.Windows.Forms.Button();
        System.Windows.Forms.Button btnF = new System.Windows.Forms.Button();

        private string ExType = "";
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
            this.btnExplain = new System.Windows.Forms.Button();
            this.lblExplain = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnExplain
            // 
            this.btnExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExplain.Location = new System.Drawing.Point(1137, 496);
            this.btnExplain.Name = "btnExplain";
            this.btnExplain.Size = new System.Drawing.Size(75, 23);
            this.btnExplain.TabIndex = 7;
            this.btnExplain.Text = "Example";
            this.btnExplain.UseVisualStyleBackColor = true;
            // 
            // lblExplain
            // 
            this.lblExplain.BackColor = System.Drawing.Color.Transparent;
            this.lblExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExplain.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblExplain.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExplain.Location = new System.Drawing.Point(1018, 0);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(260, 564);
            this.lblExplain.TabIndex = 6;
            // 
            // frmAlgorithmControlsRounds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1278, 564);
            this.Controls.Add(this.btnExplain);
            this.Controls.Add(this.lblExplain);
            this.Name = "frmAlgorithmControlsRounds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmAlgorithmControls_Load);
            this.ResumeLayout(false);

        }

        #endregion
        public frmAlgorithmControlsRounds()
        {
            InitializeComponent();
            funCreatControl();
        }
        private void frmAlgorithmControls_Load(object sender, EventArgs e)
        {
            this.MaximizeBox = false;
            this.MinimizeBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            btnExplain.Hide();
            btnExplain.Click += new EventHandler(btnExplain_Click);

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmAlgorithm_Paint);
            //#########################################################
            //For size lblExplain
            int lblWidth = this.Width - (lbl_D.Location.X + lbl_D.Width + 70);

            lblExplain.Location = new Point(lbl_D.Location.X + lbl_D.Width + 70, lblExplain.Location.Y);
            lblExplain.Size = new Size(lblWidth - 15, lblExplain.Height);

            //For locat btnExplain
            int loX = lblExplain.Location.X + (lblExplain.Width - btnExplain.Width) / 2;
            int loY = lblExplain.Location.Y + lblExplain.Height + Convert.ToInt32(20 * zoomHight);
            btnExplain.Location = new Point(loX, loY);
        }
        private void btnExplain_Click(object sender, EventArgs e)
        {
            # region SwitchType
            if (ExType == "Per")
            {
                DesApplication.frmPermutation frmPm = new DesApplication.frmPermutation();
                frmPm.ShowDialog();
            }
            else if (ExType == "Ex")
            {
                DesApplication.frmPermutationExpansion frmPm = new DesApplication.frmPermutationExpansion();
                frmPm.ShowDialog();
            }
            else if (ExType == "Con")
            {
                DesApplication.frmPermutationContraction frmPm = new DesApplication.frmPermutationContraction();
                frmPm.ShowDialog();
            }
            else if (ExType == "Xor")
            {
                DesApplication.frmXor frmPm = new DesApplication.frmXor();
                frmPm.ShowDialog();
            }
            else if (ExType == "Sub")
            {
                DesApplication.frmSubstitution frmPm = new DesApplication.frmSubstitution();
                frmPm.ShowDialog();
            }
            else if (ExType == "Shift")
            {
                DesApplication.frmShift frmPm = new DesApplication.frmShift();
                frmPm.ShowDialog();
            }
            #endregion
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            funArrowSlash(e, lbl_Ex, lbl_XOR1);
        }


        private void funCreatControl()
        {
            funSetZoom();
            #region Creat_And_set_Locatio_Control 

            int lblW = Convert.ToInt16(zoomWidth * 150), lblH = Convert.ToInt16(zoomHight * 35);

            int lblWex = Convert.ToInt16(zoomWidth * 200), lblHex = Convert.ToInt16(zoomHight * 50);
            int lblWxor = Convert.ToInt16(zoomWidth * 54), lblHxor = Convert.ToInt16(zoomHight * 50);
            int lblWper = Convert.ToInt16(zoomWidth * 150), lblHper = Convert.ToInt16(zoomHight * 50);
            int loX = 0; int loY = 0;

            funCreatLbl(lbl_L, lblW, lblH, Convert.ToInt16(zoomWidth * 50), Convert.ToInt16(zoomHight * 50), "L");
            loX = lbl_L.Location.X + lbl_L.Width + Convert.ToInt16(zoomWidth * 80); loY = lbl_L.Location.Y;
            funCreatLbl(lbl_R, lblW, lblH, loX, loY, "R");

            loY = lbl_R.Location.Y + lbl_R.Height + Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_Ex, lblWex, lblHex, loX, loY, "Expansion / permutation");

            loY = lbl_Ex.Location.Y + lbl_Ex.Height + Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_XOR1, lblWxor, lblHxor, loX, loY, "");
            funXorPic(lbl_XOR1);

            loY = lbl_XOR1.Location.Y + lbl_XOR1.Height + Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_Sub, lblWex, lblHex, loX, loY, "Substitution / choice (S-box)");

            loY = lbl_Sub.Location.Y + lbl_Sub.Height + Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_Per, lblWper, lblHper, loX, loY, "Permutation (P)");

            loY = lbl_Per.Location.Y + lbl_Per.Height + Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_XOR2, lblWxor, lblHxor, loX, loY, "");
            funXorPic(lbl_XOR2);

            loY = lbl_XOR2.Location.Y + lbl_XOR2.Height + Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_R2, lblW, lblH, loX, loY, "R");

            loX = lbl_L.Location.X;
            funCreatLbl(lbl_L2, lblW, lblH, loX, loY, "L");
            funMiddel(lbl_R, lbl_Ex, lbl_XOR1, lbl_Sub, lbl_Per, lbl_XOR2, lbl_R2);


            #region//lblC
            loX = lbl_Ex.Location.X + lbl_Ex.Width + Convert.ToInt16(zoomWidth * 80); loY = lbl_R.Location.Y;
            funCreatLbl(lbl_C, lblW, lblH, loX, loY, "C");
            #endregion

            #region//lblD
            loX = lbl_C.Location.X + lbl_L.Width + Convert.ToInt16(zoomWidth * 80); loY = lbl_C.Location.Y;
            funCreatLbl(lbl_D, lblW, lblH, loX, loY, "D");
            #endregion

            loX = lbl_C.Location.X;
            loY = lbl_Ex.Location.Y;
            funCreatLbl(lbl_ShiftL, lblWper, lblHper, loX, loY, "Left shift(s)");

            loX = lbl_D.Location.X;
            funCreatLbl(lbl_ShiftR, lblWper, lblHper, loX, loY, "Left shift(s)");

            funCreatLbl(lbl_Con, lblWex, lblHex, loX, loY, "Permutation / contraction (Permuted choice 2)");

            loY = lbl_XOR1.Location.Y;
            int bW = lbl_ShiftR.Location.X + lbl_ShiftR.Width - lbl_ShiftL.Location.X;
            bW -= lbl_Con.Width;
            loX = lbl_ShiftL.Location.X + bW / 2;
            lbl_Con.Location = new Point(loX, loY);

            loX = lbl_C.Location.X;
            loY = lbl_R2.Location.Y;
            funCreatLbl(lbl_C2, lblW, lblH, loX, loY, "C");

            loX = lbl_D.Location.X;
            funCreatLbl(lbl_D2, lblW, lblH, loX, loY, "D");
            #endregion

            #region//Bit size
            funSetBitSizeHead(lbl_L, "4 bits");
            funSetBitSizeHead(lbl_R, "4 bits");
            funSetBitSizeHead(lbl_C, "5 bits");
            funSetBitSizeHead(lbl_D, "5 bits");

            funSetBitSize(lbl_Ex, "8");
            funSetBitSize(lbl_XOR1, "8");
            funSetBitSize(lbl_Sub, "4");
            funSetBitSize(lbl_Per, "4");


            //For Key8

            loX = lbl_Con.Location.X; loY = lbl_Con.Location.Y + lbl_Con.Height / 2;
            //For small area
            int loX_1 = lbl_XOR1.Location.X + lbl_XOR1.Width; int loMid = loX_1 + (loX - loX_1) / 2;
            //For loctaion lbl 
            loX = loMid - Convert.ToInt16(zoomWidth * 10);
            loY = loY + Convert.ToInt16(zoomHight * 10);

            System.Windows.Forms.Button Key8 = new System.Windows.Forms.Button();
            funCreatLblSize(Key8, Convert.ToInt16(zoomWidth * 25), Convert.ToInt16(zoomHight * 25), loX, loY, "8");
            funKLabel();
            funFLabel();
            #endregion

        }
        private void funFLabel()
        {
            int loX = lbl_Ex.Location.X;
            int loY = lbl_XOR1.Location.Y;
            funCreatLblSize(btnF, Convert.ToInt16(zoomWidth * 25), Convert.ToInt16(zoomHight * 25), loX, loY, "F");

        }
        private void funKLabel()
        {
            int loX = lbl_Con.Location.X; int loY = lbl_Con.Location.Y + lbl_Con.Height / 4;
            //For small area
            int loX_1 = lbl_XOR1.Location.X + lbl_XOR1.Width; int loMid_1 = loX_1 + Convert.ToInt16((loX - loX_1) / 1.2);
            //For loctaion lbl 
            loX = loMid_1 - Convert.ToInt16(zoomWidth * 10);
            loY = loY + Convert.ToInt16(zoomHight * 10);

            System.Windows.Forms.Button Key = new System.Windows.Forms.Button();
            funCreatLblSize(Key, Convert.ToInt16(zoomWidth * 25), Convert.ToInt16(zoomHight * 25), loX, loY, "K");
            Key.MouseHover -= btn_MouseHover;
            Key.BackColor = System.Drawing.Color.Transparent;
            Key.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            Key.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        }
        public void funSetZoom()
        {
            int Wh = 1294, Hi = 602;
            //######################################################################
            //Set locatin lblExplain
            this.lblExplain.Dock = System.Windows.Forms.DockStyle.None;
            //######################################################################
            this.Size = new System.Drawing.Size(Wh, Hi);
            this.lblExplain.Size = new System.Drawing.Size(260, 450);
            this.btnExplain.Size = new System.Drawing.Size(121, 44);

            this.lblExplain.Font = new System.Drawing.Font("Tahoma", 22.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExplain.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            #region//zoom
            double defWid = 1360, defHig = 768;
            System.Windows.Forms.Screen scrn1 = System.Windows.Forms.Screen.PrimaryScreen;

            double curWid, curHig;

            curWid = scrn1.Bounds.Width; zoomWidth = curWid / defWid; curHig = scrn1.Bounds.Height; zoomHight = curHig / defHig;
            double defR = defWid + defHig, curR = scrn1.Bounds.Width + scrn1.Bounds.Height; zoomFont = curR / defR;
            #endregion

            this.Size = new System.Drawing.Size(Convert.ToInt32(Wh * zoomWidth) + 30, Convert.ToInt32(Hi * zoomHight) + 30);
            this.lblExplain.Size = new System.Drawing.Size(Convert.ToInt32(lblExplain.Width * zoomWidth), Convert.ToInt32(lblExplain.Height * zoomHight));
            this.btnExplain.Size = new System.Drawing.Size(Convert.ToInt32(btnExplain.Width * zoomWidth), Convert.ToInt32(btnExplain.Height * zoomHight));


            double FontSize = lblExplain.Font.Size; FontSize *= zoomFont;
            this.lblExplain.Font = new System.Drawing.Font("Times New Roman", Convert.ToSingle(FontSize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            FontSize = btnExplain.Font.Size; FontSize *= zoomFont;
            this.btnExplain.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle(FontSize), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));

            //#########################################################
            //For Border
            this.lblExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;

            //#########################################################
            //For locat lblExplain
            int loX = this.Width - lblExplain.Width - Convert.ToInt32(40 * zoomWidth);
            int loY = Convert.ToInt32(40 * zoomHight);
            lblExplain.Location = new Point(loX, loY);

            //#########################################################
            //For locat btnExplain
            loX = lblExplain.Location.X + (lblExplain.Width - btnExplain.Width) / 2;
            loY = lblExplain.Location.Y + lblExplain.Height + Convert.ToInt32(20 * zoomHight);
            btnExplain.Location = new Point(loX, loY);
        }
        private void funSetBitSizeHead(System.Windows.Forms.Button lbl, string strText)
        {
            int lblW = Convert.ToInt16(zoomWidth * 50), lblH = Convert.ToInt16(zoomHight * 25);

            int loX = lbl.Location.X + (lbl.Width - lblW) / 2; int loY = lbl.Location.Y - lblH;
            System.Windows.Forms.Button lbl1 = new System.Windows.Forms.Button();
            funCreatLblSize(lbl1, lblW, lblH, loX, loY, strText);
        }
        private void funSetBitSize(System.Windows.Forms.Button lbl, string strText)
        {
            int loX = lbl.Location.X + lbl.Width / 2 + Convert.ToInt16(zoomWidth * 10); int loY = lbl.Location.Y + lbl.Height + Convert.ToInt16(zoomHight * 3);
            System.Windows.Forms.Button lbl8 = new System.Windows.Forms.Button();
            funCreatLblSize(lbl8, Convert.ToInt16(zoomWidth * 25), Convert.ToInt16(zoomHight * 25), loX, loY, strText);
        }
        private void funMiddel(params System.Windows.Forms.Control[] cons)
        {
            int MaxWidth = 0;
            foreach (System.Windows.Forms.Control c in cons)
                if (MaxWidth < c.Width)
                    MaxWidth = c.Width;
            foreach (System.Windows.Forms.Control c in cons)
                if (MaxWidth > c.Width)
                {
                    int MaxMin = MaxWidth - c.Width;
                    c.Location = new System.Drawing.Point(c.Location.X + MaxMin / 2, c.Location.Y);
                }

        }
        private void funCreatLblSize(System.Windows.Forms.Button btn, int Width, int High, int LocX, int LocY, string strText)
        {
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.AntiqueWhite;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AntiqueWhite;
            btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn.Location = new System.Drawing.Point(LocX, LocY);
            btn.Text = strText;
            btn.Size = new System.Drawing.Size(Width, High);
            btn.Font = new System.Drawing.Font("Arial", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            double FontSize = btn.Font.Size; FontSize *= zoomFont;
            btn.Font = new System.Drawing.Font("Arial", Convert.ToSingle(FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn.FlatAppearance.BorderSize = 0;
            btn.MouseHover += new EventHandler(btn_MouseHover);
            this.Controls.Add(btn);
        }
        private void funCreatLbl(System.Windows.Forms.Button btn, int Width, int High, int LocX, int LocY, string strText)
        {
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Wheat;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn.Location = new System.Drawing.Point(LocX, LocY);
            btn.Text = strText;
            btn.Size = new System.Drawing.Size(Width, High);
            btn.Font = new System.Drawing.Font("Arial", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            double FontSize = btn.Font.Size; FontSize *= zoomFont;
            btn.Font = new System.Drawing.Font("Arial", Convert.ToSingle(FontSize), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn.MouseHover += new EventHandler(btn_MouseHover);
            btn.Click += new EventHandler(btn_Click);
            this.Controls.Add(btn);
        }
        private void btn_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn;
            btn = (System.Windows.Forms.Button)sender;
            if (btn == lbl_Ex)
            {
                DesApplication.frmPermutationExpansion frmPm = new DesApplication.frmPermutationExpansion();
                frmPm.ShowDialog();
            }
            else if ((btn == lbl_XOR1) || (btn == lbl_XOR2))
            {
                DesApplication.frmXor frmPm = new DesApplication.frmXor();
                frmPm.ShowDialog();
            }
            else if (btn == lbl_Sub)
            {
                DesApplication.frmSubstitution frmPm = new DesApplication.frmSubstitution();
                frmPm.ShowDialog();
            }
            else if (btn == lbl_Per)
            {
                DesApplication.frmPermutation frmPm = new DesApplication.frmPermutation();
                frmPm.ShowDialog();
            }
            else if ((btn == lbl_ShiftL) || (btn == lbl_ShiftR))
            {
                DesApplication.frmShift frmPm = new DesApplication.frmShift();
                frmPm.ShowDialog();
            }
            else if (btn == lbl_Con)
            {
                DesApplication.frmPermutationContraction frmPm = new DesApplication.frmPermutationContraction();
                frmPm.ShowDialog();
            }
        }
        private void btn_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.Button btn;
            btn = (System.Windows.Forms.Button)sender;
            btnExplain.Hide(); ExType = "";
            if (btn == lbl_L)
            {
                lblExplain.Text = "The L half";
            }
            else if (btn == lbl_R)
            {
                lblExplain.Text = "The R half";
            }
            else if (btn == lbl_Ex)
            {
                lblExplain.Text = "The R input is expanded to 8 bits by using a permutation plus an expansion";
                btnExplain.Show(); ExType = "Ex";
            }
            else if (btn == lbl_XOR1)
            {
                lblExplain.Text = "The resulting 8 bits are XORed with Key";
                btnExplain.Show(); ExType = "Xor";
            }
            else if (btn == lbl_Sub)
            {
                lblExplain.Text = "The 8-bit result passes through a substitution function that produces a 4-bit output";
                btnExplain.Show(); ExType = "Sub";
            }
            else if (btn == lbl_Per)
            {
                lblExplain.Text = "The 4-bit output from the eight S-boxes is then permuted";
                btnExplain.Show(); ExType = "Per";
            }
            else if (btn == lbl_XOR2)
            {
                lblExplain.Text = "The resulting 4 bits are XORed with the L input";
                btnExplain.Show(); ExType = "Xor";
            }
            else if (btn == lbl_L2)
            {
                lblExplain.Text = "The new L half is simply the old R half";
            }
            else if (btn == lbl_R2)
            {
                lblExplain.Text = "The new R half";
            }
            else if (btn == lbl_C)
            {
                lblExplain.Text = "The C half";
            }
            else if (btn == lbl_D)
            {
                lblExplain.Text = "The D half";
            }
            else if ((btn == lbl_ShiftL) || (btn == lbl_ShiftR))
            {
                lblExplain.Text = "The C and D are separately subjected to a circular left shift";
                btnExplain.Show(); ExType = "Shift";
            }
            else if (btn == lbl_Con)
            {
                lblExplain.Text = "They shifted values serve as input to Permuted Choice Two , which produces a 8-bit output that serves as input to the function F.";
                btnExplain.Show(); ExType = "Con";
            }
            else if (btn == lbl_C2)
            {
                lblExplain.Text = "The new C half";
            }
            else if (btn == lbl_D2)
            {
                lblExplain.Text = "The new D half";
            }
            else if (btn == btnF)
            {
                lblExplain.Text = "F function contain: \n1 - Expansion \n2 - XOR with K \n3 - Substitution \n4 - Permutation  ";
            }
            else
            {
                lblExplain.Text = "Bit size";
            }
        }
        private void funXorPic(System.Windows.Forms.Button lbl)
        {
            lbl.BackgroundImage = DesApplication.Properties.Resources._2;
            lbl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            lbl.BackColor = System.Drawing.Color.Transparent;
            lbl.FlatAppearance.BorderSize = 0;
        }
        private void frmAlgorithm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            System.Drawing.Rectangle rectangle = this.ClientRectangle;
            graphics.FillRectangle(System.Drawing.Brushes.White, rectangle);
            #region arrow
            funArrow(e, lbl_D, lbl_ShiftR);
            funArrow(e, lbl_C, lbl_ShiftL);
            funArrowSlash(e, lbl_Ex, lbl_XOR1);
            funArrowSlash(e, lbl_XOR1, lbl_Sub);
            funArrowSlash(e, lbl_Sub, lbl_Per);
            funArrowSlash(e, lbl_Per, lbl_XOR2);
            funArrow(e, lbl_XOR2, lbl_R2);
            funArrow2(e, lbl_L, lbl_XOR2);
            funArrow3(e, lbl_ShiftR, lbl_Con, lbl_D2);
            funArrow4(e, lbl_ShiftL, lbl_Con, lbl_C2);
            funArrow5(e, lbl_R, lbl_Ex, lbl_L2);
            funArrowHor(e, lbl_Con, lbl_XOR1);
            #endregion

            //##################################################################################
            //Drawing rectangle with dash
            System.Drawing.Graphics graphics1 = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            int X = lbl_Ex.Location.X - Convert.ToInt16(zoomWidth * 10);
            int Y = lbl_Ex.Location.Y - Convert.ToInt16(zoomHight * 10);
            int W = lbl_Ex.Width + Convert.ToInt16(zoomWidth * 15);
            int H = lbl_Per.Location.Y + lbl_Per.Height - lbl_Ex.Location.Y + Convert.ToInt16(zoomHight * 15);

            float[] DashValues = { 3, 1 };
            pen1.DashPattern = DashValues;

            graphics1.DrawRectangle(pen1, X, Y, W, H);
            pen1.Dispose();

        }
        private void funArrowSlash(System.Windows.Forms.PaintEventArgs e, System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblTo)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            int X1 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y1 = lblFrom.Location.Y + lblFrom.Height;
            int X2 = lblTo.Location.X + lblTo.Width / 2;
            int Y2 = lblTo.Location.Y;
            graphics.DrawLine(pen1, X1, Y1, X2, Y2);
            pen1.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            graphics.DrawLine(pen1, X1 + Convert.ToInt16(zoomWidth * 7), Y1 + Convert.ToInt16(zoomHight * 5), X2 - Convert.ToInt16(zoomWidth * 8), Y2 - Convert.ToInt16(zoomHight * 10));
            pen1.Dispose();
        }
        private void funArrow(System.Windows.Forms.PaintEventArgs e, System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblTo)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            int X1 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y1 = lblFrom.Location.Y + lblFrom.Height;
            int X2 = lblTo.Location.X + lblTo.Width / 2;
            int Y2 = lblTo.Location.Y;
            graphics.DrawLine(pen1, X1, Y1, X2, Y2);
            pen1.Dispose();
        }
        private void funArrow2(System.Windows.Forms.PaintEventArgs e, System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblTo)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            int X1 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y1 = lblFrom.Location.Y + lblFrom.Height;
            int X2 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y2 = lblTo.Location.Y + lblTo.Height / 2;
            graphics.DrawLine(pen1, X1, Y1, X2, Y2);
            pen1.Dispose();

            System.Drawing.Graphics graphics1 = e.Graphics;
            graphics1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen11 = new System.Drawing.Pen(Color.Black, 3);
            pen11.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen11.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            int X21 = lblTo.Location.X;
            int Y21 = lblTo.Location.Y + lblTo.Height / 2;
            graphics1.DrawLine(pen11, X2, Y2, X21, Y21);
            pen11.Dispose();



        }
        private void funArrow3(System.Windows.Forms.PaintEventArgs e
            , System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblMidell, System.Windows.Forms.Button lblTo)
        {
            int X1 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y1 = lblFrom.Location.Y + lblFrom.Height;
            System.Drawing.Point p2 = new System.Drawing.Point(X1, Y1);

            int X2 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y2 = lblMidell.Location.Y - Y1;
            Y2 = Y1 + Y2 / 4;
            System.Drawing.Point p20 = new System.Drawing.Point(X2, Y2);

            funLineByPoint(e, p2, p20, false);

            int X3 = lblFrom.Location.X + Convert.ToInt16(lblFrom.Width / 1.333);
            int Y3 = Y2;
            System.Drawing.Point p3 = new System.Drawing.Point(X3, Y3);

            int X = lblMidell.Location.X + Convert.ToInt16(lblMidell.Width / 1.333);
            int Y = lblMidell.Location.Y;
            System.Drawing.Point p = new System.Drawing.Point(X, Y);
            int X12 = X;
            int Y12 = Y2;
            System.Drawing.Point p12 = new System.Drawing.Point(X12, Y12);
            funLineByPoint(e, p12, p, true);

            funLineByPoint(e, p12, p3, false);

            int Y14 = lblTo.Location.Y - (lblMidell.Location.Y + lblMidell.Height);

            int X3_1 = lblTo.Location.X + lblTo.Width / 2;
            int Y3_1 = lblTo.Location.Y - Y14 / 8;
            System.Drawing.Point p3_1 = new System.Drawing.Point(X3_1, Y3_1);

            int X2_1 = lblTo.Location.X + lblTo.Width / 2;
            int Y2_1 = lblTo.Location.Y;
            System.Drawing.Point p2_1 = new System.Drawing.Point(X2_1, Y2_1);

            funLineByPoint(e, p3_1, p2_1, true);

            int X3_12 = X3;
            int Y3_12 = Y3_1;
            System.Drawing.Point p3_12 = new System.Drawing.Point(X3_12, Y3_12);
            funLineByPoint(e, p3_1, p3_12, false);

            funLineByPoint(e, p3, p3_12, false);

        }
        private void funArrow4(System.Windows.Forms.PaintEventArgs e
            , System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblMidell, System.Windows.Forms.Button lblTo)
        {
            int X1 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y1 = lblFrom.Location.Y + lblFrom.Height;
            System.Drawing.Point p2 = new System.Drawing.Point(X1, Y1);

            int X2 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y2 = lblMidell.Location.Y - Y1;
            Y2 = Y1 + Y2 / 4;
            System.Drawing.Point p20 = new System.Drawing.Point(X2, Y2);

            funLineByPoint(e, p2, p20, false);

            int X3 = lblFrom.Location.X + Convert.ToInt16(lblFrom.Width / 4);
            int Y3 = Y2;
            System.Drawing.Point p3 = new System.Drawing.Point(X3, Y3);

            int X = lblMidell.Location.X + Convert.ToInt16(lblMidell.Width / 4);
            int Y = lblMidell.Location.Y;
            System.Drawing.Point p = new System.Drawing.Point(X, Y);
            int X12 = X;
            int Y12 = Y2;
            System.Drawing.Point p12 = new System.Drawing.Point(X12, Y12);
            funLineByPoint(e, p12, p, true);

            funLineByPoint(e, p12, p3, false);

            int Y14 = lblTo.Location.Y - (lblMidell.Location.Y + lblMidell.Height);

            int X3_1 = lblTo.Location.X + lblTo.Width / 2;
            int Y3_1 = lblTo.Location.Y - Y14 / 8;
            System.Drawing.Point p3_1 = new System.Drawing.Point(X3_1, Y3_1);

            int X2_1 = lblTo.Location.X + lblTo.Width / 2;
            int Y2_1 = lblTo.Location.Y;
            System.Drawing.Point p2_1 = new System.Drawing.Point(X2_1, Y2_1);

            funLineByPoint(e, p3_1, p2_1, true);

            int X3_12 = X3;
            int Y3_12 = Y3_1;
            System.Drawing.Point p3_12 = new System.Drawing.Point(X3_12, Y3_12);
            funLineByPoint(e, p3_1, p3_12, false);

            funLineByPoint(e, p3, p3_12, false);

        }
        private void funArrow5(System.Windows.Forms.PaintEventArgs e
            , System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblMidell, System.Windows.Forms.Button lblTo)
        {
            funArrow(e, lblFrom, lblMidell);

            int X1 = lblFrom.Location.X + lblFrom.Width / 2;
            int Y1 = lblMidell.Location.Y - (lblFrom.Location.Y + lblFrom.Height);
            int Y2 = lblFrom.Location.Y + lblFrom.Height + Y1 / 2;
            System.Drawing.Point p2 = new System.Drawing.Point(X1, Y2);

            int Y14 = lblFrom.Location.X - (lblTo.Location.X + lblTo.Width);
            int X14 = lblTo.Location.X + lblTo.Width + Y14 / 2;

            int X2 = X14;
            int Y3 = Y2;
            System.Drawing.Point p3 = new System.Drawing.Point(X2, Y3);

            funLineByPoint(e, p2, p3, false);

            int X3 = lblTo.Location.X + lblTo.Width / 2;
            int Y4 = lblTo.Location.Y;
            System.Drawing.Point p4 = new System.Drawing.Point(X3, Y4);

            funLineByPoint(e, p3, p4, true);

        }
        private void funArrowHor(System.Windows.Forms.PaintEventArgs e, System.Windows.Forms.Button lblFrom, System.Windows.Forms.Button lblTo)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            int X1 = lblFrom.Location.X;
            int Y1 = lblFrom.Location.Y + lblFrom.Height / 2;
            int X2 = lblTo.Location.X + lblTo.Width;
            int Y2 = lblTo.Location.Y + lblTo.Height / 2;
            graphics.DrawLine(pen1, X1, Y1, X2, Y2);

            int X = X2 + (X1 - X2) / 2;
            X1 = X - 10;
            Y1 += 10;

            X2 = X + 10;
            Y2 -= 10;
            pen1.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            graphics.DrawLine(pen1, X1, Y1, X2, Y2);
            pen1.Dispose();
        }
        private void funLineByPoint(System.Windows.Forms.PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            if (isArrow)
                pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            graphics.DrawLine(pen1, pFrom, pTo);
            pen1.Dispose();
        }
        private void funPoint(System.Windows.Forms.PaintEventArgs e, Point pp)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            System.Drawing.Pen pen1 = new System.Drawing.Pen(Color.Black, 3);
            pen1.StartCap = System.Drawing.Drawing2D.LineCap.Round;

            graphics.DrawLine(pen1, pp.X, pp.Y, pp.X + 2, pp.Y + 2);
            pen1.Dispose();
        }

        private System.Windows.Forms.Button btnExplain;
        private System.Windows.Forms.Label lblExplain;
    }
}
