/*
 * Creates WinForms controls at computed pixel positions and hands them back through
 * caller-supplied dictionaries and arrays: stacked group boxes, rows of square buttons or labels,
 * rows split by a gap, two 4x4 grids with index labels, pictures and heading labels. Every control
 * is added straight to the frm container, never into a GroupBox, and most positions are worked out
 * from a group's Location. A group should therefore be created first and should share frm as its
 * parent. The fields set by a constructor are read by every method: zoom scales offsets, group
 * sizes and grid cells, while size fixes the side of row cells without scaling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace DesApplication
{
    /// <summary>
    /// Holds only layout settings, and nothing carries over between calls apart from these fields,
    /// so one instance can build several panels at the same scale and font sizes.
    /// </summary>
    public class clssCreatControlPanel
    {
        /// <summary>
        /// Side length in pixels of the square buttons, labels and pictures outside the grids, and
        /// also the height of heading labels. Rows step right by size + 5. This value is never
        /// multiplied by zoom, so row cells keep this size whatever the zoom.
        /// </summary>
        int size = 30;
        /// <summary>
        /// Factor applied through Convert.ToInt32 to offsets, group sizes and grid cells. That
        /// conversion rounds a half to the nearest even number, so 2.5 becomes 2 and 3.5 becomes 4,
        /// and scaled positions can drift by a pixel.
        /// </summary>
        double zoom = 2;
        /// <summary>
        /// Point size of the Tahoma font on row buttons, row labels, headings and the single label.
        /// </summary>
        int intFontSize = 25;
        /// <summary>
        /// Point size used only for grid cells and their index labels.
        /// </summary>
        int intFontSize3 = 15;
        /// <summary>
        /// Leaves intFontSize3 at its default of 15, so grids built through this instance use that
        /// size.
        /// </summary>
        public clssCreatControlPanel(int size2, double zoom2, int intFontSize2)
        {
            this.size = size2;
            this.zoom = zoom2;
            this.intFontSize = intFontSize2;
        }
        /// <summary>
        /// Sets all four fields. intFontSize4 becomes the grid font size.
        /// </summary>
        public clssCreatControlPanel(int size2, double zoom2, int intFontSize2, int intFontSize4)
        {
            this.size = size2;
            this.zoom = zoom2;
            this.intFontSize = intFontSize2;
            this.intFontSize3 = intFontSize4;
        }

        /// <summary>
        /// Builds two 4x4 grids of bordered labels showing DesSbox[k,i,j], one below the other.
        /// Above each grid runs a line of labels 0..3 (lblIndxRow), and down its left side runs
        /// another line of 0..3 (lblIndxColumn). The caller allocates lblSbox and DesSbox as at
        /// least [2,4,4] and both index arrays as at least [2,4]. Smaller arrays throw
        /// IndexOutOfRangeException partway through, after some labels are already on frm. intX and
        /// intY are unzoomed offsets from the group's top-left corner.
        /// </summary>
        public void funCreatSBoxes(Control frm, int[,,] DesSbox, Label[,,] lblSbox, Label[,] lblIndxRow, Label[,] lblIndxColumn, int SBSize, GroupBox DicGroup, int intX, int intY)
        {
            // The origin is the group's position plus the zoomed offsets, in frm coordinates. With
            // the group at (10,20), intX 5, intY 0 and zoom 2, loc_x is 20 and loc_y is 20.
            int loc_x = DicGroup.Location.X + Convert.ToInt32(intX * zoom);
            int loc_y = DicGroup.Location.Y + Convert.ToInt32(intY * zoom);

            int VI_loc_x = loc_x;
            int VIlbl_y = loc_y;
            // The first pass places the cells. The y cursor moves down one step before each row,
            // so the first row lies one step under loc_y and leaves room for the header line drawn
            // by the second pass.
            for (int k = 0; k < 2; k++)
            {
                for (int i = 0; i < 4; i++)
                {
                    VI_loc_x = loc_x;
                    // The step is (SBSize + 5) * zoom. With SBSize 20 and zoom 2 it is 50, so the
                    // rows of grid 0 sit at loc_y + 50, +100, +150 and +200.
                    VIlbl_y += Convert.ToInt32((SBSize + 5) * zoom);
                    for (int j = 0; j < 4; j++)
                    {
                        lblSbox[k, i, j] = new Label();
                        lblSbox[k, i, j].BorderStyle = BorderStyle.FixedSingle;
                        lblSbox[k, i, j].Location = new Point(VI_loc_x, VIlbl_y);
                        lblSbox[k, i, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                        lblSbox[k, i, j].TextAlign = ContentAlignment.MiddleCenter;
                        // Each cell gets its own Font. GraphicsUnit.Point makes intFontSize3 a
                        // point size, and the last argument is GDI character set 0.
                        lblSbox[k, i, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        // Values are shown as plain decimal integers.
                        lblSbox[k, i, j].Text = DesSbox[k, i, j].ToString();
                        frm.Controls.Add(lblSbox[k, i, j]);
                        lblSbox[k, i, j].TabStop = true;
                        // Controls added later sit behind earlier ones in frm's z-order. Bringing
                        // each cell to the front keeps it from being hidden by a group box that
                        // covers the same area.
                        lblSbox[k, i, j].BringToFront();
                        // Columns use the same step as rows, so each cell is a square with a gap
                        // of 5 * zoom pixels on each side.
                        VI_loc_x += Convert.ToInt32((SBSize + 5) * zoom);
                    }
                }
                // Adds a gap of two cell heights between the grids. With the numbers above, the
                // cursor goes from loc_y + 200 to loc_y + 280, where grid 1's header line will
                // sit, and grid 1's rows start at loc_y + 330.
                VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
            }

            // The second pass restarts at the origin and moves y by exactly the same amounts as
            // the first pass, which is what lines every index label up with its grid. Changing a
            // step in one pass without the other misaligns them.
            VI_loc_x = loc_x;
            VIlbl_y = loc_y;
            for (int k = 0; k < 2; k++)
            {
                VI_loc_x = loc_x;
                // Header line for grid k at the current y, one step above the grid's first row.
                // There is one label per column, and each shows j.
                for (int j = 0; j < 4; j++)
                {
                    lblIndxRow[k, j] = new Label();
                    lblIndxRow[k, j].BorderStyle = BorderStyle.FixedSingle;
                    lblIndxRow[k, j].Location = new Point(VI_loc_x, VIlbl_y);
                    lblIndxRow[k, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblIndxRow[k, j].TextAlign = ContentAlignment.MiddleCenter;
                    lblIndxRow[k, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblIndxRow[k, j].BackColor = Color.Crimson;
                    // j is the column number 0..3, matching the last index of lblSbox.
                    lblIndxRow[k, j].Text = j.ToString();
                    frm.Controls.Add(lblIndxRow[k, j]);
                    lblIndxRow[k, j].TabStop = true;
                    lblIndxRow[k, j].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + 5) * zoom);
                }
                for (int i = 0; i < 4; i++)
                {
                    // The left line sits one step left of loc_x. With loc_x 100 and step 50 it
                    // starts at x 50, so there must be a step of room left of the origin for it to
                    // be visible.
                    VI_loc_x = loc_x - Convert.ToInt32((SBSize + 5) * zoom);
                    // Moves down before placing, matching the row step of the first pass, so label
                    // i sits level with grid row i.
                    VIlbl_y += Convert.ToInt32((SBSize + 5) * zoom);
                    lblIndxColumn[k, i] = new Label();
                    lblIndxColumn[k, i].BorderStyle = BorderStyle.FixedSingle;
                    lblIndxColumn[k, i].Location = new Point(VI_loc_x, VIlbl_y);
                    lblIndxColumn[k, i].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblIndxColumn[k, i].TextAlign = ContentAlignment.MiddleCenter;
                    lblIndxColumn[k, i].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblIndxColumn[k, i].BackColor = Color.Crimson;
                    // i is the row number, matching the middle index of lblSbox.
                    lblIndxColumn[k, i].Text = i.ToString();
                    frm.Controls.Add(lblIndxColumn[k, i]);
                    lblIndxColumn[k, i].TabStop = true;
                    lblIndxColumn[k, i].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + 5) * zoom);
                }
                // Uses the same gap as the first pass so that grid 1's index labels land beside
                // grid 1.
                VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
            }
        }

        /// <summary>
        /// Same layout as the Label overload above, but the cells are Buttons instead of bordered
        /// labels; the index labels are identical. lblSbox must be a Button[,,] of at least
        /// [2,4,4].
        /// </summary>
        public void funCreatSBoxes(Control frm, int[,,] DesSbox, Button[,,] lblSbox, Label[,] lblIndxRow, Label[,] lblIndxColumn, int SBSize, GroupBox DicGroup, int intX, int intY)
        {
        int loc_x = DicGroup.Location.X + Convert.ToInt32(intX * zoom);
        int loc_y = DicGroup.Location.Y + Convert.ToInt32(intY * zoom);

        int VI_loc_x = loc_x;
        int VIlbl_y = loc_y;
        for (int k = 0; k < 2; k++)
        {
            for (int i = 0; i < 4; i++)
            {
                VI_loc_x = loc_x;
                VIlbl_y += Convert.ToInt32((SBSize + 5) * zoom);
                for (int j = 0; j < 4; j++)
                {
                    // Button has no BorderStyle property, so only position, size, font and text
                    // are set on these cells.
                    lblSbox[k, i, j] = new Button();
                    lblSbox[k, i, j].Location = new Point(VI_loc_x, VIlbl_y);
                    lblSbox[k, i, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblSbox[k, i, j].TextAlign = ContentAlignment.MiddleCenter;
                    lblSbox[k, i, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblSbox[k, i, j].Text = DesSbox[k, i, j].ToString();
                    frm.Controls.Add(lblSbox[k, i, j]);
                    lblSbox[k, i, j].TabStop = true;
                    lblSbox[k, i, j].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + 5) * zoom);
                }
            }
            // Same inter-grid gap as the Label overload, so the second pass below finds grid 1
            // where it expects.
            VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
        }

        VI_loc_x = loc_x;
        VIlbl_y = loc_y;
        // The index labels use the same two-pass alignment as the Label overload, with the fixed
        // 5-pixel gap.
        for (int k = 0; k < 2; k++)
        {
            VI_loc_x = loc_x;
            for (int j = 0; j < 4; j++)
            {
                lblIndxRow[k, j] = new Label();
                lblIndxRow[k, j].BorderStyle = BorderStyle.FixedSingle;
                lblIndxRow[k, j].Location = new Point(VI_loc_x, VIlbl_y);
                lblIndxRow[k, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                lblIndxRow[k, j].TextAlign = ContentAlignment.MiddleCenter;
                lblIndxRow[k, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lblIndxRow[k, j].BackColor = Color.Crimson;
                lblIndxRow[k, j].Text = j.ToString();
                frm.Controls.Add(lblIndxRow[k, j]);
                lblIndxRow[k, j].TabStop = true;
                lblIndxRow[k, j].BringToFront();
                VI_loc_x += Convert.ToInt32((SBSize + 5) * zoom);
            }
            for (int i = 0; i < 4; i++)
            {
                VI_loc_x = loc_x - Convert.ToInt32((SBSize + 5) * zoom);
                VIlbl_y += Convert.ToInt32((SBSize + 5) * zoom);
                lblIndxColumn[k, i] = new Label();
                lblIndxColumn[k, i].BorderStyle = BorderStyle.FixedSingle;
                lblIndxColumn[k, i].Location = new Point(VI_loc_x, VIlbl_y);
                lblIndxColumn[k, i].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                lblIndxColumn[k, i].TextAlign = ContentAlignment.MiddleCenter;
                lblIndxColumn[k, i].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lblIndxColumn[k, i].BackColor = Color.Crimson;
                lblIndxColumn[k, i].Text = i.ToString();
                frm.Controls.Add(lblIndxColumn[k, i]);
                lblIndxColumn[k, i].TabStop = true;
                lblIndxColumn[k, i].BringToFront();
                VI_loc_x += Convert.ToInt32((SBSize + 5) * zoom);
            }
            VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
        }

        }

        /// <summary>
        /// Label grids as in the first overload, except that Space replaces the fixed 5-pixel gap
        /// in both passes. The gap between the two grids is still SBSize * 2 * zoom. With SBSize
        /// 20, Space 10 and zoom 1.5, the step is Convert.ToInt32(45) = 45.
        /// </summary>
        public void funCreatSBoxes(Control frm, int[,,] DesSbox, Label[,,] lblSbox, Label[,] lblIndxRow, Label[,] lblIndxColumn, int SBSize, GroupBox DicGroup, int intX, int intY, int Space)
        {
            int loc_x = DicGroup.Location.X + Convert.ToInt32(intX * zoom);
            int loc_y = DicGroup.Location.Y + Convert.ToInt32(intY * zoom);

            int VI_loc_x = loc_x;
            int VIlbl_y = loc_y;
            for (int k = 0; k < 2; k++)
            {
                for (int i = 0; i < 4; i++)
                {
                    VI_loc_x = loc_x;
                    // This step and every later use must stay (SBSize + Space) * zoom, or cells
                    // and index labels stop matching.
                    VIlbl_y += Convert.ToInt32((SBSize + Space) * zoom);
                    for (int j = 0; j < 4; j++)
                    {
                        lblSbox[k, i, j] = new Label();
                        lblSbox[k, i, j].BorderStyle = BorderStyle.FixedSingle;
                        lblSbox[k, i, j].Location = new Point(VI_loc_x, VIlbl_y);
                        lblSbox[k, i, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                        lblSbox[k, i, j].TextAlign = ContentAlignment.MiddleCenter;
                        lblSbox[k, i, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        lblSbox[k, i, j].Text = DesSbox[k, i, j].ToString();
                        frm.Controls.Add(lblSbox[k, i, j]);
                        lblSbox[k, i, j].TabStop = true;
                        lblSbox[k, i, j].BringToFront();
                        VI_loc_x += Convert.ToInt32((SBSize + Space) * zoom);
                    }
                }
                // The grid gap ignores Space, so a large Space narrows the visible separation
                // between the two grids.
                VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
            }

            VI_loc_x = loc_x;
            VIlbl_y = loc_y;
            for (int k = 0; k < 2; k++)
            {
                VI_loc_x = loc_x;
                for (int j = 0; j < 4; j++)
                {
                    lblIndxRow[k, j] = new Label();
                    lblIndxRow[k, j].BorderStyle = BorderStyle.FixedSingle;
                    lblIndxRow[k, j].Location = new Point(VI_loc_x, VIlbl_y);
                    lblIndxRow[k, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblIndxRow[k, j].TextAlign = ContentAlignment.MiddleCenter;
                    lblIndxRow[k, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblIndxRow[k, j].BackColor = Color.Crimson;
                    lblIndxRow[k, j].Text = j.ToString();
                    frm.Controls.Add(lblIndxRow[k, j]);
                    lblIndxRow[k, j].TabStop = true;
                    lblIndxRow[k, j].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + Space) * zoom);
                }
                for (int i = 0; i < 4; i++)
                {
                    // The left index line sits one step of this wider spacing left of loc_x.
                    VI_loc_x = loc_x - Convert.ToInt32((SBSize + Space) * zoom);
                    VIlbl_y += Convert.ToInt32((SBSize + Space) * zoom);
                    lblIndxColumn[k, i] = new Label();
                    lblIndxColumn[k, i].BorderStyle = BorderStyle.FixedSingle;
                    lblIndxColumn[k, i].Location = new Point(VI_loc_x, VIlbl_y);
                    lblIndxColumn[k, i].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblIndxColumn[k, i].TextAlign = ContentAlignment.MiddleCenter;
                    lblIndxColumn[k, i].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblIndxColumn[k, i].BackColor = Color.Crimson;
                    lblIndxColumn[k, i].Text = i.ToString();
                    frm.Controls.Add(lblIndxColumn[k, i]);
                    lblIndxColumn[k, i].TabStop = true;
                    lblIndxColumn[k, i].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + Space) * zoom);
                }
                VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
            }
        }

        /// <summary>
        /// Button cells with a custom Space gap; otherwise the same as the Space overload for
        /// labels.
        /// </summary>
        public void funCreatSBoxes(Control frm, int[,,] DesSbox, Button[,,] lblSbox, Label[,] lblIndxRow, Label[,] lblIndxColumn, int SBSize, GroupBox DicGroup, int intX, int intY, int Space)
        {
            int loc_x = DicGroup.Location.X + Convert.ToInt32(intX * zoom);
            int loc_y = DicGroup.Location.Y + Convert.ToInt32(intY * zoom);

            int VI_loc_x = loc_x;
            int VIlbl_y = loc_y;
            for (int k = 0; k < 2; k++)
            {
                for (int i = 0; i < 4; i++)
                {
                    VI_loc_x = loc_x;
                    // The row step includes Space, as in the label form, so the index labels below
                    // still align with these buttons.
                    VIlbl_y += Convert.ToInt32((SBSize + Space) * zoom);
                    for (int j = 0; j < 4; j++)
                    {
                        lblSbox[k, i, j] = new Button();
                        lblSbox[k, i, j].Location = new Point(VI_loc_x, VIlbl_y);
                        lblSbox[k, i, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                        lblSbox[k, i, j].TextAlign = ContentAlignment.MiddleCenter;
                        lblSbox[k, i, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                        lblSbox[k, i, j].Text = DesSbox[k, i, j].ToString();
                        frm.Controls.Add(lblSbox[k, i, j]);
                        lblSbox[k, i, j].TabStop = true;
                        lblSbox[k, i, j].BringToFront();
                        VI_loc_x += Convert.ToInt32((SBSize + Space) * zoom);
                    }
                }
                VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
            }

            VI_loc_x = loc_x;
            VIlbl_y = loc_y;
            // The index labels use (SBSize + Space) * zoom like the cells above.
            for (int k = 0; k < 2; k++)
            {
                VI_loc_x = loc_x;
                for (int j = 0; j < 4; j++)
                {
                    lblIndxRow[k, j] = new Label();
                    lblIndxRow[k, j].BorderStyle = BorderStyle.FixedSingle;
                    lblIndxRow[k, j].Location = new Point(VI_loc_x, VIlbl_y);
                    lblIndxRow[k, j].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblIndxRow[k, j].TextAlign = ContentAlignment.MiddleCenter;
                    lblIndxRow[k, j].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblIndxRow[k, j].BackColor = Color.Crimson;
                    lblIndxRow[k, j].Text = j.ToString();
                    frm.Controls.Add(lblIndxRow[k, j]);
                    lblIndxRow[k, j].TabStop = true;
                    lblIndxRow[k, j].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + Space) * zoom);
                }
                for (int i = 0; i < 4; i++)
                {
                    VI_loc_x = loc_x - Convert.ToInt32((SBSize + Space) * zoom);
                    VIlbl_y += Convert.ToInt32((SBSize + Space) * zoom);
                    lblIndxColumn[k, i] = new Label();
                    lblIndxColumn[k, i].BorderStyle = BorderStyle.FixedSingle;
                    lblIndxColumn[k, i].Location = new Point(VI_loc_x, VIlbl_y);
                    lblIndxColumn[k, i].Size = new Size(Convert.ToInt32(SBSize * zoom), Convert.ToInt32(SBSize * zoom));
                    lblIndxColumn[k, i].TextAlign = ContentAlignment.MiddleCenter;
                    lblIndxColumn[k, i].Font = new Font("Tahoma", intFontSize3, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                    lblIndxColumn[k, i].BackColor = Color.Crimson;
                    lblIndxColumn[k, i].Text = i.ToString();
                    frm.Controls.Add(lblIndxColumn[k, i]);
                    lblIndxColumn[k, i].TabStop = true;
                    lblIndxColumn[k, i].BringToFront();
                    VI_loc_x += Convert.ToInt32((SBSize + Space) * zoom);
                }
                VIlbl_y += Convert.ToInt32(SBSize * 2 * zoom);
            }
        }

        /// <summary>
        /// Creates GroupCount group boxes stacked down frm and stores them in DicGroup under keys
        /// 1..GroupCount. DicGroup must not already hold any of those keys, or Add throws
        /// ArgumentException and leaves the earlier groups on frm. A GroupCount of zero or less
        /// creates nothing.
        /// </summary>
        public void funCreatGroup(Control frm, Dictionary<int, GroupBox> DicGroup, string strGroupText, int GroupCount, int LX, int LY, int width, int hight)
        {
            // Only LX is zoomed. LY is taken as pixels, and the stacking below uses pixel heights.
            LX = Convert.ToInt32(LX * zoom);
            for (int i = 1; i < GroupCount + 1; i++)
            {
                GroupBox groupN = new GroupBox();
                groupN.Location = new System.Drawing.Point(LX, LY);
                groupN.Name = "group" + i;
                groupN.Size = new System.Drawing.Size(Convert.ToInt32(width * zoom), Convert.ToInt32(hight * zoom));
                groupN.Text = strGroupText + i;
                // The group goes into the dictionary before frm, so a duplicate key stops the loop
                // before this group appears.
                DicGroup.Add(i, groupN);
                frm.Controls.Add(groupN);
                groupN.TabStop = true;
                // Each next group starts 50 pixels below this one's zoomed height. With hight 100,
                // zoom 2 and LY 10, the groups land at y 10, 260 and 510.
                LY = LY + groupN.Height + 50;
            }
        }
        /// <summary>
        /// Same as above, but the stride NewLoop is used in pixels as given, without the group
        /// height, and each caption gets "  ( Round i )" appended. A NewLoop smaller than the
        /// zoomed height makes the groups overlap.
        /// </summary>
        public void funCreatGroup(Control frm, Dictionary<int, GroupBox> DicGroup, string strGroupText, int GroupCount, int LX, int LY, int width, int hight, int NewLoop)
        {
            LX = Convert.ToInt32(LX * zoom);
            for (int i = 1; i < GroupCount + 1; i++)
            {
                GroupBox groupN = new GroupBox();
                groupN.Location = new System.Drawing.Point(LX, LY);
                groupN.Name = "group" + i;
                groupN.Size = new System.Drawing.Size(Convert.ToInt32(width * zoom), Convert.ToInt32(hight * zoom));
                groupN.Text = strGroupText + "  ( Round " + i + " )";
                DicGroup.Add(i, groupN);
                frm.Controls.Add(groupN);
                groupN.TabStop = true;
                // The stride is not zoomed, while the heights are.
                LY = LY + NewLoop;
            }
        }
        /// <summary>
        /// Configures a group the caller already owns instead of creating one. The name is set to
        /// "group" on every call, so several groups set up this way share that Name.
        /// </summary>
        public void funCreatGroup(Control frm, GroupBox group, string strGroupText, int LX, int LY, int width, int hight)
        {
            LX = Convert.ToInt32(LX * zoom);
            group.Location = new System.Drawing.Point(LX, LY);
            group.Name = "group";
            group.Size = new System.Drawing.Size(Convert.ToInt32(width * zoom), Convert.ToInt32(hight * zoom));
            group.Text = strGroupText;
            frm.Controls.Add(group);
            group.TabStop = true;
        }
        /// <summary>
        /// Builds a row of BtnCount square buttons starting at (LX, LY) in frm pixels, with no zoom
        /// and no group. Each button sits size + 5 to the right of the previous one, so 4 buttons
        /// of size 30 from LX 10 land at x 10, 45, 80 and 115. The keys in DicBtn are 1..BtnCount.
        /// </summary>
        public void funCreatControlsBtnDirect(Control frm, Dictionary<int, Button> DicBtn, int BtnCount, int LX, int LY)
        {
            for (int i = 1; i < BtnCount + 1; i++)
            {
                Button btn = new Button();
                btn.Location = new System.Drawing.Point(LX, LY);
                btn.Name = "btn" + i;
                btn.Size = new System.Drawing.Size(size, size);
                btn.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                // Add runs before frm.Controls.Add, so a key already in DicBtn throws
                // ArgumentException before this button appears, while earlier buttons stay on frm.
                DicBtn.Add(i, btn);
                frm.Controls.Add(btn);
                btn.TabStop = true;
                btn.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Builds a row of square buttons at a zoomed vertical offset inside the group. strX "M"
        /// centres the row and "B" aligns it with the group's left edge. Any other value leaves LX
        /// at 0, the left edge of frm. The keys are 1..BtnCount.
        /// </summary>
        public void funCreatControlsBtn(Control frm, Dictionary<int, Button> DicBtn, int BtnCount, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            // LY is measured from the group's top in frm coordinates. intY was zoomed above, but
            // the button size is not.
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                // Centring counts a 5-pixel gap after every button, including the last. A group
                // 400 wide with size 30 and 8 buttons gives (400 - 280) / 2 = 60, so the row runs
                // from 60 to 335 and leaves 65 on the right. A row wider than the group gives a
                // negative value, which sends the row left of the group.
                width = DicGroup.Size.Width - ((size + 5) * BtnCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < BtnCount + 1; i++)
            {
                Button btn = new Button();
                btn.Location = new System.Drawing.Point(LX, LY);
                btn.Name = "btn" + i;
                btn.Size = new System.Drawing.Size(size, size);
                btn.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                DicBtn.Add(i, btn);
                frm.Controls.Add(btn);
                btn.TabStop = true;
                btn.BringToFront();
                // Advances by one cell plus a 5-pixel gap, the same stride the centring formula
                // assumed.
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Creates BtnCount buttons without setting Location, so they all stay at the default
        /// position (0,0) of frm until the caller moves them. Only size, font and the keys
        /// 1..BtnCount are set.
        /// </summary>
        public void funCreatControlsBtn(Control frm, Dictionary<int, Button> DicBtn, int BtnCount)
        {
            for (int i = 1; i < BtnCount + 1; i++)
            {
                Button btn = new Button();
                btn.Name = "btn" + i;
                btn.Size = new System.Drawing.Size(size, size);
                btn.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                DicBtn.Add(i, btn);
                frm.Controls.Add(btn);
                btn.TabStop = true;
                btn.BringToFront();
            }
        }
        /// <summary>
        /// Builds the same row as the strX overload. When isHide is true, each button is hidden
        /// after being added. It still keeps its slot, stays in frm.Controls and DicBtn, and can be
        /// shown later.
        /// </summary>
        public void funCreatControlsBtn(Control frm, Dictionary<int, Button> DicBtn, int BtnCount, GroupBox DicGroup, string strX, int intY, bool isHide)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * BtnCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < BtnCount + 1; i++)
            {
                Button btn = new Button();
                btn.Location = new System.Drawing.Point(LX, LY);
                btn.Name = "btn" + i;
                btn.Size = new System.Drawing.Size(size, size);
                btn.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                DicBtn.Add(i, btn);
                frm.Controls.Add(btn);
                btn.TabStop = true;
                btn.BringToFront();
                // Hiding comes after Add and BringToFront, so the z-order and layout are identical
                // to the visible case.
                if (isHide == true) { btn.Hide(); }
                LX = LX + size + 5;

            }
        }

        /// <summary>
        /// Builds a row of LblCount square Buttons split into two halves by an extra gap, keyed
        /// 1..LblCount, with Tag holding the same position. isHide works as in the overload above,
        /// and strX as in funCreatControlsBtn.
        /// </summary>
        public void funCreatControlsLblDivided(Control frm, Dictionary<int, Button> DicLbl, int LblCount, int SpaceBetLR, GroupBox DicGroup, string strX, int intY, bool isHide)
        {
            intY = Convert.ToInt32(intY * zoom);
            // SpaceBetLR is zoomed while size is not, so SpaceBetLR 10 at zoom 2 gives 20 pixels.
            int SpaceBet = Convert.ToInt32(SpaceBetLR * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                // Centring reserves one cell more than LblCount, plus SpaceBet, to match the extra
                // size + SpaceBet added at the split. With width 400, size 30, 8 controls and
                // SpaceBet 20, the result is (400 - 315 - 20) / 2 = 32.
                width = DicGroup.Size.Width - ((size + 5) * (LblCount + 1)) - SpaceBet;
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }

            for (int i = 1; i < LblCount + 1; i++)
            {
                Button lbl = new Button();
                lbl.UseVisualStyleBackColor = true;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                // Tag mirrors the dictionary key, so code holding only the control can read its
                // position from it.
                lbl.Tag = i;
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                if (isHide == true) { lbl.Hide(); }
                LX = LX + size + 5;
                // After control LblCount / 2, the cursor skips one more cell width plus SpaceBet.
                // Continuing the example, controls 1..4 start at 32, 67, 102 and 137, and 5..8 at
                // 222, 257, 292 and 327 from the group's left. Integer division puts the split
                // after control 3 when LblCount is 7, and a LblCount of 1 never splits.
                if (i == (LblCount / 2)) { LX = LX + size + SpaceBet; }
            }
        }

        /// <summary>
        /// Builds a row of empty bordered labels, keyed 1..LblCount, with Tag holding the same
        /// position. Alignment follows strX as in funCreatControlsBtn, including LX 0 for values
        /// other than "M" and "B".
        /// </summary>
        public void funCreatControlsLbl(Control frm, Dictionary<int, Label> DicLbl, int LblCount, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                // A key already present throws ArgumentException before this label reaches frm.
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Label form of the split row above, without the hide option; spacing and centring are the
        /// same.
        /// </summary>
        public void funCreatControlsLblDivided(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int SpaceBetLR, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int SpaceBet = Convert.ToInt32(SpaceBetLR * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * (LblCount + 1)) - SpaceBet;
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }

            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
                // Split after the first LblCount / 2 labels, as in the Button form.
                if (i == (LblCount / 2)) { LX = LX + size + SpaceBet; }
            }
        }
        /// <summary>
        /// Builds a row of empty labels at zoomed offsets intX and intY from the group's corner.
        /// Here intY comes before intX in the parameter list. With the group at (10,20), intX 5,
        /// intY 10 and zoom 2, the first label sits at (20,40).
        /// </summary>
        public void funCreatControlsLbl(Control frm, Dictionary<int, Label> DicLbl, int LblCount, GroupBox DicGroup, int intY, int intX)
        {
            intX = Convert.ToInt32(intX * zoom);
            intY = Convert.ToInt32(intY * zoom);
            int LX = DicGroup.Location.X + intX;
            int LY = DicGroup.Location.Y + intY;
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Builds a row of labels showing Perm[0..LblCount-1] in order and stores each under its
        /// shown value, so the caller finds a label by its number, while Tag keeps the position.
        /// Perm needs at least LblCount distinct entries. A short array throws
        /// IndexOutOfRangeException, and a repeated value makes Add throw ArgumentException,
        /// leaving earlier labels on frm. With Perm {3,1,2}, position 1 shows 3 and is DicLbl[3].
        /// </summary>
        public void funCreatControlsLbl(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int[] Perm, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = Perm[i-1].ToString();
                // The key is the value, where funCreatControlsLbl2 uses the position.
                DicLbl.Add(Perm[i - 1], lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Same layout and text as the Perm overload of funCreatControlsLbl, but keyed by position
        /// 1..LblCount, so repeated Perm values are allowed. With Perm {3,1,2}, DicLbl[1] shows 3.
        /// </summary>
        public void funCreatControlsLbl2(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int[] Perm, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = Perm[i - 1].ToString();
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Builds a row of empty labels from an absolute start without any group. LX is zoomed, and
        /// LY is used as pixels.
        /// </summary>
        public void funCreatControlsLbl(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int LX, int LY)
        {
            LX = Convert.ToInt32(LX * zoom);
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Builds an absolute-position row showing the Perm values and keyed by them. The length
        /// and distinctness rules are the same as in the group-based Perm overload.
        /// </summary>
        public void funCreatControlsLbl(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int LX, int LY, int[] Perm)
        {
            LX = Convert.ToInt32(LX * zoom);
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = Perm[i-1].ToString();
                // Tag still holds position i while the key holds Perm[i-1].
                DicLbl.Add(Perm[i-1], lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Builds a row of labels numbered 1..LblCount, with text and key both equal to the
        /// position. Placement follows strX as in funCreatControlsLbl.
        /// </summary>
        public void funCreatControlsLblIndex(Control frm, Dictionary<int, Label> DicLbl, int LblCount, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }

            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = i.ToString();
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Builds a numbered split row at absolute pixels, with no centring. LX and LY are not
        /// zoomed, but the gap SpaceBetLR is. With 6 labels, size 30, LX 0, SpaceBetLR 10 and zoom
        /// 1, labels 1..3 sit at 0, 35 and 70, and labels 4..6 at 145, 180 and 215.
        /// </summary>
        public void funCreatControlsLblIndex(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int SpaceBetLR , int LX, int LY)
        {
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = i.ToString();
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
                // SpaceBet is computed inside the branch, so only the gap is scaled.
                if (i == (LblCount / 2)) { int SpaceBet = Convert.ToInt32(SpaceBetLR * zoom); LX = LX + size + SpaceBet; }
            }
        }
        /// <summary>
        /// Places one size-by-size picture showing the project resource _2. It is centred by the
        /// same formula as a one-cell row, or aligned left with "B". The picture is neither
        /// returned nor stored; it is reachable through frm.Controls under the name pictureBox1.
        /// </summary>
        public void funCreatPic(Control frm, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                // Centring subtracts size + 5, so a group 400 wide with size 30 puts the picture
                // (400 - 35) / 2 = 182 pixels in.
                width = DicGroup.Size.Width - (size + 5);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            PictureBox lbl = new PictureBox();
            lbl.BorderStyle = BorderStyle.None;
            lbl.Image = DesApplication.Properties.Resources._2;
            lbl.Location = new System.Drawing.Point(LX, LY);
            lbl.Name = "pictureBox1";
            lbl.Size = new System.Drawing.Size(size, size);
            // Zoom mode scales the image to fit the square while keeping its aspect ratio.
            lbl.SizeMode = PictureBoxSizeMode.Zoom;
            frm.Controls.Add(lbl);
            lbl.TabStop = true;
            lbl.BringToFront();
        }
        /// <summary>
        /// Applies the same placement to a PictureBox that the caller supplies and keeps.
        /// </summary>
        public void funCreatPic(Control frm, PictureBox pic, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - (size + 5);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            pic.BorderStyle = BorderStyle.None;
            pic.Image = DesApplication.Properties.Resources._2;
            pic.Location = new System.Drawing.Point(LX, LY);
            pic.Name = "pictureBox1";
            pic.Size = new System.Drawing.Size(size, size);
            pic.SizeMode = PictureBoxSizeMode.Zoom;
            frm.Controls.Add(pic);
            pic.TabStop = true;
            pic.BringToFront();
        }
        /// <summary>
        /// Applies the same placement to a new picture stored in DicPic under intIndex. An existing
        /// key makes Add throw before the picture is added to frm.
        /// </summary>
        public void funCreatPic(Control frm, Dictionary<int, PictureBox> DicPic, int intIndex, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - (size + 5);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            PictureBox lbl = new PictureBox();
            lbl.BorderStyle = BorderStyle.None;
            lbl.Image = DesApplication.Properties.Resources._2;
            lbl.Location = new System.Drawing.Point(LX, LY);
            lbl.Name = "pictureBox1";
            lbl.Size = new System.Drawing.Size(size, size);
            lbl.SizeMode = PictureBoxSizeMode.Zoom;
            // Stored before being shown, like the dictionary-filling row methods.
            DicPic.Add(intIndex,lbl);
            frm.Controls.Add(lbl);
            lbl.TabStop = true;
            lbl.BringToFront();
        }
        /// <summary>
        /// Adds a heading label MSize cells wide and one cell high, ending spce pixels left of Cont
        /// and level with its top. Neither MSize, spce nor Cont's position is zoomed. With size 30,
        /// MSize 3, spce 10 and Cont at x 200, the label spans x 100 to 190.
        /// </summary>
        public void funCreatHead(Control frm, Control Cont, string strHead, int MSize, int spce)
        {
            int size2 = size * MSize;
            // Cont.Location is in the coordinates of Cont's parent, so the heading lines up only
            // when Cont is also a child of frm.
            int LX = Cont.Location.X - size2-spce;
            int LY = Cont.Location.Y;
            Label lbl = new Label();
            lbl.BorderStyle = BorderStyle.FixedSingle;
            lbl.Location = new System.Drawing.Point(LX, LY);
            lbl.Name = "lbl2";
            lbl.Size = new System.Drawing.Size(size2, size);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbl.Text = strHead;
            frm.Controls.Add(lbl);
            lbl.TabStop = true;
            lbl.BringToFront();
        }
        /// <summary>
        /// Adds one heading label inside the group's vertical space. intWidth and the LY offset are
        /// zoomed, and LY is measured from the group's top. LX is an absolute frm x used as given.
        /// The height is size.
        /// </summary>
        public void funCreatSingleLable(Control frm, int intWidth, string strText, GroupBox DicGroup, int LX, int LY)
        {
            intWidth = Convert.ToInt32(intWidth * zoom);
            LY = DicGroup.Location.Y + Convert.ToInt32(LY * zoom);
            Label lbl = new Label();
            lbl.BorderStyle = BorderStyle.FixedSingle;
            lbl.Location = new System.Drawing.Point(LX, LY);
            lbl.Size = new System.Drawing.Size(intWidth, size);
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lbl.Text = strText;
            frm.Controls.Add(lbl);
            lbl.TabStop = true;
            lbl.BringToFront();
        }
        /// <summary>
        /// Blanks the text of every label in DicLbl and leaves the labels in place. Only property
        /// values change, so enumerating the dictionary at the same time is allowed.
        /// </summary>
        public void funClearText(Dictionary<int, Label> DicLbl)
        {
            foreach (KeyValuePair<int, Label> keyValue in DicLbl)
            {
                keyValue.Value.Text = "";
            }
        }
        /// <summary>
        /// Lays out buttons exactly as the strX overload of funCreatControlsBtn, with the same
        /// centring and keys.
        /// </summary>
        public void funCreatControlsBtn22222222222(Control frm, Dictionary<int, Button> DicBtn, int BtnCount, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * BtnCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < BtnCount + 1; i++)
            {
                Button btn = new Button();
                btn.Location = new System.Drawing.Point(LX, LY);
                btn.Name = "btn" + i;
                btn.Size = new System.Drawing.Size(size, size);
                btn.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                DicBtn.Add(i, btn);
                frm.Controls.Add(btn);
                btn.TabStop = true;
                btn.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Same split-row layout and keys as the Label overload of funCreatControlsLblDivided.
        /// </summary>
        public void funCreatControlsLblDivided222222222222(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int SpaceBetLR, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int SpaceBet = Convert.ToInt32(SpaceBetLR * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * (LblCount + 1)) - SpaceBet;
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }

            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
                if (i == (LblCount / 2)) { LX = LX + size + SpaceBet; }
            }
        }
        /// <summary>
        /// Same row of empty keyed labels as the strX overload of funCreatControlsLbl.
        /// </summary>
        public void funCreatControlsLbl222222222(Control frm, Dictionary<int, Label> DicLbl, int LblCount, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Same as the three-argument funCreatControlsBtn: no Location is set, so every button sits
        /// at (0,0).
        /// </summary>
        public void funCreatControlsBtn222222222222(Control frm, Dictionary<int, Button> DicBtn, int BtnCount)
        {
            for (int i = 1; i < BtnCount + 1; i++)
            {
                Button btn = new Button();
                btn.Name = "btn" + i;
                btn.Size = new System.Drawing.Size(size, size);
                btn.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                DicBtn.Add(i, btn);
                frm.Controls.Add(btn);
                btn.TabStop = true;
                btn.BringToFront();
            }
        }
        /// <summary>
        /// Same as the Perm overload of funCreatControlsLbl with strX, keyed by the Perm values, so
        /// those values must be distinct.
        /// </summary>
        public void funCreatControlsLbl222222222(Control frm, Dictionary<int, Label> DicLbl, int LblCount, int[] Perm, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }
            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = Perm[i - 1].ToString();
                DicLbl.Add(Perm[i - 1], lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
        /// <summary>
        /// Same numbered row as the strX overload of funCreatControlsLblIndex, with text and key
        /// equal to the position.
        /// </summary>
        public void funCreatControlsLblIndex2222222222(Control frm, Dictionary<int, Label> DicLbl, int LblCount, GroupBox DicGroup, string strX, int intY)
        {
            intY = Convert.ToInt32(intY * zoom);
            int LX = 0;
            int LY = DicGroup.Location.Y + intY;
            int width = 0;
            if (strX == "M")
            {
                width = DicGroup.Size.Width - ((size + 5) * LblCount);
                width = width / 2;
                width = width + DicGroup.Location.X;
                LX = width;
            }
            else if (strX == "B")
            {
                LX = DicGroup.Location.X;
            }

            for (int i = 1; i < LblCount + 1; i++)
            {
                Label lbl = new Label();
                lbl.BorderStyle = BorderStyle.FixedSingle;
                lbl.Location = new System.Drawing.Point(LX, LY);
                lbl.Name = "lbl" + i;
                lbl.Size = new System.Drawing.Size(size, size);
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Font = new Font("Tahoma", intFontSize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                lbl.Tag = i;
                lbl.Text = i.ToString();
                DicLbl.Add(i, lbl);
                frm.Controls.Add(lbl);
                lbl.TabStop = true;
                lbl.BringToFront();
                LX = LX + size + 5;
            }
        }
    }
}
