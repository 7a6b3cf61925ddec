/*
 * Scrolls a form in 5-pixel steps on a timer until a chosen control sits near a target vertical
 * position. Callers set frm, ConMax and SpaceBefor, call funStart, then watch isFinished: 0 before
 * any start, 1 while scrolling, 2 once the timer has stopped.
 */
using System;
using System.Windows.Forms;

namespace DesApplication
{
    public class clssMoveScroll
    {
        public int SpaceBefor;
        public Form frm;
        public Control ConMax;
        Timer timer = new Timer();
        public int isFinished = 0;
        public clssMoveScroll()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 1;
        }

        public void funStart()
        {
            try
            {
                isFinished = 1;
                timer.Start();
            }
            catch (Exception err) { MessageBox.Show(err.Message + "\n" + err.StackTrace); }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Anything within 10 pixels of SpaceBefor counts as arrived; with SpaceBefor 100 and Y
            // 137, full 5-pixel steps give 132, 127, …, 107, where it stops.
            if (ConMax.Location.Y < SpaceBefor + 10 &&
                ConMax.Location.Y > SpaceBefor - 10)
            {
                timer.Stop();
                isFinished = 2;
            }
            else if (ConMax.Location.Y > SpaceBefor)
            {
                int intScroll = frm.AutoScrollPosition.Y;
                // AutoScrollPosition reads back negative but is set with a positive offset, so
                // negating Y and adding 5 scrolls 5 pixels further down, moving ConMax up.
                frm.AutoScrollPosition = new System.Drawing.Point(frm.AutoScrollPosition.X, frm.AutoScrollPosition.Y * (-1) + 5);
                // The form is at the bottom and cannot scroll further down, so scrolling stops
                // even if the target was not reached.
                if (frm.AutoScrollPosition.Y == intScroll)
                {
                    timer.Stop();
                    isFinished = 2;
                }
            }
            else if (ConMax.Location.Y < SpaceBefor)
            {
                frm.AutoScrollPosition = new System.Drawing.Point(frm.AutoScrollPosition.X, frm.AutoScrollPosition.Y * (-1) - 5);
                // At the top the offset reads 0, so scrolling up ends there even short of the
                // target.
                if (frm.AutoScrollPosition.Y == 0)
                {
                    timer.Stop();
                    isFinished = 2;
                }
            }
            else
            {
                timer.Stop();
                isFinished = 2;
            }
        }


    }

}
