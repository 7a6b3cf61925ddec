/*
 * Draws an interactive WinForms diagram of an encryption flow with an 8-bit plaintext path and a
 * 10-bit key path, using flat buttons as boxes and GDI+ lines as arrows. The constructor runs
 * funCreatControl, which first calls funSetZoom to scale everything against a 1360x768 reference
 * screen, then places each box relative to boxes already placed, and finally adds small bit-width
 * tags. The Load handler moves the explanation label to the right of the D box and hooks Paint,
 * which redraws every arrow from the boxes' current positions. Hovering a box sets the explanation
 * text and may show one of two buttons; clicking some boxes opens a modal dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmAlgorithmControls : Form
    {
        /// <summary>
        /// Scale factors applied to every size, offset and font; they stay 1 until funSetZoom sets
        /// them from the primary screen, so funSetZoom must run before any box is built.
        /// </summary>
        double zoomWidth = 1, zoomHight = 1, zoomFont = 1;
        /// <summary>
        /// Diagram boxes, created here so funCreatControl can configure them and so the click and
        /// hover handlers can tell them apart by reference equality.
        /// </summary>
        Button lbl_PlaintText = new Button();
        Button lbl_IP = new Button();
        Button lbl_L = new Button();
        Button lbl_R = new Button();
        Button lbl_Round1 = new Button();
        Button lbl_Round2 = new Button();
        Button lbl_R2 = new Button();
        Button lbl_L2 = new Button();

        Button lbl_FnlSwapL = new Button();
        Button lbl_FnlSwapR = new Button();
        Button lbl_InverIP = new Button();
        Button lbl_Output = new Button();

        Button lbl_Key = new Button();
        Button lbl_PC1 = new Button();
        Button lbl_C = new Button();
        Button lbl_D = new Button();
        Button lbl_KeyRound1 = new Button();
        Button lbl_KeyRound2 = new Button();


        public frmAlgorithmControls()
        {
            // InitializeComponent must come first because funSetZoom resizes lblExplain, btnShow
            // and btnExplain, which it creates.
            InitializeComponent();
            funCreatControl();
        }
        #region event function

        /// <summary>
        /// Runs after the constructor has laid out every box, so the explanation area can be sized
        /// from the final position of lbl_D.
        /// </summary>
        private void frmAlgorithmControls_Load(object sender, EventArgs e)
        {
            MaximizeBox = false; MinimizeBox = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            btnExplain.Click += btnExplain_Click;
            btnShow.Click += btnShow_Click;
            // Both buttons start hidden; btn_MouseHover shows at most one of them at a time.
            btnExplain.Hide(); btnShow.Hide();
            Paint += frmAlgorithm_Paint;
            // The explanation label fills the space right of lbl_D after a 70-pixel gap. At zoom 1
            // lbl_D ends at x 722, so the label starts at 792 and, with a form width of 1324, gets
            // 532 minus 15, i.e. 517 pixels.
            int width = this.Width - (lbl_D.Location.X + lbl_D.Width + 70);
            lblExplain.Location = new Point((lbl_D.Location.X + lbl_D.Width + 70), lblExplain.Location.Y);
            lblExplain.Size = new Size(width - 15, lblExplain.Height);
            // Centres the buttons under the label; both share one spot, which works because the
            // hover handler never shows both.
            int xLoc = lblExplain.Location.X + ((lblExplain.Width - btnExplain.Width) / 2);
            // Keeps the label's Y from funSetZoom and puts the buttons 20 scaled pixels below its
            // bottom.
            int yLoc = lblExplain.Location.Y + lblExplain.Height + Convert.ToInt32(20 * zoomHight);
            btnExplain.Location = new Point(xLoc, yLoc);
            btnShow.Location = new Point(xLoc, yLoc);
        }

        void btnExplain_Click(object sender, EventArgs e)
        {
            // Opens the permutation dialog modally; the same dialog opens on clicking the IP,
            // inverse IP or PC1 boxes.
            frmPermutation frPer = new frmPermutation();
            frPer.ShowDialog();
        }
        void btnShow_Click(object sender, EventArgs e)
        {
            // Opens the rounds dialog modally, as a click on any round box does.
            frmAlgorithmControlsRounds frAlgoContRound = new frmAlgorithmControlsRounds();
            frAlgoContRound.ShowDialog();
        }

        #endregion


        #region screen design
        /// <summary>
        /// Builds every box in a fixed order because each position is computed from boxes placed
        /// earlier; IP, plaintext, inverse IP and PC1 are moved after placement, and the bit-width
        /// tags come last since they read final positions once.
        /// </summary>
        private void funCreatControl()
        {
            funSetZoom();
            int x = 0, y = 0;
            // Convert.ToInt16 rounds the scaled value to the nearest integer, ties to even; the
            // resulting 180x35 base is used for the wide boxes.
            int wPL = Convert.ToInt16(zoomWidth * 180);
            int hPL = Convert.ToInt16(zoomHight * 35);

            int wLR = Convert.ToInt16(zoomWidth * 108); int hLR = Convert.ToInt16(zoomHight * 30);
            int hRound = Convert.ToInt16(zoomHight * 40);

            //plaintext
            funCreatLbl(lbl_PlaintText, wPL, hPL, //size 
            Convert.ToInt16(zoomWidth * 50), Convert.ToInt16(zoomHight * 50), "Plaintext"); //locatin
            // Each box sits below the previous one with a scaled gap; at zoom 1 plaintext spans y
            // 50 to 85, so IP starts at 115.
            x = lbl_PlaintText.Location.X; y = lbl_PlaintText.Location.Y + lbl_PlaintText.Height + Convert.ToInt16(zoomHight * 30);
            //arrow 1
            //ip
            funCreatLbl(lbl_IP, wPL, hPL, //size 
            x, y, "Initial permutation"); //locatin
            //arrow 2
            x = lbl_IP.Location.X; y = lbl_IP.Location.Y + lbl_IP.Height + Convert.ToInt16(zoomHight * 50);
            //L
            funCreatLbl(lbl_L, wLR, hLR, x, y, "L");
            // R sits right of L with an 80-pixel gap; at zoom 1 L is at x 50, width 108, so R
            // starts at x 238.
            x = lbl_L.Location.X + lbl_L.Width + Convert.ToInt16(zoomWidth * 80); y = lbl_L.Location.Y;
            //R
            funCreatLbl(lbl_R, wLR, hLR, x, y, "R");
            //arrow 3 & 4
            x = lbl_L.Location.X; y = lbl_R.Location.Y + lbl_R.Height + Convert.ToInt16(zoomHight * 30);
            // A round box spans from L's left edge to R's right edge so it covers both halves: 238
            // + 108 - 50 = 296 at zoom 1.
            int wRound = lbl_R.Location.X + lbl_R.Width - lbl_L.Location.X;
            //Round 1
            funCreatLbl(lbl_Round1, wRound, hRound, x, y, "Round 1");
            //arrow 5
            y = lbl_Round1.Location.Y + lbl_Round1.Height + Convert.ToInt16(zoomHight * 30);
            //Round 2
            funCreatLbl(lbl_Round2, wRound, hRound, x, y, "Round 2");
            //arrow 6
            x = lbl_R.Location.X; y = lbl_Round2.Location.Y + lbl_Round2.Height + Convert.ToInt16(zoomHight * 30);
            //1L
            funCreatLbl(lbl_R2, wLR, hLR, x, y, "R");
            //arrow 8
            y = lbl_R2.Location.Y + lbl_R2.Height + Convert.ToInt16(zoomHight * 50);
            // The final-swap R box sits in the same column as R2, 50 scaled pixels below it.
            funCreatLbl(lbl_FnlSwapR, wLR, hLR, x, y, "R");
            //1R
            x = lbl_L.Location.X; y = lbl_R2.Location.Y;
            // L2 shares R2's row, in L's column.
            funCreatLbl(lbl_L2, wLR, hLR, x, y, "L");
            //arrow 7
            x = lbl_L.Location.X; y = lbl_FnlSwapR.Location.Y;
            // The final-swap L box shares the final-swap R row; the inverse IP box is created at
            // this same spot only so its width is set before it is centred below.
            funCreatLbl(lbl_FnlSwapL, wLR, hLR, x, y, "L");
            //inverse permutation
            funCreatLbl(lbl_InverIP, wPL, hPL, x, y, "Inverse initial permutation");
            //arrow 9
            y = lbl_FnlSwapR.Location.Y + lbl_FnlSwapR.Height + Convert.ToInt16(zoomHight * 50);
            // Centres the inverse IP box under the span of the two swap boxes: at zoom 1 the span
            // is 296, minus its width 180 leaves 116, so x = 50 + 58 = 108.
            int wInver = lbl_FnlSwapR.Location.X + lbl_FnlSwapR.Width - lbl_FnlSwapL.Location.X;
            wInver -= lbl_InverIP.Width;
            x = lbl_FnlSwapL.Location.X + (wInver / 2);
            lbl_InverIP.Location = new Point(x, y);
            //ip
            x = lbl_InverIP.Location.X; y = lbl_IP.Location.Y;
            // IP and plaintext are shifted to the inverse IP column so the top and bottom of the
            // data path line up; this must follow the centring above because it uses that X.
            lbl_IP.Location = new Point(x, y);
            lbl_PlaintText.Location = new Point(x, lbl_PlaintText.Location.Y);
            //output
            //arrow 10
            x = lbl_InverIP.Location.X;
            y = lbl_InverIP.Location.Y + lbl_InverIP.Height + Convert.ToInt16(zoomHight * 30);
            // The ciphertext box sits 30 scaled pixels below the inverse IP box in the same
            // column.
            funCreatLbl(lbl_Output, wPL, hPL, x, y, "Ciphertext");



            #region Key's control
            //left & right
            x = lbl_R.Location.X + lbl_R.Width + Convert.ToInt16(zoomWidth * 80); y = lbl_R.Location.Y;
            //C
            funCreatLbl(lbl_C, wLR, hLR, x, y, "C");
            // Uses lbl_L's width, which equals lbl_C's since both are wLR wide; at zoom 1 C starts
            // at 426 and D at 614.
            x = lbl_C.Location.X + lbl_L.Width + Convert.ToInt16(zoomWidth * 80); y = lbl_C.Location.Y;
            //D
            funCreatLbl(lbl_D, wLR, hLR, x, y, "D");
            //arrow 11 & 12
            x = lbl_C.Location.X; y = lbl_Round1.Location.Y;
            // The key round boxes span from C's left to D's right, 296 at zoom 1, and share the
            // rows of the data round boxes so the horizontal arrows between them stay level.
            wRound = lbl_D.Location.X + lbl_D.Width - lbl_C.Location.X;
            //Round 1
            funCreatLbl(lbl_KeyRound1, wRound, hRound, x, y, "Round 1");
            //arrow 13
            y = lbl_Round2.Location.Y;
            //Round 2
            funCreatLbl(lbl_KeyRound2, wRound, hRound, x, y, "Round 2");
            //arrow 14
            funCreatLbl(lbl_PC1, wPL, hPL, x, y, "Permuted choice 1"); //locatin
            // PC1 was created at the key round 2 spot only to fix its width; it now moves to IP's
            // row and is centred over C and D, x = 426 + (296 - 180) / 2 = 484 at zoom 1.
            y = lbl_IP.Location.Y;
            wInver = lbl_D.Location.X + lbl_D.Width - lbl_C.Location.X;
            wInver -= lbl_PC1.Width;
            x = lbl_C.Location.X + (wInver / 2);
            lbl_PC1.Location = new Point(x, y);

            // The key box takes plaintext's row and PC1's column.
            y = lbl_PlaintText.Location.Y;
            //Key
            funCreatLbl(lbl_Key, wPL, hPL, //size 
           x, y, "Key"); //locatin

            //bitsize
            funSetBitSizeHead(lbl_PlaintText, "8 bits");
            // Tags are placed only now because each reads its box's final location once and is
            // never moved again.
            funSetBitSizeDownRight(lbl_PlaintText, "8");
            funSetBitSizeDownRight(lbl_IP, "8");
            funSetBitSizeUpLeft(lbl_L, "4");
            funSetBitSizeUpRight(lbl_R, "4");
            funSetBitSizeDownLeft(lbl_L, "4");
            funSetBitSizeDownRight(lbl_R, "4");
            funSetBitSizeDownRight(lbl_Round1, "8");
            funSetBitSizeUpLeft(lbl_L2, "4"); funSetBitSizeUpRight(lbl_R2, "4");
            funSetBitSizeDownLeft(lbl_FnlSwapL, "4"); funSetBitSizeDownRight(lbl_FnlSwapR, "4");
            funSetBitSizeUpRight(lbl_InverIP, "8");
            funSetBitSizeUpRight(lbl_Output, "8");

            // Key-path tags mirror the data-path ones with 10-bit and 5-bit widths.
            funSetBitSizeHead(lbl_Key, "10 bits");
            funSetBitSizeDownRight(lbl_Key, "10");
            funSetBitSizeDownRight(lbl_PC1, "10");
            funSetBitSizeUpLeft(lbl_C, "5"); funSetBitSizeUpRight(lbl_D, "5");
            funSetBitSizeDownLeft(lbl_C, "5"); funSetBitSizeDownRight(lbl_D, "5");
            funSetBitSizeDownRight(lbl_KeyRound1, "10");
            // These tags sit between each key round box and its data round box, next to the
            // horizontal arrow drawn by funArrowHor.
            funSetBitSizeLeft(lbl_KeyRound1, lbl_Round1, "8");
            funSetBitSizeLeft(lbl_KeyRound2, lbl_Round2, "8");
            #endregion

        }
        /// <summary>
        /// Resets base sizes and fonts, then scales them; because the bases are reset at the top, a
        /// second call does not compound the scaling.
        /// </summary>
        public void funSetZoom()
        {
            int width = 1294;
            int hight = 680;

            // Undocking is needed or the Size and Location set below would be overridden by the
            // right dock from the designer.
            lblExplain.Dock = DockStyle.None;
            this.Size = new Size(width, hight);
            lblExplain.Size = new Size(260, 450);
            btnShow.Size = new Size(121, 44);
            btnExplain.Size = new Size(121, 44);

            lblExplain.Font = new Font("Tahoma", 22.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnShow.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnExplain.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            #region zoom
            double oldWidth = 1360;
            double oldHight = 768;

            Screen myScreen = Screen.PrimaryScreen;

            double xWidth = myScreen.Bounds.Width;
            // Separate horizontal and vertical factors against 1360x768; on a 1920x1080 screen
            // zoomWidth is about 1.4118 and zoomHight 1.40625.
            zoomWidth = xWidth / oldWidth;
            double yHight = myScreen.Bounds.Height;
            zoomHight = yHight / oldHight;

            double sumOldScreen = oldWidth + oldHight;
            double sumScreen = myScreen.Bounds.Width + myScreen.Bounds.Height;
            // Fonts scale by the ratio of width-plus-height sums, 3000 / 2128 ≈ 1.41 for
            // 1920x1080, so text grows with the overall screen size.
            zoomFont = sumScreen / sumOldScreen;

            // At 1920x1080 this gives 1827 + 30 by 956 + 30, i.e. 1857x986.
            this.Size = new Size(Convert.ToInt32(width * +zoomWidth) + 30, Convert.ToInt32(hight * +zoomHight) + 30);

            lblExplain.Size = new Size(Convert.ToInt32(lblExplain.Width * zoomWidth), Convert.ToInt32(lblExplain.Height * zoomHight));
            btnShow.Size = new Size(Convert.ToInt32(btnShow.Width * zoomWidth), Convert.ToInt32(btnShow.Height * zoomHight));
            btnExplain.Size = new Size(Convert.ToInt32(btnExplain.Width * zoomWidth), Convert.ToInt32(btnExplain.Height * zoomHight));

            // The font size is read back from the base font just assigned, so the scale is applied
            // to that base, not to an already scaled size.
            double size = Convert.ToDouble(lblExplain.Font.Size);
            size *= zoomFont;
            lblExplain.Font = new Font("Times New Roman", Convert.ToSingle(size), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            size = Convert.ToDouble(btnShow.Font.Size);
            size *= zoomFont;
            btnShow.Font = new Font("Tahoma", Convert.ToSingle(size), FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            size = Convert.ToDouble(btnExplain.Font.Size);
            size *= zoomFont;
            btnExplain.Font = new Font("Tahoma", Convert.ToSingle(size), FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));

            lblExplain.BorderStyle = BorderStyle.None;

            // Right-aligns the label 40 scaled pixels from the form edge; the Load handler later
            // replaces this X but keeps the Y.
            int x = this.Width - lblExplain.Width - Convert.ToInt32(40 * zoomWidth);
            int y = Convert.ToInt32(40 * zoomHight);
            lblExplain.Location = new Point(x, y);

            // Centres both buttons under the label, matching what the Load handler recomputes.
            x = lblExplain.Location.X + ((lblExplain.Width - btnShow.Width) / 2);
            y = lblExplain.Location.Y + lblExplain.Height + Convert.ToInt32(20 * zoomHight);
            btnShow.Location = new Point(x, y);
            btnExplain.Location = new Point(x, y);
            #endregion
        }
        /// <summary>
        /// Places a centred 60x25 tag directly above the box; tags are not kept in fields, so
        /// hovering one falls through to the "Bit size" text.
        /// </summary>
        private void funSetBitSizeHead(Button lbl, string strText)
        {
            int width = Convert.ToInt16(zoomWidth * 60);
            int hight = Convert.ToInt16(zoomHight * 25);
            int x = lbl.Location.X + ((lbl.Width - width) / 2);
            int y = lbl.Location.Y - hight;
            Button btnBitSize = new Button();
            funCreatLblSize(btnBitSize, width, hight, x, y, strText);
        }
        /// <summary>
        /// Puts a tag halfway between lbl2's right edge and lbl1's left edge, nudged 10 left and 10
        /// down from lbl1's middle; at zoom 1 for key round 1 and round 1 that is x = 346 + 40 - 10
        /// = 376, y = 260 + 20 + 10 = 290.
        /// </summary>
        private void funSetBitSizeLeft(Button lbl1, Button lbl2, string strText)
        {
            int x1 = lbl1.Location.X;
            int x2 = lbl2.Location.X + lbl2.Width;
            int y = lbl1.Location.Y + lbl1.Height / 2;
            int x = x2 + (x1 - x2) / 2;
            x = x - Convert.ToInt16(zoomWidth * 10);
            y = y + Convert.ToInt16(zoomHight * 10);
            Button btnBitSize = new Button();
            funCreatLblSize(btnBitSize, Convert.ToInt16(zoomWidth * 30), Convert.ToInt16(zoomHight * 25), x, y, strText);
        }
        /// <summary>
        /// Places a tag above the box, starting 10 scaled pixels right of its centre line, beside
        /// the incoming arrow.
        /// </summary>
        private void funSetBitSizeUpRight(Button lbl, string strText)
        {
            int width = Convert.ToInt16(zoomWidth * 30);
            int hight = Convert.ToInt16(zoomHight * 25);
            int x = lbl.Location.X + (lbl.Width / 2) + Convert.ToInt16(zoomWidth * 10);
            int y = lbl.Location.Y - hight;
            Button btnBitSize = new Button();
            funCreatLblSize(btnBitSize, width, hight, x, y, strText);
        }
        /// <summary>
        /// Mirror of the up-right tag: ends 10 scaled pixels left of the centre line.
        /// </summary>
        private void funSetBitSizeUpLeft(Button lbl, string strText)
        {
            int width = Convert.ToInt16(zoomWidth * 30);
            int hight = Convert.ToInt16(zoomHight * 25);
            int x = lbl.Location.X + (lbl.Width / 2) - width - Convert.ToInt16(zoomWidth * 10);
            int y = lbl.Location.Y - hight;
            Button btnBitSize = new Button();
            funCreatLblSize(btnBitSize, width, hight, x, y, strText);
        }
        /// <summary>
        /// Places a tag just below the box, starting 10 scaled pixels right of its centre, beside
        /// the outgoing arrow.
        /// </summary>
        private void funSetBitSizeDownRight(Button lbl, string strText)
        {
            int x = lbl.Location.X + (lbl.Width / 2) + Convert.ToInt16(zoomWidth * 10);
            int y = lbl.Location.Y + lbl.Height;
            Button btnBitSize = new Button();
            funCreatLblSize(btnBitSize, Convert.ToInt16(zoomWidth * 30), Convert.ToInt16(zoomHight * 25), x, y, strText);
        }
        /// <summary>
        /// Mirror of the down-right tag, ending 10 scaled pixels left of the centre line.
        /// </summary>
        private void funSetBitSizeDownLeft(Button lbl, string strText)
        {
            int width = Convert.ToInt16(zoomWidth * 30);
            int hight = Convert.ToInt16(zoomHight * 25);
            int x = lbl.Location.X + (lbl.Width / 2) - width - Convert.ToInt16(zoomWidth * 10);
            int y = lbl.Location.Y + lbl.Height;
            Button btnBitSize = new Button();
            funCreatLblSize(btnBitSize, width, hight, x, y, strText);
        }

        #endregion


        #region function
        /// <summary>
        /// Styles a bit-width tag as a borderless, transparent flat button; it gets the hover
        /// handler but no click handler.
        /// </summary>
        void funCreatLblSize(Button btn, int Width, int High, int LocX,
             int LocY, string strText)
        {
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.AntiqueWhite;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AntiqueWhite;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(LocX, LocY);
            btn.Text = strText;
            btn.Size = new Size(Width, High);
            btn.Font = new Font("Arial", 8.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // Scales the 8.75-point base by zoomFont, e.g. about 12.3 points at 1920x1080.
            double size = Convert.ToDouble(btn.Font.Size);
            size *= zoomFont;
            btn.Font = new Font("Arial", Convert.ToSingle(size), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn.FlatAppearance.BorderSize = 0;
            btn.MouseHover += btn_MouseHover;
            this.Controls.Add(btn);
        }
        /// <summary>
        /// Styles a diagram box; it keeps its default flat border and gets both hover and click
        /// handlers, and since each box field goes through here once, handlers are not attached
        /// twice.
        /// </summary>
        void funCreatLbl(Button btn, int Width, int High, int LocX,
             int LocY, string strText)
        {
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Wheat;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Location = new Point(LocX, LocY);
            btn.Text = strText;
            btn.Size = new Size(Width, High);
            btn.Font = new Font("Arial", 8.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            double size = Convert.ToDouble(btn.Font.Size);
            size *= zoomFont;
            btn.Font = new Font("Arial", Convert.ToSingle(size), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btn.MouseHover += btn_MouseHover;
            btn.Click += btn_Click;
            this.Controls.Add(btn);
        }

       


        #endregion

        #region event controller
        /// <summary>
        /// Only the permutation boxes and the four round boxes respond; a click on any other box
        /// does nothing.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn == lbl_IP || btn == lbl_InverIP || btn == lbl_PC1)
            {
                frmPermutation frPer = new frmPermutation();
                frPer.ShowDialog();
                // The dialog is disposed after ShowDialog returns because a modal form is not
                // disposed on close.
                frPer.Dispose();
            }
            else if (btn == lbl_Round1 || btn == lbl_Round2 || btn == lbl_KeyRound1 || btn == lbl_KeyRound2)
            {
                frmAlgorithmControlsRounds frAlgoContRound = new frmAlgorithmControlsRounds();
                frAlgoContRound.ShowDialog();
                frAlgoContRound.Dispose();
            }
        }
        /// <summary>
        /// Hides both buttons first so only the one matching the hovered box, if any, is visible.
        /// </summary>
        void btn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btnExplain.Hide();
            btnShow.Hide();
            if (btn == lbl_PlaintText)
            {
                lblExplain.Text = "The plaintext that we want to encryp it";
            }
            else if (btn == lbl_IP)
            {
                lblExplain.Text = "First, the 8-bit plaintext passes through an initial permutation that rearranges the bits to produce the permuted input";
                btnExplain.Show();
            }
            else if (btn == lbl_L || btn == lbl_R)
            {
                lblExplain.Text = "After the initial permutation we split the plaintext to left and right ";
            }
            else if (btn == lbl_Round1 || btn == lbl_Round2 || btn == lbl_KeyRound1 || btn == lbl_KeyRound2)
            {
                lblExplain.Text = "This is rounds, which involves both permutation and substitution functions";
                btnShow.Show();
            }
            else if (btn == lbl_L2 || btn == lbl_R2)
            {
                lblExplain.Text = "The output of the last round consists of 8 bits that are a function of the input plaintext and the key.";
            }
            else if (btn == lbl_FnlSwapL || btn == lbl_FnlSwapR)
            {
                lblExplain.Text = "The left and right halves of the output are swapped to produce the preoutput";
            }
            else if (btn == lbl_InverIP)
            {
                lblExplain.Text = "Finally, the preoutput is passed through a permutation that is the inverse of the initial permutation function, to produce the 8-bit ciphertext";
                btnExplain.Show();
            }
            else if (btn == lbl_Key)
            {
                lblExplain.Text = "The key that we use it for the encryption ";
            }
            else if (btn == lbl_PC1)
            {
                lblExplain.Text = "The 10-bit key passes through an permutation function.";
                btnExplain.Show();
            }
            else if (btn == lbl_C || btn == lbl_D)
            {
                lblExplain.Text = "Split the key to C and D ";
            }
            else if (btn == lbl_Output)
            {
                lblExplain.Text = "The ciphertext after encryption";
            }
            else
            {
                // Every box field has its own branch above, so this text is reached only by the
                // bit-width tags.
                lblExplain.Text = "Bit size";
            }
        }
        #endregion

        #region paint arrow
        /// <summary>
        /// Repaints the background white, then draws every arrow from the boxes' current positions,
        /// so moving a box moves its arrows on the next paint.
        /// </summary>
        private void frmAlgorithm_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(Brushes.White, this.ClientRectangle);
            funArrowSlash(e, lbl_PlaintText, lbl_IP);
            funArrowSlash(e, lbl_Key, lbl_PC1);
            funArrowSpilt(e, lbl_IP, lbl_L, lbl_R);
            funArrowSpilt(e, lbl_PC1, lbl_C, lbl_D);
            funArrowToRound(e, lbl_L, lbl_R, lbl_Round1);
            funArrowToRound(e, lbl_C, lbl_D, lbl_KeyRound1);
            funArrowSlash(e, lbl_Round1, lbl_Round2);
            funArrowSlash(e, lbl_KeyRound1, lbl_KeyRound2);
            // Only the bottom edge of key round 2 is used, which equals round 2's bottom since
            // both share a row and height; the arrows start there and drop to the tops of L2 and
            // R2.
            funArrowFromRound(e, lbl_KeyRound2, lbl_L2, lbl_R2);
            // The two crossing arrows from L2 to the swap R box and from R2 to the swap L box draw
            // the half swap as an X.
            funArrow(e, lbl_L2, lbl_FnlSwapR);
            funArrow(e, lbl_R2, lbl_FnlSwapL);
            funArrowSpiltRevers(e, lbl_InverIP, lbl_FnlSwapL, lbl_FnlSwapR);
            funArrowSlash(e, lbl_InverIP, lbl_Output);
            // Draws the subkey arrows leftward from each key round box into its data round box.
            funArrowHor(e, lbl_KeyRound1, lbl_Round1);
            funArrowHor(e, lbl_KeyRound2, lbl_Round2);
            
        }

        /// <summary>
        /// Draws two downward arrows from lblUp's bottom edge to the top centres of the two
        /// targets, keeping each target's X so the lines stay vertical.
        /// </summary>
        private void funArrowFromRound(PaintEventArgs e, Button lblUp, Button lblR, Button lblL)
        {
            //right
            int xR = lblR.Location.X + (lblR.Width / 2);
            int yR = lblR.Location.Y; ;
            Point pR = new Point(xR, yR);
            //left
            int xL = lblL.Location.X + (lblL.Width / 2);
            int yL = lblL.Location.Y;
            Point pL = new Point(xL, yL);

            int xdR = xR;
            int ydR = lblUp.Location.Y + lblUp.Height;
            Point pdR = new Point(xdR, ydR);

            int xdL = xL;
            int ydL = lblUp.Location.Y + lblUp.Height;
            Point pdL = new Point(xdL, ydL);

            funLineByPointSlash(e, pdR, pR, true);
            funLineByPointSlash(e, pdL, pL, true);
        }

        /// <summary>
        /// Draws two arrows straight down from the bottom centres of the two boxes to lblDown's top
        /// edge, at the same X values, so lblDown must span both boxes horizontally for the arrows
        /// to land on it.
        /// </summary>
        private void funArrowToRound(PaintEventArgs e, Button lblR, Button lblL, Button lblDown)
        {
            //right
            int xR = lblR.Location.X + (lblR.Width / 2);
            int yR = lblR.Location.Y + lblR.Height;
            Point pR = new Point(xR, yR);
            //left
            int xL = lblL.Location.X + (lblL.Width / 2);
            int yL = lblL.Location.Y + lblL.Height;
            Point pL = new Point(xL, yL);

            int xdR = xR;
            int ydR = lblDown.Location.Y;
            Point pdR = new Point(xdR, ydR);

            int xdL = xL;
            int ydL = lblDown.Location.Y;
            Point pdL = new Point(xdL, ydL);

            funLineByPointSlash(e, pR, pdR, true);
            funLineByPointSlash(e, pL, pdL, true);
        }

        /// <summary>
        /// Draws a trunk from lblUp's bottom centre to the middle of the gap, a horizontal bar
        /// joining the two target centres, and an arrow down into each target; at zoom 1 for IP to
        /// L and R the gap runs 150 to 200, so the bar sits at y 175.
        /// </summary>
        private void funArrowSpilt(PaintEventArgs e, Button lblUp, Button lblR, Button lblL)
        {
            int xUp = lblUp.Location.X + (lblUp.Width / 2);
            int yUp = lblUp.Location.Y + lblUp.Height;
            Point pUp = new Point(xUp, yUp);

            int xM = lblUp.Location.X + (lblUp.Width / 2);
            int ydo = lblR.Location.Y - yUp;
            int yM = yUp + (ydo / 2);
            Point pm = new Point(xM, yM);
            // The trunk has no head, but funLineByPointSlash still draws a cross stroke on it.
            funLineByPointSlash(e, pUp, pm, false);

            int xR = lblR.Location.X + Convert.ToInt16(lblR.Width / 2);
            int yR = lblR.Location.Y;
            Point pR = new Point(xR, yR);
            int xdR = xR;
            int ydR = yM;
            Point pdR = new Point(xdR, ydR);
            funLineByPointSlash(e, pdR, pR, true);

            int xL = lblL.Location.X + Convert.ToInt16(lblL.Width / 2);
            int yL = lblL.Location.Y;
            Point pL = new Point(xL, yL);
            int xdL = xL;
            int ydL = yM;
            Point pdL = new Point(xdL, ydL);
            funLineByPoint(e, pdR, pdL, false);
            funLineByPointSlash(e, pdL, pL, true);
        }

        /// <summary>
        /// Mirror of the split: plain branches rise from the bottoms of the two boxes to a bar in
        /// the middle of the gap, and an arrow drops from the bar into lblUp's top; ydo is negative
        /// here, e.g. 510 - 560 = -50, giving a bar at y 535.
        /// </summary>
        private void funArrowSpiltRevers(PaintEventArgs e, Button lblUp, Button lblR, Button lblL)
        {
            int xUp = lblUp.Location.X + (lblUp.Width / 2);
            int yUp = lblUp.Location.Y;
            Point pUp = new Point(xUp, yUp);

            int xM = lblUp.Location.X + (lblUp.Width / 2);
            int ydo = lblR.Location.Y + lblR.Height - yUp;
            int yM = yUp + (ydo / 2);
            Point pm = new Point(xM, yM);
            funLineByPointSlash(e, pm, pUp, true);

            int xR = lblR.Location.X + Convert.ToInt16(lblR.Width / 2);
            int yR = lblR.Location.Y + lblR.Height;
            Point pR = new Point(xR, yR);
            int xdR = xR;
            int ydR = yM;
            Point pdR = new Point(xdR, ydR);
            // Slash2 is used because the line runs upward, so its cross stroke keeps the same
            // orientation as on the downward lines.
            funLineByPointSlash2(e, pdR, pR, false);

            int xL = lblL.Location.X + Convert.ToInt16(lblL.Width / 2);
            int yL = lblL.Location.Y + lblL.Height;
            Point pL = new Point(xL, yL);
            int xdL = xL;
            int ydL = yM;
            Point pdL = new Point(xdL, ydL);
            funLineByPoint(e, pdR, pdL, false);
            funLineByPointSlash2(e, pdL, pL, false);
        }

        /// <summary>
        /// Draws one straight arrow from the bottom centre of one box to the top centre of the
        /// other; it may be diagonal, as in the half swap.
        /// </summary>
        private void funArrow(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            arrow.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            int x1 = lblFrom.Location.X + (lblFrom.Width / 2);
            int y1 = lblFrom.Location.Y + lblFrom.Height;
            int x2 = lblTo.Location.X + (lblTo.Width / 2);
            int y2 = lblTo.Location.Y;
            g.DrawLine(arrow, x1, y1, x2, y2);
            arrow.Dispose();
        }
        /// <summary>
        /// Draws the arrow, then a diagonal cross stroke from just right of its start to just left
        /// of its end, with offsets scaled by zoom; the arrowhead cap is replaced before the cross
        /// stroke.
        /// </summary>
        private void funArrowSlash(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            arrow.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            int x1 = lblFrom.Location.X + (lblFrom.Width / 2);
            int y1 = lblFrom.Location.Y + lblFrom.Height;
            int x2 = lblTo.Location.X + (lblTo.Width / 2);
            int y2 = lblTo.Location.Y;

            g.DrawLine(arrow, x1, y1, x2, y2);

            arrow.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            g.DrawLine(arrow, x1 + Convert.ToInt16(zoomWidth * 7), y1 + Convert.ToInt16(zoomHight * 5),
                x2 - Convert.ToInt16(zoomWidth * 8), y2 - Convert.ToInt16(zoomHight * 10));
            arrow.Dispose();

        }

        /// <summary>
        /// Draws a horizontal arrow from lblFrom's left edge to lblTo's right edge, then a cross
        /// stroke at its midpoint whose 10-pixel offsets are not scaled.
        /// </summary>
        private void funArrowHor(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            arrow.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            int x1 = lblFrom.Location.X;
            int y1 = lblFrom.Location.Y + lblFrom.Height / 2;
            int x2 = lblTo.Location.X + lblTo.Width;
            int y2 = lblTo.Location.Y + lblTo.Height / 2;

            g.DrawLine(arrow, x1, y1, x2, y2);
            int x = x2 + (x1 - x2) / 2;
            x1 = x - 10;
            y1 = y1 + 10;
            x2 = x + 10;
            y2 = y2 - 10;
            arrow.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            g.DrawLine(arrow, x1, y1, x2, y2);
            arrow.Dispose();

        }
        /// <summary>
        /// Plain line between two points, with an arrowhead only when isArrow is true; each helper
        /// creates and disposes its own pen, while the Graphics belongs to the paint event.
        /// </summary>
        private void funLineByPoint(PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            if (isArrow)
                arrow.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(arrow, pFrom, pTo);
            arrow.Dispose();
        }
        /// <summary>
        /// Like funLineByPoint but always adds the cross stroke, measured from pFrom toward pTo; it
        /// suits lines where pFrom is the upper point.
        /// </summary>
        private void funLineByPointSlash(PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            if (isArrow)
                arrow.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(arrow, pFrom, pTo);
            arrow.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            g.DrawLine(arrow, pFrom.X + Convert.ToInt16(zoomWidth * 7), pFrom.Y + Convert.ToInt16(zoomHight * 5),
               pTo.X - Convert.ToInt16(zoomWidth * 8), pTo.Y - Convert.ToInt16(zoomHight * 10));
            arrow.Dispose();
        }
        /// <summary>
        /// Swaps the cross stroke's ends so it is measured from pTo, which keeps its direction when
        /// pTo is the upper point.
        /// </summary>
        private void funLineByPointSlash2(PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            if (isArrow)
                arrow.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(arrow, pFrom, pTo);
            arrow.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            g.DrawLine(arrow, pTo.X + Convert.ToInt16(zoomWidth * 7), pTo.Y + Convert.ToInt16(zoomHight * 5),
               pFrom.X - Convert.ToInt16(zoomWidth * 8), pFrom.Y - Convert.ToInt16(zoomHight * 10));
            arrow.Dispose();
        }

        /// <summary>
        /// Marks a point by drawing a 2-pixel diagonal segment starting at pp.
        /// </summary>
        private void funPoint(PaintEventArgs e, Point pp)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen arrow = new Pen(Color.Black, 3);
            arrow.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            g.DrawLine(arrow, pp.X, pp.Y, pp.X + 2, pp.Y + 2);
            arrow.Dispose();
        }
        #endregion
    }
}
