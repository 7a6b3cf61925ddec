/*
 * Holds helpers that a caller invokes repeatedly until they write strStep into the caller's
 * StepsCount, plus one-time layout routines. funExplain waits a given number of calls. The funMove
 * overloads scroll a Form or Panel until a marker control sits near a wanted height. funSetZoom
 * scales the main controls to the primary screen width, and funFormMax fixes the window border.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DesApplication
{
   public class clssFunction
    {
        /// <summary>
        /// MsgCounter and Msg belong to the instance, so one instance runs only one wait at a time.
        /// Msg alternates between "Off" and "Run".
        /// </summary>
        private int MsgCounter = 0;
        private string Msg = "Off";
        /// <summary>
        /// Needs MsgMax+1 calls, because the first call only arms the counter and each later call
        /// adds one. With MsgMax 3, the fourth call writes strStep and disarms. A MsgMax below 1 is
        /// never matched.
        /// </summary>
        public void funExplain(int MsgMax , ref string StepsCount , string strStep)
        {
            if (Msg == "Off")
            {
                MsgCounter = 0;
                Msg = "Run";
            }

            else if (Msg == "Run")
            {
                MsgCounter++;
                if (MsgCounter == MsgMax)
                {
                    StepsCount = strStep;
                    Msg = "Off";
                }
            }
        }

        private int MoveCounter = 0;
        /// <summary>
        /// Both funMove overloads use this one run state, so they share it on an instance.
        /// </summary>
        private string MovState = "Off";
        private int MoveMaxGlop = 0;
        /// <summary>
        /// After the arming call, each call scrolls frm 5 pixels. It finishes and writes strStep
        /// once ConMax's Y is within 9 pixels of SpaceBefor, or once the scroll can go no further.
        /// </summary>
        public void funMove(Form frm , Control ConMax , ref string StepsCount , string strStep , int SpaceBefor)
        {
            if (MovState == "Off")
            {
                MovState = "Run";
            }

            else if (MovState == "Run")
            {
                // ConMax.Location is in scrolled client coordinates, so scrolling down lowers its
                // Y. The strict comparisons accept SpaceBefor-9 through SpaceBefor+9.
                if (ConMax.Location.Y < SpaceBefor + 10 && ConMax.Location.Y > SpaceBefor - 10)
                {
                    MovState = "Off";
                    StepsCount = strStep;
                }

                else if (ConMax.Location.Y > SpaceBefor)
                {
                    // AutoScrollPosition reads back negative but is set with positive values,
                    // hence the negation. A reading of -40 is set as 45, which scrolls 5 pixels
                    // further down.
                    frm.AutoScrollPosition = new Point(frm.AutoScrollPosition.X, frm.AutoScrollPosition.Y * -1 + 5);

                    // A Value beyond Maximum minus LargeChange means the bottom is reached, so the
                    // step ends even if the marker is still too low.
                    if (frm.VerticalScroll.Maximum - frm.VerticalScroll.LargeChange < frm.VerticalScroll.Value)
                    {
                        MovState = "Off";
                        StepsCount = strStep;
                    }
                }

                else if (ConMax.Location.Y < SpaceBefor)
                {
                    frm.AutoScrollPosition = new Point(frm.AutoScrollPosition.X, frm.AutoScrollPosition.Y * -1 - 5);

                    // A position of 0 means the top is reached and scrolling up can do no more.
                    if (frm.AutoScrollPosition.Y == 0)
                    {
                        MovState = "Off";
                        StepsCount = strStep;
                    }
                }
                else
                {
                    MovState = "Off";
                    StepsCount = strStep;
                }
            }
        }

        public void funMove(Panel frm, Control ConMax, ref string StepsCount, string strStep, int SpaceBefor)
        {
            if (MovState == "Off")
            {
                MovState = "Run";
            }

            else if (MovState == "Run")
            {
                if (ConMax.Location.Y < SpaceBefor + 10 && ConMax.Location.Y > SpaceBefor - 10)
                {
                    MovState = "Off";
                    StepsCount = strStep;
                }

                else if (ConMax.Location.Y > SpaceBefor)
                {
                    frm.AutoScrollPosition = new Point(frm.AutoScrollPosition.X, frm.AutoScrollPosition.Y * -1 + 5);

                    if (frm.VerticalScroll.Maximum - frm.VerticalScroll.LargeChange < frm.VerticalScroll.Value)
                    {
                        MovState = "Off";
                        StepsCount = strStep;
                    }
                }

                else if (ConMax.Location.Y < SpaceBefor)
                {
                    frm.AutoScrollPosition = new Point(frm.AutoScrollPosition.X, frm.AutoScrollPosition.Y * -1 - 5);

                    if (frm.AutoScrollPosition.Y == 0)
                    {
                        MovState = "Off";
                        StepsCount = strStep;
                    }
                }
                else
                {
                    MovState = "Off";
                    StepsCount = strStep;
                }
            }
        }


        public void funSetZoom(Form frm, GroupBox groupKey, Label lblExplain, Label lblHead, Button btnStart, ref double zoom, ref int size, ref int intFontSize,string strHead)
        {
            // The base design sizes are reapplied first, so the scaling below always starts from
            // fixed values and repeated calls do not compound.
            int intWid = 1250;
            int intHig = 602;

            frm.Size = new Size(intWid, intHig);
            groupKey.Size = new Size(748, 402);
            lblExplain.Size = new Size(420, 402);
            lblHead.Size = new Size(467, 42);
            btnStart.Size = new Size(121, 44);

            lblExplain.Font = new Font("Tahoma", 22.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblHead.Font = new Font("Traditional Arabic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            btnStart.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            double doubScreen = 1360;
            Screen myPrimaryScreen = Screen.PrimaryScreen;
            double ScreenRAM = myPrimaryScreen.Bounds.Width;
            // The scale factor is taken against a 1360-pixel reference width. A 1920-pixel screen
            // gives about 1.41, so the form becomes 1765+30 = 1795 pixels wide.
            zoom = ScreenRAM / doubScreen;

            frm.Size = new Size(Convert.ToInt32(intWid * zoom) + 30, Convert.ToInt32(intHig * zoom) + 30);
            lblExplain.Size = new Size(Convert.ToInt32(lblExplain.Width * zoom), Convert.ToInt32(lblExplain.Height * zoom));
            groupKey.Size = new Size(Convert.ToInt32(groupKey.Width * zoom), Convert.ToInt32(groupKey.Height * zoom));
            lblHead.Size = new Size(Convert.ToInt32(lblHead.Width * zoom), Convert.ToInt32(lblHead.Height * zoom));
            btnStart.Size = new Size(Convert.ToInt32(btnStart.Width * zoom), Convert.ToInt32(btnStart.Height * zoom));

            // Fonts scale from the sizes just set above. The explain label switches from Tahoma to
            // Times New Roman at its scaled size.
            double numFont = lblHead.Font.Size;
            numFont = numFont * zoom;
            lblHead.Font = new Font("Traditional Arabic", Convert.ToSingle(numFont), FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            numFont = lblExplain.Font.Size;
            numFont = numFont * zoom;
            lblExplain.Font = new Font("Times New Roman", Convert.ToSingle(numFont), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            numFont = btnStart.Font.Size;
            numFont = numFont * zoom;
            btnStart.Font = new Font("Tahoma", Convert.ToSingle(numFont), FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            intFontSize = 22;
            intFontSize = Convert.ToInt32(intFontSize * zoom);
            // The 60-pixel control size scales with zoom (85 at 1.41). It is published through
            // clssFixed.SizeCon, which clssMoveSBox reads as its button gap.
            size = 60;
            size = Convert.ToInt32(size * zoom);
            clssFixed.SizeCon = size;
            int intLocationX = Convert.ToInt32(20 * zoom);
            int intLocationY = lblHead.Size.Height + Convert.ToInt32(40 * zoom);

            // lblExplain sits at the left below the heading, and groupKey is 20 pixels to its
            // right. btnStart is right-aligned 10 pixels below groupKey, and lblHead is centred
            // over groupKey.
            lblExplain.Location = new Point(intLocationX, intLocationY);

            int intX = lblExplain.Location.X + lblExplain.Width + 20;
            groupKey.Location = new Point(intX, lblExplain.Location.Y);
            lblExplain.BorderStyle = BorderStyle.None;


            groupKey.Hide();
            int intXa = groupKey.Location.X + groupKey.Width - btnStart.Width;
            int intYa = groupKey.Location.Y + groupKey.Height + 10;
            btnStart.Location = new Point(intXa, intYa);

            int intXb = (groupKey.Location.X + groupKey.Width / 2) - (lblHead.Width / 2);
            int intYb = 20;
            lblHead.Location = new Point(intXb, intYb);
            lblHead.Text = strHead;
            lblHead.Select();
        }

        public void funFormMax(Form frm)
        {
            // A fixed single border and no maximize button keep the laid-out form from being
            // resized.
            frm.MaximizeBox = false;
            frm.MinimizeBox = true;
            frm.FormBorderStyle = FormBorderStyle.FixedSingle;
        }
    }
}
