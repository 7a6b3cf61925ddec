/*
 * Builds an interactive diagram of a two-round cipher flow: an 8-bit plaintext path on the left
 * and a 10-bit key path on its right, with every box being a flat Button placed on panelMain. The
 * constructor first derives scale factors from the primary screen, then lays out the boxes top to
 * bottom, each position computed from the Location of a box already placed, and only then attaches
 * the small bit-width labels. Arrows are not controls: panelMain's Paint handler, hooked up in
 * Load, recomputes them from the buttons' current Locations on each repaint. Hovering a box writes
 * an explanation into lblExplain and records in ExType which example dialog btnExplain will open,
 * while clicking a main box opens the matching dialog directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmAlgorithm : Form
    {
        /// <summary>
        /// Scale factors set by funSetZoom: screen width over 1360, screen height over 768, and the
        /// sum of both over 2128 for fonts. They stay 1 until funSetZoom runs, and every size, gap
        /// and offset in the layout and drawing code below is multiplied by them.
        /// </summary>
        double zoomWidth = 1, zoomHight = 1, zoomFont = 1;
        /// <summary>
        /// Plaintext path and first round. Each box is instantiated here, so the handlers can
        /// identify the sender by comparing it against these field references.
        /// </summary>
        Button lbl_PlaintText = new Button();
        Button lbl_IP = new Button();
        Button lbl_L = new Button();
        Button lbl_R = new Button();

        Button lbl_Ex = new Button();
        Button lbl_XOR1 = new Button();
        Button lbl_Sub = new Button();
        Button lbl_Per = new Button();
        Button lbl_XOR2 = new Button();

        /// <summary>
        /// Second round of the data path, plus the L and R boxes that hold its result.
        /// </summary>
        Button lbl_R2 = new Button();
        Button lbl_L2 = new Button();
        Button lbl_Ex_2 = new Button();
        Button lbl_XOR1_2 = new Button();
        Button lbl_Sub_2 = new Button();
        Button lbl_Per_2 = new Button();
        Button lbl_XOR2_2 = new Button();
        Button lbl_R3 = new Button();
        Button lbl_L3 = new Button();

        /// <summary>
        /// Final swap, inverse permutation and ciphertext boxes; lbl_OutputSpace is only an
        /// invisible spacer below the ciphertext.
        /// </summary>
        Button lbl_FnlSwapL = new Button();
        Button lbl_FnlSwapR = new Button();
        Button lbl_InverIP = new Button();
        Button lbl_Output = new Button();
        Button lbl_OutputSpace = new Button();

        /// <summary>
        /// Key path: key, permuted choice 1 and the C and D halves.
        /// </summary>
        Button lbl_Key = new Button();
        Button lbl_PC1 = new Button();
        Button lbl_C = new Button();
        Button lbl_D = new Button();

        /// <summary>
        /// Key schedule for the first round; the fields ending in 2 or _2 repeat it for the second
        /// round.
        /// </summary>
        Button lbl_ShiftL = new Button();
        Button lbl_ShiftR = new Button();
        Button lbl_Con = new Button();
        Button lbl_C2 = new Button();
        Button lbl_D2 = new Button();
        Button lbl_ShiftL_2 = new Button();
        Button lbl_ShiftR_2 = new Button();
        Button lbl_Con_2 = new Button();

        /// <summary>
        /// The two small "F" markers placed beside each round's XOR box by funFLabel.
        /// </summary>
        Button btnF = new Button();
        Button btnF2 = new Button();

        /// <summary>
        /// Example to open when btnExplain is clicked: one of "Per", "Ex", "Con", "Xor", "Sub" or
        /// "Shift" as written by btn_MouseHover, or empty when the hovered box has no example.
        /// </summary>
        String ExType = "";

        public frmAlgorithm()
        {
            // InitializeComponent must come first, because funCreatControl resizes panelTool,
            // lblExplain and btnExplain and adds buttons to panelMain, and those designer controls
            // exist only after it returns.
            InitializeComponent();
            funCreatControl();
        }

        /// <summary>
        /// Runs after the constructor, when every box already has its final Location; it hooks up
        /// the two handlers that depend on the finished layout and stretches the side panel over
        /// the width left to the right of the key column.
        /// </summary>
        private void frmAlgorithmControls_Load(object sender, EventArgs e)
        {
            this.AutoScroll = true;

            // btnExplain stays hidden until a hover in btn_MouseHover picks a step that has an
            // example.
            btnExplain.Click += new EventHandler(btnExplain_Click);
            btnExplain.Hide();
            // Painting is attached to panelMain, the parent of all the boxes, so Paint coordinates
            // match the buttons' Location values; when AutoScroll moves the children their
            // Locations shift too, so the arrows follow them.
            panelMain.Paint += new PaintEventHandler(frmAlgorithm_Paint);
            // Width from the right edge of lbl_D plus a 70 px margin to the form's right edge. At
            // scale 1 the form is 1324 wide and lbl_D ends at 838, so the panel becomes 1324 - 908
            // = 416 wide, growing by 136 over its 280 base.
            int tWidthLeft = this.Width - (lbl_D.Location.X + lbl_D.Width + 70);
            int increaseWidth = tWidthLeft - panelTool.Width;
            panelTool.Size = new Size(tWidthLeft, panelTool.Height);

            // lblExplain grows by the same amount as the panel, so its margins inside the panel
            // are kept.
            lblExplain.Size = new Size(lblExplain.Width + increaseWidth, lblExplain.Height);
            // Re-centres btnExplain under the widened lblExplain, 20 scaled pixels below it, with
            // the same formula that funSetZoom uses.
            int x = lblExplain.Location.X + (lblExplain.Width - btnExplain.Width) / 2;
            int y = lblExplain.Location.Y + lblExplain.Height + System.Convert.ToInt32(20 * zoomHight);
            btnExplain.Location = new Point(x, y);

        }

        /// <summary>
        /// Opens the example dialog for whichever step was hovered last, as recorded in ExType.
        /// </summary>
        private void btnExplain_Click(object sender, EventArgs e)
        {
            // Each branch matches one value that btn_MouseHover writes; an empty or unmatched
            // ExType opens nothing.
            if (ExType == "Per")
            {
                frmPermutation f = new frmPermutation();
                f.ShowDialog();
            }
            else if (ExType == "Ex")
            {
                frmPermutationExpansion f = new frmPermutationExpansion();
                f.ShowDialog();

            }
            else if (ExType == "Con")
            {
                frmPermutationContraction f = new frmPermutationContraction();
                f.ShowDialog();
            }
            else if (ExType == "Xor")
            {
                frmXor f = new frmXor();
                f.ShowDialog();
            }
            else if (ExType == "Sub")
            {
                frmSubstitution f = new frmSubstitution();
                f.ShowDialog();
            }
            else if (ExType == "Shift")
            {
                frmShift f = new frmShift();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Creates and positions every box of the diagram and then its bit-width labels. Each
        /// position is derived from boxes placed earlier, so the order of the calls below matters.
        /// </summary>
        private void funCreatControl()
        {
            // Sets the zoom fields, which every size computed below depends on.
            funSetZoom();
            int tX = 0, tY = 0;
            // Base box sizes at scale 1: wide boxes 180x35, half boxes 108x30, stage boxes 50
            // high. On a 1920x1080 screen zoomWidth is about 1.412, so the 180 width becomes 254.
            int tWidth = System.Convert.ToInt16(zoomWidth * 180), tHigh = System.Convert.ToInt16(zoomHight * 35);
            int tWidth2 = System.Convert.ToInt16(zoomWidth * 108), tHigh2 = System.Convert.ToInt16(zoomHight * 30);
            int tHigh3 = System.Convert.ToInt16(zoomHight * 50);

            #region Set all button
            // Anchor of the whole layout: plaintext at (50, 25) scaled. Its X is moved again later
            // to line up with the inverse permutation.
            funCreatLbl(lbl_PlaintText, tWidth, tHigh, System.Convert.ToInt16(50 * zoomWidth), System.Convert.ToInt16(25 * zoomHight), "Plaintext");

            tX = lbl_PlaintText.Location.X;
            // Vertical spacing pattern used throughout: each Y is the bottom of the box above plus
            // a scaled gap, here 25 + 35 + 30 = 90 for the initial permutation at scale 1.
            tY = lbl_PlaintText.Location.Y + lbl_PlaintText.Height + System.Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_IP, tWidth, tHigh, tX, tY, "Initial permutation");

            tX = lbl_IP.Location.X;
            tY = lbl_IP.Location.Y + lbl_IP.Height + System.Convert.ToInt16(zoomHight * 50);
            funCreatLbl(lbl_L, tWidth2, tHigh2, tX, tY, "L");

            // R sits 80 scaled pixels to the right of L; at scale 1 that is 50 + 108 + 80 = 238
            // before funMiddel shifts it.
            tX = lbl_L.Location.X + lbl_L.Width + System.Convert.ToInt16(zoomWidth * 80);
            tY = lbl_L.Location.Y;
            funCreatLbl(lbl_R, tWidth2, tHigh2, tX, tY, "R");
            int tWidth3 = System.Convert.ToInt16(zoomWidth * 200);
            int tWidth4 = System.Convert.ToInt16(zoomWidth * 54);
            int tHigh4 = System.Convert.ToInt16(zoomHight * 50);
            tY = lbl_R.Location.Y + lbl_R.Height + System.Convert.ToInt16(zoomHight * 30);
            // The round's stage boxes all start at R's X and are centred on one another later by
            // funMiddel.
            funCreatLbl(lbl_Ex, tWidth3, tHigh3, tX, tY, "Expansion / permutation");

            tY = lbl_Ex.Location.Y + lbl_Ex.Height + System.Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_XOR1, tWidth4, tHigh4, tX, tY, "");
            // funXorPic runs after funCreatLbl so that its image, transparent background and zero
            // border override the defaults funCreatLbl set.
            funXorPic(lbl_XOR1);

            tY = lbl_XOR1.Location.Y + lbl_XOR1.Height + System.Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_Sub, tWidth3, tHigh3, tX, tY, "Substitution / choice (S-box)");

            tY = lbl_Sub.Location.Y + lbl_Sub.Height + System.Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_Per, tWidth2, tHigh2, tX, tY, "Permutation (P)");

            tY = lbl_Per.Location.Y + lbl_Per.Height + System.Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_XOR2, tWidth4, tHigh4, tX, tY, "");
            funXorPic(lbl_XOR2);

            // Centres the column on its widest member. At scale 1 the 200-wide boxes stay at 238,
            // R and Per move right by (200 - 108) / 2 = 46 to 284, and the 54-wide XOR boxes by 73
            // to 311. lbl_R3 is given its position later by funCreatLbl, which sets its Location
            // outright.
            funMiddel(lbl_R, lbl_Ex, lbl_XOR1, lbl_Sub, lbl_Per, lbl_XOR2, lbl_R3);

            //R2 
            tX = lbl_R.Location.X;
            // R2 takes lbl_R's X after funMiddel's shift, so it stays centred under the first
            // round's column.
            tY = lbl_XOR2.Location.Y + lbl_XOR2.Height + System.Convert.ToInt16(zoomHight * 30);
            funCreatLbl(lbl_R2, tWidth2, tHigh2, tX, tY, "R");

            tX = lbl_L.Location.X;
            tY = lbl_R2.Location.Y;
            // New L half on the same row as the new R half.
            funCreatLbl(lbl_L2, tWidth2, tHigh2, tX, tY, "L");

            tX = lbl_Ex.Location.X;
            tY = lbl_R2.Location.Y + lbl_R2.Height + System.Convert.ToInt16(zoomHight * 30);;
            // The second-round stages reuse the X of their first-round counterparts, which are
            // already centred, so funMiddel is not needed again.
            funCreatLbl(lbl_Ex_2, tWidth3, tHigh3, tX, tY, "Expansion / permutation");

            tX = lbl_XOR1.Location.X;
            tY = lbl_Ex_2.Location.Y + lbl_Ex_2.Height + System.Convert.ToInt16(zoomHight * 30);;
            funCreatLbl(lbl_XOR1_2, tWidth4, tHigh4, tX, tY, "");
            // Puts this box behind any overlapping sibling in panelMain's z-order.
            lbl_XOR1_2.SendToBack();
            funXorPic(lbl_XOR1_2);

            tX = lbl_Sub.Location.X;
            tY = lbl_XOR1_2.Location.Y + lbl_XOR1_2.Height + System.Convert.ToInt16(zoomHight * 30);;
            funCreatLbl(lbl_Sub_2, tWidth3, tHigh3, tX, tY, "Substitution / choice (S-box)");

            tX = lbl_Per.Location.X;
            tY = lbl_Sub_2.Location.Y + lbl_Sub_2.Height + System.Convert.ToInt16(zoomHight * 30);;
            funCreatLbl(lbl_Per_2, tWidth2, tHigh2, tX, tY, "Permutation (P)");

            tX = lbl_XOR2.Location.X;
            tY = lbl_Per_2.Location.Y + lbl_Per_2.Height + System.Convert.ToInt16(zoomHight * 30);;
            funCreatLbl(lbl_XOR2_2, tWidth4, tHigh4, tX, tY, "");
            funXorPic(lbl_XOR2_2);

            tX = lbl_R.Location.X;
            tY = lbl_XOR2_2.Location.Y + lbl_XOR2_2.Height + System.Convert.ToInt16(zoomHight * 30);;
            int tWidthLine = lbl_R.Location.X + lbl_R.Width - lbl_L.Location.X;
            // Output R of the second round, 30 scaled pixels below its XOR.
            funCreatLbl(lbl_R3, tWidth2, tHigh2, tX, tY, "R");

            tY = lbl_R3.Location.Y + lbl_R3.Height + System.Convert.ToInt16(zoomHight * 50);;
            // Right half of the final swap, 50 scaled pixels below R3 in the same column.
            funCreatLbl(lbl_FnlSwapR, tWidth2, tHigh2, tX, tY, "R");

            tX = lbl_L.Location.X;
            tY = lbl_R3.Location.Y;
            // L3 shares R3's row in the left column.
            funCreatLbl(lbl_L3, tWidth2, tHigh2, tX, tY, "L");

            tX = lbl_L.Location.X;
            tY = lbl_FnlSwapR.Location.Y;
            funCreatLbl(lbl_FnlSwapL, tWidth2, tHigh2, tX, tY, "L");

            // Created at a temporary spot only so that its Width is set; it is moved just below
            // once it can be centred.
            funCreatLbl(lbl_InverIP, tWidth, tHigh, tX, tY, "Inverse initial permutation");
            tY = lbl_FnlSwapR.Location.Y + lbl_FnlSwapR.Height + System.Convert.ToInt16(zoomHight * 50);;
            int tWidthLine2 = lbl_FnlSwapR.Location.X + lbl_FnlSwapR.Width - lbl_FnlSwapL.Location.X;
            tWidthLine2 -= lbl_InverIP.Width;
            // Centres the inverse permutation under the span from the left swap box to the right
            // swap box. At scale 1 the span is 284 + 108 - 50 = 342, so X = 50 + (342 - 180) / 2 =
            // 131.
            tX = lbl_FnlSwapL.Location.X + (tWidthLine2) / 2;
            lbl_InverIP.Location = new System.Drawing.Point(tX, tY);

            tX = lbl_InverIP.Location.X;
            // Moves the initial permutation and the plaintext to the same X, so the top and bottom
            // of the data path line up; L and R were placed earlier from the old X and do not
            // move.
            tY = lbl_IP.Location.Y;
            lbl_IP.Location = new System.Drawing.Point(tX, tY);
            lbl_PlaintText.Location = new System.Drawing.Point(tX, lbl_PlaintText.Location.Y);

            tX = lbl_InverIP.Location.X;
            tY = lbl_InverIP.Location.Y + lbl_InverIP.Height + System.Convert.ToInt16(zoomHight * 30);;
            // Ciphertext box, 30 scaled pixels under the inverse permutation and with the same X.
            funCreatLbl(lbl_Output, tWidth, tHigh, tX, tY, "Ciphertext");

            //used for make space after the ciphertext
            tX = lbl_Output.Location.X;
            // The spacer is built by hand instead of through funCreatLbl or funCreatLblSize, so it
            // gets no Click or MouseHover handler and no border or hover colour.
            tY = lbl_Output.Location.Y + lbl_Output.Height + System.Convert.ToInt16(zoomHight * 50);;
            lbl_OutputSpace.BackColor = System.Drawing.Color.Transparent;
            lbl_OutputSpace.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            lbl_OutputSpace.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            lbl_OutputSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lbl_OutputSpace.FlatAppearance.BorderSize = 0;
            lbl_OutputSpace.Location = new Point(tX, tY);
            lbl_OutputSpace.Text = "";
            lbl_OutputSpace.Size = new Size(tWidth, tHigh);
            lbl_OutputSpace.Font = new Font("Arial", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Same font scaling as in funCreatLbl: 8.75 points times zoomFont, about 12.3 points
            // at 1920x1080.
            double x = lbl_OutputSpace.Font.Size;
            x *= this.zoomFont;
            lbl_OutputSpace.Font = new Font("Arial", System.Convert.ToSingle(x), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Adding it to panelMain makes the scrollable area reach below the ciphertext.
            this.panelMain.Controls.Add(this.lbl_OutputSpace);


            //K
            tX = lbl_R.Location.X + lbl_R.Width + System.Convert.ToInt16(zoomWidth * 150);
            // The key column starts on R's row, 150 scaled pixels to the right of R; at scale 1 C
            // sits at 284 + 108 + 150 = 542.
            tY = lbl_R.Location.Y;
            funCreatLbl(lbl_C, tWidth2, tHigh2, tX, tY, "C");

            // The gap to D uses lbl_L's width, which is the same half-box width that C has, giving
            // 542 + 108 + 80 = 730 at scale 1.
            tX = lbl_C.Location.X + lbl_L.Width + System.Convert.ToInt16(zoomWidth * 80);
            tY = lbl_C.Location.Y;
            funCreatLbl(lbl_D, tWidth2, tHigh2, tX, tY, "D");

            tX = lbl_C.Location.X;
            tY = lbl_Ex.Location.Y;
            // The shift boxes sit on the expansion row, one under C and one under D.
            funCreatLbl(lbl_ShiftL, tWidth2, tHigh2, tX, tY, "Left shift(s)");

            tX = lbl_D.Location.X;
            funCreatLbl(lbl_ShiftR, tWidth2, tHigh2, tX, tY, "Left shift(s)");

            // Created on top of lbl_ShiftR only to obtain its size; it is moved to the XOR row
            // below.
            funCreatLbl(lbl_Con, tWidth3, tHigh3, tX, tY, "Permutation / contraction (Permuted choice 2)");

            tY = lbl_XOR1.Location.Y;
            tWidthLine2 = lbl_ShiftR.Location.X + lbl_ShiftR.Width - lbl_ShiftL.Location.X;
            tWidthLine2 -= lbl_Con.Width;
            // Centres the contraction box under the span of the two shift boxes: at scale 1, 542 +
            // (838 - 542 - 200) / 2 = 590.
            tX = lbl_ShiftL.Location.X + (tWidthLine2) / 2;;
            lbl_Con.Location = new System.Drawing.Point(tX, tY);

            //     K2 
            tX = lbl_C.Location.X;
            // Second-round C and D halves on R2's row, reusing the first round's column X values.
            tY = lbl_R2.Location.Y;
            funCreatLbl(lbl_C2, tWidth2, tHigh2, tX, tY, "C");

            tX = lbl_D.Location.X;
            funCreatLbl(lbl_D2, tWidth2, tHigh2, tX, tY, "D");

            tX = lbl_C2.Location.X;
            tY = lbl_Ex_2.Location.Y;
            funCreatLbl(lbl_ShiftL_2, tWidth2, tHigh2, tX, tY, "Left shift(s)");

            tX = lbl_D2.Location.X;
            funCreatLbl(lbl_ShiftR_2, tWidth2, tHigh2, tX, tY, "Left shift(s)");

            // Same create-then-centre pattern as lbl_Con, on the second round's XOR row.
            funCreatLbl(lbl_Con_2, tWidth3, tHigh3, tX, tY, "Permutation / contraction (Permuted choice 2)");

            tY = lbl_XOR1_2.Location.Y;
            tWidthLine2 = lbl_ShiftR_2.Location.X + lbl_ShiftR_2.Width - lbl_ShiftL_2.Location.X;
            tWidthLine2 -= lbl_Con_2.Width;
            tX = lbl_ShiftL_2.Location.X + (tWidthLine2) / 2;
            lbl_Con_2.Location = new System.Drawing.Point(tX, tY);

            // Created at a temporary spot to fix its size, then centred over the C and D span on
            // the initial permutation's row.
            funCreatLbl(lbl_PC1, tWidth, tHigh, tX, tY, "Permuted choice 1");

            tY = lbl_IP.Location.Y;
            tWidthLine2 = lbl_D.Location.X + lbl_D.Width - lbl_C.Location.X;
            tWidthLine2 -= lbl_PC1.Width;
            tX = lbl_C.Location.X + (tWidthLine2) / 2;
            lbl_PC1.Location = new System.Drawing.Point(tX, tY);

            tY = lbl_PlaintText.Location.Y;
            // The key box reuses PC1's centred X and sits on the plaintext row.
            funCreatLbl(lbl_Key, tWidth, tHigh, tX, tY, "Key");

            #endregion

            #region Set bit size

            //The Plaintext size
            funSetBitSizeHead(lbl_PlaintText, "8 bits");

            // Every bit-width label reads its box's Location once, when it is created, and does
            // not follow later moves, so all positioning above must be finished first.
            funSetBitSizeDownRight(lbl_PlaintText, "8");


            //The IP size
            funSetBitSizeDownRight(lbl_IP, "8");


            //The L,R  size
            funSetBitSizeUpLeft(lbl_L, "4");
            // The 4 and 4 over L and R show the 8-bit block split into halves.
            funSetBitSizeUpRight(lbl_R, "4");

            funSetBitSizeDownLeft(lbl_L, "4");
            funSetBitSizeDownRight(lbl_R, "4");

            // Widths over the second round's outputs L3 and R3.
            funSetBitSizeUpLeft(lbl_L3, "4");
            funSetBitSizeUpRight(lbl_R3, "4");


            // Widths under the swapped halves, which feed the inverse permutation.
            funSetBitSizeDownLeft(lbl_FnlSwapL, "4");
            funSetBitSizeDownRight(lbl_FnlSwapR, "4");

            //The InverIP, Output size
            funSetBitSizeUpRight(lbl_InverIP, "8");
            // Both of these labels sit above their boxes, since the boxes above them carry no
            // bottom label.
            funSetBitSizeUpRight(lbl_Output, "8");

            //The Key size
            funSetBitSizeHead(lbl_Key, "10 bits");
            // The key column shows 10 bits, split later into 5 and 5 for C and D.
            funSetBitSizeDownRight(lbl_Key, "10");

            //The PC1 size
            funSetBitSizeDownRight(lbl_PC1, "10");

            //The C,D size
            funSetBitSizeUpLeft(lbl_C, "5");
            // Widths above C and D, then below them towards the shift boxes.
            funSetBitSizeUpRight(lbl_D, "5");

            funSetBitSizeDownLeft(lbl_C, "5");
            funSetBitSizeDownRight(lbl_D, "5");

            // Widths leaving each stage of the first round: 8 after expansion and XOR, 4 after
            // substitution and the P permutation.
            funSetBitSizeDownRight(lbl_Ex, "8");
            funSetBitSizeDownRight(lbl_XOR1, "8");
            funSetBitSizeDownRight(lbl_Sub, "4");
            funSetBitSizeDownRight(lbl_Per, "4");

            // Same stage widths for the second round.
            funSetBitSizeDownRight(lbl_Ex_2, "8");
            funSetBitSizeDownRight(lbl_XOR1_2, "8");
            funSetBitSizeDownRight(lbl_Sub_2, "4");
            funSetBitSizeDownRight(lbl_Per_2, "4");


            // Only the top labels are placed for L2 and R2; their bottom edges feed the second
            // round's boxes.
            funSetBitSizeUpLeft(lbl_L2, "4");
            funSetBitSizeUpRight(lbl_R2, "4");

            // "K" markers on the arrow from each contraction box to its round's XOR.
            funKLabel(lbl_Con, lbl_XOR1);
            funKLabel(lbl_Con_2, lbl_XOR1_2);

            // "F" markers to the left of each round's XOR box.
            funFLabel(lbl_Ex, lbl_XOR1, btnF);
            funFLabel(lbl_Ex_2, lbl_XOR1_2, btnF2);

            // 8-bit width on each subkey arrow, halfway between the contraction box and the XOR
            // box.
            funSetBitSizeLeft(lbl_Con, lbl_XOR1, "8");
            funSetBitSizeLeft(lbl_Con_2, lbl_XOR1_2, "8");

            #endregion

        }

        /// <summary>
        /// Places the "F" marker lbl3 at lbl1's left edge and on lbl2's row. Being created by
        /// funCreatLblSize, it is transparent and borderless, and its hover shows the F
        /// description.
        /// </summary>
        private void funFLabel(Button lbl1, Button lbl2, Button lbl3)
        {
            int tX = lbl1.Location.X;
            int tY = lbl2.Location.Y;
            funCreatLblSize(lbl3, System.Convert.ToInt16(zoomWidth * 25), System.Convert.ToInt16(zoomHight * 25), tX, tY, "F");
        }

        /// <summary>
        /// Places a "K" marker on the subkey arrow that runs from lbl1 leftwards to lbl2, a quarter
        /// of lbl1's height down plus 10 scaled pixels.
        /// </summary>
        private void funKLabel(Button lbl1, Button lbl2)
        {
            int tX = lbl1.Location.X;
            int tY = lbl1.Location.Y + lbl1.Height / 4;
            // tHigh holds an X coordinate here: the right edge of lbl2.
            int tHigh = lbl2.Location.X + lbl2.Width;
            // Goes 1/1.2 of the way from lbl2's right edge towards lbl1's left edge. At scale 1,
            // 365 + (590 - 365) / 1.2 = 365 + 187.5, which Convert.ToInt16 rounds to 188, so 553,
            // and then 543 after the 10 px shift.
            int tX2 = tHigh + System.Convert.ToInt16((tX - tHigh) / 1.2);
            tX = tX2 - System.Convert.ToInt16(zoomWidth * 10);
            tY += System.Convert.ToInt16(zoomHight * 10);
            Button btn = new Button();
            funCreatLblSize(btn, System.Convert.ToInt16(zoomWidth * 25), System.Convert.ToInt16(zoomHight * 25), tX, tY, "K");
            // Takes back the MouseHover handler that funCreatLblSize just added, so hovering the K
            // marker leaves the explanation text unchanged.
            btn.MouseHover -= new EventHandler(btn_MouseHover);
            // Transparent press and hover colours override the AntiqueWhite set by
            // funCreatLblSize, so the marker shows no highlight.
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Turns a box into an image-only button: the project's resource _2 scaled to fit, with no
        /// background colour and no border.
        /// </summary>
        private void funXorPic(Button lbl)
        {
            lbl.BackgroundImage = (System.Drawing.Image)DesApplication.Properties.Resources._2;
            lbl.BackgroundImageLayout = ImageLayout.Zoom;
            lbl.BackColor = System.Drawing.Color.Transparent;
            lbl.FlatAppearance.BorderSize = 0;
        }

        /// <summary>
        /// Centres a set of controls on the widest one by shifting each narrower control right by
        /// half the width difference. This works only when all of them share the same left X, as
        /// the round column does when it is called.
        /// </summary>
        private void funMiddel(params Control[] cons)
        {
            int tWidth = 0;
            // First pass finds the widest width; with widths 108, 200 and 54 it is 200.
            foreach (Control con in cons)
            {
                if (tWidth < con.Width)
                {
                    tWidth = con.Width;
                }
            }
            // Second pass shifts the others: 108 moves by 46 and 54 moves by 73, both with integer
            // division. Controls as wide as the maximum stay in place.
            foreach (Control con in cons)
            {
                if (tWidth > con.Width)
                {
                    int tDo = tWidth - con.Width;
                    con.Location = new Point(con.Location.X + tDo / 2, con.Location.Y);
                }
            }

        }

        /// <summary>
        /// Resets the form and side-panel controls to fixed base sizes and fonts, then scales them
        /// by factors taken from the primary screen relative to a 1360x768 reference. It also sets
        /// the zoom fields that the layout and drawing code read.
        /// </summary>
        public void funSetZoom()
        {
            int tDefaultScreenWidth = 1294, tDefaultScreenHigh = 602;
            lblExplain.Dock = DockStyle.None;
            // Base sizes are reassigned before scaling because the scaling lines below multiply
            // the current Width and Height; this keeps repeated calls from compounding and ignores
            // the designer values.
            this.Size = new Size(tDefaultScreenWidth, tDefaultScreenHigh);
            lblExplain.Size = new Size(280 - 20, 450);
            btnExplain.Size = new Size(121, 44);
            panelTool.Size = new Size(280, 450);

            lblExplain.Font = new System.Drawing.Font("Tahoma", 22.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnExplain.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            //get screen width
            double tWidthScreen = 1360, tHighScreen = 768;
            Screen screen = Screen.PrimaryScreen;
            double tScreenW = screen.Bounds.Width;
            // For example, 1920 / 1360 is about 1.412 and 1080 / 768 = 1.406; on a 1360x768 screen
            // both factors are exactly 1.
            zoomWidth = tScreenW / tWidthScreen;

            double tScreenH = screen.Bounds.Height;
            zoomHight = tScreenH / tHighScreen;

            // Fonts scale by the sum of width and height: the reference is 1360 + 768 = 2128, so a
            // 1920x1080 screen gives 3000 / 2128, about 1.41.
            double tFontDefault = tWidthScreen + tHighScreen;
            double tFontScreen = screen.Bounds.Width + screen.Bounds.Height;

            zoomFont = tFontScreen / tFontDefault;

            // At 1920x1080 the form becomes 1294 x 1.412, rounded to 1827, plus 30 = 1857 wide,
            // and 602 x 1.406, rounded to 847, plus 30 = 877 high.
            this.Size = new Size(System.Convert.ToInt32(tDefaultScreenWidth * zoomWidth) + 30, System.Convert.ToInt32(tDefaultScreenHigh * zoomHight) + 30);
            // Scales the base sizes set above, for example 260x450 to about 367x633 at 1920x1080.
            lblExplain.Size = new Size(System.Convert.ToInt32(lblExplain.Width * zoomWidth), System.Convert.ToInt32(lblExplain.Height * zoomHight));
            btnExplain.Size = new Size(System.Convert.ToInt32(btnExplain.Width * zoomWidth), System.Convert.ToInt32(btnExplain.Height * zoomHight));
            panelTool.Size = new Size(System.Convert.ToInt32(panelTool.Width * zoomWidth), System.Convert.ToInt32(panelTool.Height * zoomHight));

            //font 
            double x = lblExplain.Font.Size;
            // The 22.75-point base becomes about 32 points at 1920x1080; the scaled size is then
            // applied in Times New Roman.
            x *= this.zoomFont;
            lblExplain.Font = new Font("Times New Roman", System.Convert.ToSingle(x), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            x = btnExplain.Font.Size;
            x *= this.zoomFont;
            // The scaled font is recreated with Tahoma and GDI character set 178.
            btnExplain.Font = new Font("Tahoma", System.Convert.ToSingle(x), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));

            lblExplain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Centres btnExplain horizontally under lblExplain and 20 scaled pixels below it; Load
            // repeats this after widening the label.
            int tx2 = lblExplain.Location.X + (lblExplain.Width - btnExplain.Width) / 2;
            int ty2 = lblExplain.Location.Y + lblExplain.Height + System.Convert.ToInt32(20 * zoomHight);
            btnExplain.Location = new Point(tx2, ty2);

        }

        /// <summary>
        /// Puts a 60x25 scaled caption centred above lbl, directly touching its top. At scale 1,
        /// over the plaintext at X 131, width 180, it lands at 131 + 60 = 191, Y 0.
        /// </summary>
        private void funSetBitSizeHead(Button lbl, string strText)
        {
            int tWidth = System.Convert.ToInt16(zoomWidth * 60), tHigh = System.Convert.ToInt16(zoomHight * 25);
            int tX = lbl.Location.X + (lbl.Width - tWidth) / 2;
            int tY = lbl.Location.Y - tHigh;
            Button btn = new Button();
            funCreatLblSize(btn, tWidth, tHigh, tX, tY, strText);
        }

        /// <summary>
        /// Puts a 30x25 caption halfway along the horizontal gap between lbl2's right edge and
        /// lbl1's left edge, 10 scaled pixels below lbl1's vertical middle.
        /// </summary>
        private void funSetBitSizeLeft(Button lbl1, Button lbl2, String strText)
        {
            int tX1 = lbl1.Location.X;
            int tY1 = lbl1.Location.Y + lbl1.Height / 2;
            int tX2 = lbl2.Location.X + lbl2.Width;
            // At scale 1 between XOR1 ending at 365 and the contraction box at 590: 365 + 225 / 2
            // = 477, then 467 after the 10 px shift to the left.
            int MidellX = tX2 + (tX1 - tX2) / 2;
            tX1 = MidellX - System.Convert.ToInt16(zoomWidth * 10);
            tY1 += System.Convert.ToInt16(zoomHight * 10);
            Button btn = new Button();
            funCreatLblSize(btn, System.Convert.ToInt16(zoomWidth * 30), System.Convert.ToInt16(zoomHight * 25), tX1, tY1, strText);
        }


        /// <summary>
        /// Puts a 30x25 caption above lbl, starting 10 scaled pixels to the right of its centre,
        /// beside the arrow that enters the box from the top.
        /// </summary>
        private void funSetBitSizeUpRight(Button lbl, String strText)
        {
            int tWidth = System.Convert.ToInt16(zoomWidth * 30), tHigh = System.Convert.ToInt16(zoomHight * 25);
            int tX = lbl.Location.X + lbl.Width / 2 + System.Convert.ToInt16(zoomWidth * 10);
            int tY = lbl.Location.Y - tHigh;
            Button btn = new Button();
            funCreatLblSize(btn, tWidth, tHigh, tX, tY, strText);
        }

        /// <summary>
        /// Mirror of funSetBitSizeUpRight: the caption ends 10 scaled pixels left of lbl's centre.
        /// For L at 50 and width 108 at scale 1 it spans 64 to 94, with the centre at 104.
        /// </summary>
        private void funSetBitSizeUpLeft(Button lbl, String strText)
        {
            int tWidth = System.Convert.ToInt16(zoomWidth * 30), tHigh = System.Convert.ToInt16(zoomHight * 25);
            int tX = lbl.Location.X + lbl.Width / 2 - tWidth - System.Convert.ToInt16(zoomWidth * 10);
            int tY = lbl.Location.Y - tHigh;
            Button btn = new Button();
            funCreatLblSize(btn, tWidth, tHigh, tX, tY, strText);
        }

        /// <summary>
        /// Puts a 30x25 caption just under lbl, starting 10 scaled pixels to the right of its
        /// centre, beside the arrow that leaves the box from the bottom.
        /// </summary>
        private void funSetBitSizeDownRight(Button lbl, String strText)
        {
            int tX = lbl.Location.X + lbl.Width / 2 + System.Convert.ToInt16(zoomWidth * 10);
            int tY = lbl.Location.Y + lbl.Height;
            Button btn = new Button();
            funCreatLblSize(btn, System.Convert.ToInt16(zoomWidth * 30), System.Convert.ToInt16(zoomHight * 25), tX, tY, strText);
        }

        /// <summary>
        /// Mirror of funSetBitSizeDownRight on the left of the centre line.
        /// </summary>
        private void funSetBitSizeDownLeft(Button lbl, String strText)
        {
            int tWidth = System.Convert.ToInt16(zoomWidth * 30), tHigh = System.Convert.ToInt16(zoomHight * 25);
            int tX = lbl.Location.X + lbl.Width / 2 - tWidth - System.Convert.ToInt16(zoomWidth * 10);
            int tY = lbl.Location.Y + lbl.Height;
            Button btn = new Button();
            funCreatLblSize(btn, tWidth, tHigh, tX, tY, strText);
        }

        /// <summary>
        /// Styles and places a caption-style button: transparent, borderless, with an AntiqueWhite
        /// highlight and the hover handler, but with no Click handler. Adding it to panelMain is
        /// what makes it appear.
        /// </summary>
        private void funCreatLblSize(Button btn, int Width, int High, int LocX, int LocY, String strText)
        {
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.AntiqueWhite;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AntiqueWhite;
            btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn.Location = new System.Drawing.Point(LocX, LocY);
            btn.Text = strText;
            btn.Size = new System.Drawing.Size(Width, High);
            // The base font is created first only so its Size can be read and scaled; the result
            // is 8.75 times zoomFont, bold Arial.
            btn.Font = new Font("Arial", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            double x = btn.Font.Size;
            x *= this.zoomFont;
            btn.Font = new Font("Arial", System.Convert.ToSingle(x), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // No border, so only the text shows on the diagram.
            btn.FlatAppearance.BorderSize = 0;
            btn.MouseHover += new EventHandler(btn_MouseHover);
            this.panelMain.Controls.Add(btn);
        }
        /// <summary>
        /// Styles and places a main diagram box: flat with the default border, Wheat highlight, and
        /// both the hover and Click handlers, so it can explain itself and open a dialog.
        /// </summary>
        private void funCreatLbl(Button btn, int Width, int High, int LocX, int LocY, string strText)
        {
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Wheat;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btn.Location = new System.Drawing.Point(LocX, LocY);
            btn.Text = strText;
            btn.Size = new System.Drawing.Size(Width, High);
            btn.Font = new Font("Arial", 8.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            double x = btn.Font.Size;
            x *= this.zoomFont;
            btn.Font = new Font("Arial", System.Convert.ToSingle(x), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn.MouseHover += new EventHandler(btn_MouseHover);
            // Only buttons created here respond to clicks; markers and bit-width labels from
            // funCreatLblSize do not.
            btn.Click += new EventHandler(btn_Click);
            this.panelMain.Controls.Add(btn);
        }

        /// <summary>
        /// Opens the dialog for the clicked box's step, chosen by reference comparison with the box
        /// fields.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The initial permutation, its inverse and permuted choice 1 share one permutation
            // dialog; the boxes with no branch here, such as L, R or the key, open nothing.
            if (btn == lbl_IP || btn == lbl_InverIP || btn == lbl_PC1)
            {
                frmPermutation f = new frmPermutation();
                f.ShowDialog();
                // Disposed once ShowDialog returns, since a form shown modally is not disposed
                // when it is closed.
                f.Dispose();
            }
            else if (btn == lbl_Ex || btn == lbl_Ex_2)
            {
                frmPermutationExpansion f = new frmPermutationExpansion();
                f.ShowDialog();
                f.Dispose();
            }
            else if (btn == lbl_XOR1 || btn == lbl_XOR2 || btn == lbl_XOR1_2 || btn == lbl_XOR2_2)
            {
                frmXor f = new frmXor();
                f.ShowDialog();
                f.Dispose();
            }
            else if (btn == lbl_Sub || btn == lbl_Sub_2)
            {
                frmSubstitution f = new frmSubstitution();
                f.ShowDialog();
                f.Dispose();
            }
            else if (btn == lbl_Per || btn == lbl_Per_2)
            {
                frmPermutation f = new frmPermutation();
                f.ShowDialog();
                f.Dispose();
            }
            else if (btn == lbl_ShiftL || btn == lbl_ShiftR || btn == lbl_ShiftL_2 || btn == lbl_ShiftR_2)
            {
                frmShift f = new frmShift();
                f.ShowDialog();
                f.Dispose();
            }
            else if (btn == lbl_Con || btn == lbl_Con_2)
            {
                frmPermutationContraction f = new frmPermutationContraction();
                f.ShowDialog();
                f.Dispose();
            }
        }

        /// <summary>
        /// Shows the text for the hovered box in lblExplain and, for steps with an example, shows
        /// btnExplain and records the example in ExType.
        /// </summary>
        private void btn_MouseHover(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Clears the previous step's example first, so btnExplain stays hidden unless a branch
            // below shows it again.
            btnExplain.Hide();
            ExType = "";
            if (btn == lbl_PlaintText)
            {
                lblExplain.Text = "The plaintext that we want to encryp it";
            }
            else if (btn == lbl_IP)
            {
                lblExplain.Text = "First, the 8-bit plaintext passes through an initial permutation that rearranges the bits to produce the permuted input";
                btnExplain.Show();
                ExType = "Per";
            }
            else if (btn == lbl_L || btn == lbl_R)
            {
                lblExplain.Text = "After the initial permutation we split the plaintext to left and right ";
            }
            else if (btn == lbl_Ex || btn == lbl_Ex_2)
            {
                lblExplain.Text = "The R input is expanded to 8 bits by using a permutation plus an expansion";
                btnExplain.Show();
                ExType = "Ex";
            }
            else if (btn == lbl_XOR1 || btn == lbl_XOR1_2)
            {
                lblExplain.Text = "The resulting 8 bits are XORed with Key";
                btnExplain.Show();
                ExType = "Xor";
            }
            else if (btn == lbl_Sub || btn == lbl_Sub_2)
            {
                lblExplain.Text = "The 8-bit result passes through a substitution function that produces a 4-bit output";
                btnExplain.Show();
                ExType = "Sub";
            }
            else if (btn == lbl_Per || btn == lbl_Per_2)
            {
                lblExplain.Text = "The 4-bit output from the eight S-boxes is then permuted";
                btnExplain.Show();
                ExType = "Per";
            }
            else if (btn == lbl_XOR2 || btn == lbl_XOR2_2)
            {
                lblExplain.Text = "The resulting 4 bits are XORed with the L input";
                btnExplain.Show();
                ExType = "Xor";
            }
            else if (btn == lbl_L2)
            {
                lblExplain.Text = "The new L half is simply the old R half";
            }
            else if (btn == lbl_R2)
            {
                lblExplain.Text = "The new R half";
            }
            else if (btn == lbl_L3 || btn == lbl_R3)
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
                ExType = "Per";
            }
            else if (btn == lbl_Output)
            {
                lblExplain.Text = "The ciphertext after encryption";
            }
            else if (btn == lbl_Key)
            {
                lblExplain.Text = "The key that we use it for the encryption ";
            }
            else if (btn == lbl_PC1)
            {
                lblExplain.Text = "The 10-bit key passes through an permutation function.";
                btnExplain.Show();
                ExType = "Per";
            }
            else if (btn == lbl_C || btn == lbl_D)
            {
                lblExplain.Text = "Split the key to C and D ";
            }
            else if (btn == lbl_ShiftL || btn == lbl_ShiftR || btn == lbl_ShiftL_2 || btn == lbl_ShiftR_2)
            {
                lblExplain.Text = "The C and D are separately subjected to a circular left shift";
                btnExplain.Show();
                ExType = "Shift";
            }
            else if (btn == lbl_Con || btn == lbl_Con_2)
            {
                lblExplain.Text = "They shifted values serve as input to Permuted Choice Two , which produces a 8-bit output that serves as input to the function F.";
                btnExplain.Show();
                ExType = "Con";
            }
            else if (btn == lbl_C2)
            {
                lblExplain.Text = "The new C half";
            }
            else if (btn == lbl_D2)
            {
                lblExplain.Text = "The new D half";
            }
            else if (btn == btnF || btn == btnF2)
            {
                // The "\n" breaks put each part of F on its own line in the label.
                lblExplain.Text = "F function contain: \n1 - Expansion \n2 - XOR with K \n3 - Substitution \n4 - Permutation  ";
            }
            else
            {
                // Reached by any other hooked-up button, which in this layout means the bit-width
                // captions.
                lblExplain.Text = "Bit size";
            }
        }

        /// <summary>
        /// Redraws every connector between boxes on panelMain. It runs on each repaint, so each
        /// arrow is recomputed from the buttons' current Locations.
        /// </summary>
        private void frmAlgorithm_Paint(object sender, PaintEventArgs e)
        {
            Graphics vReDrawArea = e.Graphics;
            // White fill first, so the lines below are drawn on a clean background; the form's
            // client rectangle is used as the area.
            vReDrawArea.FillRectangle(Brushes.White, this.ClientRectangle);

            // Straight arrows, each with a short extra stroke, from plaintext to the initial
            // permutation and from the key to permuted choice 1.
            funArrowSlash(e, lbl_PlaintText, lbl_IP);
            funArrowSlash(e, lbl_Key, lbl_PC1);

            // Forks each permutation's output into its two halves: plaintext into L and R, key
            // into C and D.
            funArrowSpilt(e, lbl_IP, lbl_L, lbl_R);
            funArrowSpilt(e, lbl_PC1, lbl_C, lbl_D);

            funArrowSlash(e, lbl_D, lbl_ShiftR);
            funArrowSlash(e, lbl_C, lbl_ShiftL);

            // The chain through the first round's F stages, from expansion down to the second XOR.
            funArrowSlash(e, lbl_Ex, lbl_XOR1);
            funArrowSlash(e, lbl_XOR1, lbl_Sub);
            funArrowSlash(e, lbl_Sub, lbl_Per);
            funArrowSlash(e, lbl_Per, lbl_XOR2);

            // XOR output down to the new R; both share X 338 at scale 1, so this line is vertical.
            funArrow(e, lbl_XOR2, lbl_R2);
            // The old L bends to enter the second XOR from its left side.
            funArrow2(e, lbl_L, lbl_XOR2);

            // Each shifted half feeds the contraction box and also bypasses it down to the second
            // round's C or D.
            funArrow3(e, lbl_ShiftR, lbl_Con, lbl_D2);
            funArrow4(e, lbl_ShiftL, lbl_Con, lbl_C2);
            // R feeds the expansion and also branches diagonally to become the new L.
            funArrow5(e, lbl_R, lbl_Ex, lbl_L2);

            // Subkey arrow from the contraction box to the first XOR.
            funArrowHor(e, lbl_Con, lbl_XOR1);

            #region drew new round
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);


            //create shape for new round
            int newX = lbl_Ex.Location.X - System.Convert.ToInt16(zoomWidth * 10), newY = lbl_Ex.Location.Y - System.Convert.ToInt16(zoomHight * 10);
            // Dashed frame around one round's F stages, from 10 scaled pixels above and left of
            // the expansion box to 15 past the P box. At scale 1 this is X 228, Y 225, 215 wide
            // and 505 - 235 + 15 = 285 high.
            int newWidth = lbl_Ex.Width + System.Convert.ToInt16(zoomWidth * 15), newHigh = lbl_Per.Location.Y + lbl_Per.Height - lbl_Ex.Location.Y + System.Convert.ToInt16(zoomHight * 15);
            // Dash of 3 and gap of 1; the pen scales these lengths by its width.
            float[] dashValues = { 3, 1 };
            rPen.DashPattern = dashValues;
            rectangle.DrawRectangle(rPen, newX, newY, newWidth, newHigh);
            rPen.Dispose();

            #endregion
            #region 2nd round

            // The second round uses funArrow33 and funArrow44, which have no bypass branch, since
            // no third pair of C and D halves follows.
            funArrow(e, lbl_D2, lbl_ShiftR_2);
            funArrow(e, lbl_C2, lbl_ShiftL_2);

            funArrowSlash(e, lbl_Ex_2, lbl_XOR1_2);
            funArrowSlash(e, lbl_XOR1_2, lbl_Sub_2);
            funArrowSlash(e, lbl_Sub_2, lbl_Per_2);
            funArrowSlash(e, lbl_Per_2, lbl_XOR2_2);

            funArrow(e, lbl_XOR2_2, lbl_R3);
            funArrow2(e, lbl_L2, lbl_XOR2_2);

            // Shifted halves into the second contraction box only.
            funArrow33(e, lbl_ShiftR_2, lbl_Con_2);
            funArrow44(e, lbl_ShiftL_2, lbl_Con_2);
            // R2 into the second expansion and diagonally to L3.
            funArrow5(e, lbl_R2, lbl_Ex_2, lbl_L3);
            funArrowHor(e, lbl_Con_2, lbl_XOR1_2);


            #region drew new round

            // Same dashed frame for the second round's stages.
            rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            rPen = new Pen(Color.Black, 3);


            //create shape for new round
            newX = lbl_Ex_2.Location.X - System.Convert.ToInt16(zoomWidth * 10);
            newY = lbl_Ex_2.Location.Y - System.Convert.ToInt16(zoomHight * 10);
            newWidth = lbl_Ex_2.Width + System.Convert.ToInt16(zoomWidth * 15);
            newHigh = lbl_Per_2.Location.Y + lbl_Per_2.Height - lbl_Ex_2.Location.Y + System.Convert.ToInt16(zoomHight * 15);
            rPen.DashPattern = dashValues;
            rectangle.DrawRectangle(rPen, newX, newY, newWidth, newHigh);
            rPen.Dispose();

            #endregion

            #endregion

            //The End

            funArrow(e, lbl_L3, lbl_FnlSwapR);
            // The two arrows cross: L3 goes to the right swap box and R3 to the left, showing the
            // final swap.
            funArrow(e, lbl_R3, lbl_FnlSwapL);

            // Joins the two swapped halves into the inverse permutation.
            funArrowSpiltRevers(e, lbl_InverIP, lbl_FnlSwapL, lbl_FnlSwapR);

            // Last arrow, into the ciphertext.
            funArrowSlash(e, lbl_InverIP, lbl_Output);

        }

        /// <summary>
        /// Draws two parallel vertical arrows rising from lblUp's bottom edge into the tops of lblR
        /// and lblL, at each lower box's centre X.
        /// </summary>
        private void funArrowFromRound(PaintEventArgs e, Button lblUp, Button lblR, Button lblL)
        {
            int tRX = lblR.Location.X + lblR.Width / 2, tRY = lblR.Location.Y;
            Point pR = new Point(tRX, tRY);

            int tLX = lblL.Location.X + lblL.Width / 2, tLY = lblL.Location.Y;
            Point pL = new Point(tLX, tLY);

            int tCX = tRX, tCY = lblUp.Location.Y + lblUp.Height;
            Point pC = new Point(tCX, tCY);

            int tDX = tLX, tDY = lblUp.Location.Y + lblUp.Height;
            Point pD = new Point(tDX, tDY);

            // Each arrow gets the extra stroke drawn by funLineByPointSlash.
            funLineByPointSlash(e, pC, pR, true);
            funLineByPointSlash(e, pD, pL, true);

        }

        /// <summary>
        /// Draws two parallel vertical arrows from the bottoms of lblR and lblL down to lblDown's
        /// top edge, each at its own box's centre X.
        /// </summary>
        private void funArrowToRound(PaintEventArgs e, Button lblR, Button lblL, Button lblDown)
        {
            int tRX = lblR.Location.X + lblR.Width / 2, tRY = lblR.Location.Y + lblR.Height;
            Point pR = new Point(tRX, tRY);

            int tLX = lblL.Location.X + lblL.Width / 2, tLY = lblL.Location.Y + lblL.Height;
            Point pL = new Point(tLX, tLY);

            int tCX = tRX, tCY = lblDown.Location.Y;
            Point pC = new Point(tCX, tCY);

            int tDX = tLX, tDY = lblDown.Location.Y;
            Point pD = new Point(tDX, tDY);

            funLineByPointSlash(e, pR, pC, true);
            funLineByPointSlash(e, pL, pD, true);

        }

        /// <summary>
        /// Fork from one box into two boxes below it: a stem from lblUp's bottom centre to halfway
        /// down the gap, a horizontal bar at that height, and arrows down into the second and third
        /// boxes.
        /// </summary>
        private void funArrowSpilt(PaintEventArgs e, Button lblUp, Button lblR, Button lblL)
        {
            int tTx = lblUp.Location.X + lblUp.Width / 2, tTY = lblUp.Location.Y + lblUp.Height;
            Point pT = new Point(tTx, tTY);
            int tTx2 = lblUp.Location.X + lblUp.Width / 2;
            // Halfway point: for the initial permutation at scale 1, bottom 125 and L top 175 give
            // a bar at Y 150.
            int tTY2 = lblR.Location.Y - tTY;
            int BetweenY = tTY + tTY2 / 2;
            Point pMid = new Point(tTx2, BetweenY);
            funLineByPointSlash(e, pT, pMid, false);

            // Arrow from the bar down into the top centre of the second box.
            int tMRx = lblR.Location.X + System.Convert.ToInt16(lblR.Width / 2), tMRy = lblR.Location.Y;
            Point prMid = new Point(tMRx, tMRy);
            int tMRx2 = tMRx;
            int tMRy2 = BetweenY;
            Point pMR = new Point(tMRx2, tMRy2);
            funLineByPointSlash(e, pMR, prMid, true);

            int tMLx = lblL.Location.X + System.Convert.ToInt16(lblL.Width / 2), tMLy = lblL.Location.Y;
            Point plMid = new Point(tMLx, tMLy);
            int tMLx2 = tMLx;
            int tMLy2 = BetweenY;
            Point pML = new Point(tMLx2, tMLy2);
            // Bar joining the two drops, then the arrow into the third box.
            funLineByPoint(e, pMR, pML, false);
            funLineByPointSlash(e, pML, plMid, true);
        }

        /// <summary>
        /// Reverse fork: the bottoms of two boxes join at a bar and one arrow leads down into
        /// lblUp's top edge, which lies below them.
        /// </summary>
        private void funArrowSpiltRevers(PaintEventArgs e, Button lblUp, Button lblR, Button lblL)
        {
            int tTx = lblUp.Location.X + lblUp.Width / 2, tTY = lblUp.Location.Y;
            Point pT = new Point(tTx, tTY);
            int tTx2 = lblUp.Location.X + lblUp.Width / 2;
            // Halfway between lblUp's top and the lower edge of the second box.
            int tTY2 = lblR.Location.Y + lblR.Height - tTY;
            int BetweenY = tTY + tTY2 / 2;
            Point pMid = new Point(tTx2, BetweenY);
            // Arrow from the bar down into lblUp's top centre.
            funLineByPointSlash(e, pMid, pT, true);

            int tMRx = lblR.Location.X + System.Convert.ToInt16(lblR.Width / 2), tMRy = lblR.Location.Y + lblR.Height;
            Point prMid = new Point(tMRx, tMRy);
            int tMRx2 = tMRx;
            int tMRy2 = BetweenY;
            Point pMR = new Point(tMRx2, tMRy2);
            // Drops from each box's bottom centre to the bar, without arrowheads, with the extra
            // stroke offset from the box end.
            funLineByPointSlash2(e, pMR, prMid, false);

            int tMLx = lblL.Location.X + System.Convert.ToInt16(lblL.Width / 2), tMLy = lblL.Location.Y + lblL.Height;
            Point plMid = new Point(tMLx, tMLy);
            int tMLx2 = tMLx;
            int tMLy2 = BetweenY;
            Point pML = new Point(tMLx2, tMLy2);
            funLineByPoint(e, pMR, pML, false);
            funLineByPointSlash2(e, pML, plMid, false);
        }

        //Arrow from out button to in button only
        private void funArrow(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            // Straight line from the bottom centre of lblFrom to the top centre of lblTo, ending
            // in an arrowhead.
            int tFx = lblFrom.Location.X + lblFrom.Width / 2, tFy = lblFrom.Location.Y + lblFrom.Height;
            int tTx = lblTo.Location.X + lblTo.Width / 2, tTy = lblTo.Location.Y;
            rectangle.DrawLine(rPen, tFx, tFy, tTx, tTy);
            rPen.Dispose();
        }
        //Arrow from Out to In , +p ,but still this different
        private void funArrow2(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;

            /*Arrow
            * 1- (From * ,+p) line
            * 1`- (p,To ) Arrow
            */
            int tFx = lblFrom.Location.X + lblFrom.Width / 2, tFy = lblFrom.Location.Y + lblFrom.Height;
            // Bend point: lblFrom's centre X at the height of lblTo's vertical middle, so the
            // first segment is vertical.
            int tTx = lblFrom.Location.X + lblFrom.Width / 2, tTy = lblTo.Location.Y + lblTo.Height / 2;
            rectangle.DrawLine(rPen, tFx, tFy, tTx, tTy);
            rPen.Dispose();

            Graphics rectangle2 = e.Graphics;
            //Change mode for better line 
            rectangle2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen2 = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen2.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"
            rPen2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            // Second segment runs horizontally to lblTo's left edge; at scale 1, from L's centre
            // at 104 to the XOR at 311. This assumes lblTo lies right of lblFrom's centre.
            int xt = lblTo.Location.X, yt = lblTo.Location.Y + lblTo.Height / 2;
            rectangle2.DrawLine(rPen2, tTx, tTy, xt, yt);
            rPen2.Dispose();
        }

        /// <summary>
        /// Routes a shifted half into the contraction box and a bypass to the next round's half. It
        /// uses three-quarter points of the box widths, while funArrow4 uses quarter points, so the
        /// two routes do not overlap.
        /// </summary>
        private void funArrow3(PaintEventArgs e, Button lblFrom, Button lblMidell, Button lblTo)
        {
            //First line from very strat to longer curv
            int tFx = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy = lblFrom.Location.Y + lblFrom.Height;
            Point pF = new Point(tFx, tFy);
            int tFx2 = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy2 = lblMidell.Location.Y - tFy;
            // The routing height is a quarter of the way down the gap; at scale 1, from ShiftR's
            // bottom at 265 to Con's top at 315 it is 265 + 12 = 277.
            int tY = tFy + tFy2 / 4;
            Point pMid = new Point(tFx2, tY);
            funLineByPoint(e, pF, pMid, false);
            //end first line

            //second line from long curv
            int tFMx = lblFrom.Location.X + System.Convert.ToInt16(lblFrom.Width / 1.333);
            int tFMy = tY;
            Point prMidF = new Point(tFMx, tFMy);
            // 200 / 1.333 rounds to 150, so the drop enters Con at 590 + 150 = 740, and 108 /
            // 1.333 gives 81 on the source side, 730 + 81 = 811.
            int tEMx = lblMidell.Location.X + System.Convert.ToInt16(lblMidell.Width / 1.333);
            int tEMy = lblMidell.Location.Y;
            Point prMidT = new Point(tEMx, tEMy);
            int tZMx = tEMx;
            int tZMy = tY;
            Point pR = new Point(tZMx, tZMy);
            funLineByPoint(e, pR, prMidT, true);
            funLineByPoint(e, pR, prMidF, false);
            //end second

            //line third end
            int tH1 = lblTo.Location.Y - (lblMidell.Location.Y + lblMidell.Height);
            // The bypass ends an eighth of the remaining gap above lblTo: at scale 1, 615 - 250 /
            // 8 = 584, then drops into D2's top centre at 784.
            int tZMx2 = lblTo.Location.X + lblTo.Width / 2;
            int tZMy2 = lblTo.Location.Y - tH1 / 8;
            Point pR2 = new Point(tZMx2, tZMy2);
            int tSCx2 = lblTo.Location.X + lblTo.Width / 2;
            int tSCy2 = lblTo.Location.Y;
            Point pSC1 = new Point(tSCx2, tSCy2);
            funLineByPoint(e, pR2, pSC1, true);
            int tSCx3 = tFMx;
            int tSCy3 = tZMy2;
            Point pSC2 = new Point(tSCx3, tSCy3);
            funLineByPoint(e, pR2, pSC2, false);
            // Vertical run from the routing height at the three-quarter X down to the bypass
            // level, which joins the two horizontal runs.
            funLineByPoint(e, prMidF, pSC2, false);
            //end third


        }

        /// <summary>
        /// Same routing as funArrow3 but at quarter points, 108 / 4 = 27 and 200 / 4 = 50, so the C
        /// route enters the contraction box at its left quarter.
        /// </summary>
        private void funArrow4(PaintEventArgs e, Button lblFrom, Button lblMidell, Button lblTo)
        {
            //First line from very strat to longer curv
            int tFx = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy = lblFrom.Location.Y + lblFrom.Height;
            Point pF = new Point(tFx, tFy);
            int tFx2 = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy2 = lblMidell.Location.Y - tFy;
            int tY = tFy + tFy2 / 4;
            Point pMid = new Point(tFx2, tY);
            funLineByPoint(e, pF, pMid, false);
            //end first line

            //second line from long curv
            int tFMx = lblFrom.Location.X + System.Convert.ToInt16(lblFrom.Width / 4);
            int tFMy = tY;
            Point prMidF = new Point(tFMx, tFMy);
            // Drop point at the left quarter of the middle box.
            int tEMx = lblMidell.Location.X + System.Convert.ToInt16(lblMidell.Width / 4);
            int tEMy = lblMidell.Location.Y;
            Point prMidT = new Point(tEMx, tEMy);
            int tZMx = tEMx;
            int tZMy = tY;
            Point pR = new Point(tZMx, tZMy);
            funLineByPoint(e, pR, prMidT, true);
            funLineByPoint(e, pR, prMidF, false);
            //end second

            //line third end
            int tH1 = lblTo.Location.Y - (lblMidell.Location.Y + lblMidell.Height);
            int tZMx2 = lblTo.Location.X + lblTo.Width / 2;
            int tZMy2 = lblTo.Location.Y - tH1 / 8;
            Point pR2 = new Point(tZMx2, tZMy2);
            int tSCx2 = lblTo.Location.X + lblTo.Width / 2;
            int tSCy2 = lblTo.Location.Y;
            Point pSC1 = new Point(tSCx2, tSCy2);
            funLineByPoint(e, pR2, pSC1, true);
            int tSCx3 = tFMx;
            int tSCy3 = tZMy2;
            Point pSC2 = new Point(tSCx3, tSCy3);
            funLineByPoint(e, pR2, pSC2, false);
            funLineByPoint(e, prMidF, pSC2, false);
            //end third
        }

        /// <summary>
        /// Draws lblFrom's arrow into lblMidell, then branches from halfway down that arrow to
        /// lblTo.
        /// </summary>
        private void funArrow5(PaintEventArgs e, Button lblFrom, Button lblMidell, Button lblTo)
        {
            funArrow(e, lblFrom, lblMidell);

            int tX = lblFrom.Location.X + lblFrom.Width / 2;
            int tYH = lblMidell.Location.Y - (lblFrom.Location.Y + lblFrom.Height);
            int tY = (lblFrom.Location.Y + lblFrom.Height) + tYH / 2;
            Point pSourch = new Point(tX, tY);

            // The branch bends at the X halfway between lblTo's right edge and lblFrom's left
            // edge: at scale 1, 158 + (284 - 158) / 2 = 221, at Y 205 + 30 / 2 = 220.
            int tXM = lblFrom.Location.X - (lblTo.Location.X + lblTo.Width);
            int tX2 = (lblTo.Location.X + lblTo.Width) + tXM / 2;
            int tY2 = tY;
            Point pSourch2 = new Point(tX2, tY2);
            funLineByPoint(e, pSourch, pSourch2, false);



            int tXT = lblTo.Location.X + lblTo.Width / 2;
            int tYT = lblTo.Location.Y;
            Point pTo = new Point(tXT, tYT);

            // Diagonal arrow from the bend into lblTo's top centre.
            funLineByPoint(e, pSourch2, pTo, true);

        }

        /// <summary>
        /// First-round-style routing into the contraction box at its three-quarter point, with the
        /// horizontal run ending at lblFrom's centre so that it meets the stem, and with no bypass.
        /// </summary>
        private void funArrow33(PaintEventArgs e, Button lblFrom, Button lblMidell)
        {
            //First line from very strat to longer curv
            int tFx = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy = lblFrom.Location.Y + lblFrom.Height;
            Point pF = new Point(tFx, tFy);
            int tFx2 = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy2 = lblMidell.Location.Y - tFy;
            int tY = tFy + tFy2 / 4;
            Point pMid = new Point(tFx2, tY);
            funLineByPoint(e, pF, pMid, false);
            //end first line

            //second line from long curv
            int tEMx = lblMidell.Location.X + System.Convert.ToInt16(lblMidell.Width / 1.333);
            int tEMy = lblMidell.Location.Y;
            Point prMidT = new Point(tEMx, tEMy);
            int tZMx = tEMx;
            int tZMy = tY;
            Point pR = new Point(tZMx, tZMy);
            funLineByPoint(e, pR, prMidT, true);
            // Joins the drop point to the stem's end.
            funLineByPoint(e, pR, pMid, false);
            //end second
        }

        /// <summary>
        /// Same as funArrow33 but entering lblMidell at its left quarter.
        /// </summary>
        private void funArrow44(PaintEventArgs e, Button lblFrom, Button lblMidell)
        {
            //First line from very strat to longer curv
            int tFx = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy = lblFrom.Location.Y + lblFrom.Height;
            Point pF = new Point(tFx, tFy);
            int tFx2 = lblFrom.Location.X + lblFrom.Width / 2;
            int tFy2 = lblMidell.Location.Y - tFy;
            int tY = tFy + tFy2 / 4;
            Point pMid = new Point(tFx2, tY);
            funLineByPoint(e, pF, pMid, false);
            //end first line

            //second line from long curv
            int tEMx = lblMidell.Location.X + System.Convert.ToInt16(lblMidell.Width / 4);
            int tEMy = lblMidell.Location.Y;
            Point prMidT = new Point(tEMx, tEMy);
            int tZMx = tEMx;
            int tZMy = tY;
            Point pR = new Point(tZMx, tZMy);
            funLineByPoint(e, pR, prMidT, true);
            funLineByPoint(e, pR, pMid, false);
            //end second
        }

        //Arrow from Out to In(slash)
        private void funArrowSlash(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            int tFx = lblFrom.Location.X + lblFrom.Width / 2, tFy = lblFrom.Location.Y + lblFrom.Height;
            int tTx = lblTo.Location.X + lblTo.Width / 2, tTy = lblTo.Location.Y;
            rectangle.DrawLine(rPen, tFx, tFy, tTx, tTy);
            // The second stroke is drawn with the arrow end cap replaced.
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            // Second stroke offset by 7 and 5 scaled pixels at the start and pulled back by 8 and
            // 10 at the end, drawn next to the main arrow.
            rectangle.DrawLine(rPen, tFx + System.Convert.ToInt16(zoomWidth * 7), tFy + System.Convert.ToInt16(zoomHight * 5), tTx - System.Convert.ToInt16(zoomWidth * 8), tTy - System.Convert.ToInt16(zoomHight * 10));
            rPen.Dispose();
        }

        //Arrow from Left Out to Right In(Hri)
        private void funArrowHor(PaintEventArgs e, Button lblFrom, Button lblTo)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            // From lblFrom's left edge to lblTo's right edge at their vertical middles, with the
            // arrowhead at lblTo, which lies to the left.
            int tFx = lblFrom.Location.X, tFy = lblFrom.Location.Y + lblFrom.Height / 2;
            int tTx = lblTo.Location.X + lblTo.Width, tTy = lblTo.Location.Y + lblTo.Height / 2;
            rectangle.DrawLine(rPen, tFx, tFy, tTx, tTy);
            // Short diagonal stroke across the middle of the line, 10 unscaled pixels to each side
            // and above and below.
            int tMiX = tTx + (tFx - tTx) / 2;
            tFx = tMiX - 10;
            tFy = tFy + 10;
            tTx = tMiX + 10;
            tTy = tTy - 10;
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            rectangle.DrawLine(rPen, tFx, tFy, tTx, tTy);
            rPen.Dispose();
        }

        /// <summary>
        /// Plain segment between two points, with an arrowhead only when isArrow is true.
        /// </summary>
        private void funLineByPoint(PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"
            if (isArrow)
                rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            rectangle.DrawLine(rPen, pFrom, pTo);
            rPen.Dispose();
        }

        /// <summary>
        /// Segment plus an extra stroke from 7 and 5 scaled pixels past pFrom to 8 and 10 short of
        /// pTo; only the main segment can carry an arrowhead.
        /// </summary>
        private void funLineByPointSlash(PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"

            if (isArrow)
                rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            rectangle.DrawLine(rPen, pFrom, pTo);
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            rectangle.DrawLine(rPen, pFrom.X + System.Convert.ToInt16(zoomWidth * 7), pFrom.Y + System.Convert.ToInt16(zoomHight * 5), pTo.X - System.Convert.ToInt16(zoomWidth * 8), pTo.Y - System.Convert.ToInt16(zoomHight * 10));
            rPen.Dispose();

        }

        /// <summary>
        /// Like funLineByPointSlash, but the extra stroke starts near pTo and ends near pFrom, for
        /// segments drawn from the bar up to a box.
        /// </summary>
        private void funLineByPointSlash2(PaintEventArgs e, Point pFrom, Point pTo, bool isArrow)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            //end shap "arrow"

            if (isArrow)
                rPen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            rectangle.DrawLine(rPen, pFrom, pTo);
            rPen.EndCap = System.Drawing.Drawing2D.LineCap.Custom;
            rectangle.DrawLine(rPen, pTo.X + System.Convert.ToInt16(zoomWidth * 7), pTo.Y + System.Convert.ToInt16(zoomHight * 5), pFrom.X - System.Convert.ToInt16(zoomWidth * 8), pFrom.Y - System.Convert.ToInt16(zoomHight * 10));
            rPen.Dispose();

        }

        /// <summary>
        /// Draws a dot as a round-capped 2x2 pixel diagonal stroke at pp.
        /// </summary>
        private void funPoint(PaintEventArgs e, Point pp)
        {
            Graphics rectangle = e.Graphics;
            //Change mode for better line 
            rectangle.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen rPen = new Pen(Color.Black, 3);
            //start shap "round" for the line
            rPen.StartCap = System.Drawing.Drawing2D.LineCap.Round;
            rectangle.DrawLine(rPen, pp.X, pp.Y, pp.X + 2, pp.Y + 2);
            rPen.Dispose();
        }


        /// <summary>
        /// Hidden designer button; it opens frmAlgorithmControlsRounds modally.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmAlgorithmControlsRounds f = new frmAlgorithmControlsRounds();
            f.ShowDialog();
        }

        /// <summary>
        /// Hidden designer button; it opens frmAlgorithmControls modally.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            frmAlgorithmControls f = new frmAlgorithmControls();
            f.ShowDialog();
        }
       
    }

}
