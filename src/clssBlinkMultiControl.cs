/*
 * Flashes every control in Lbl by toggling its background between orange and transparent on a
 * timer, then leaves them all orange. Callers set Lbl and CountBlink, call funStart, then poll
 * isFinished, which is 1 while running and 2 when done.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DesApplication
{
    public class clssBlinkMultiControl
    {
        public Control[] Lbl;
        bool bol;
        clssDes clsDes = new clssDes();
        int Selected = 0;
        Timer timer = new Timer();
        public int isFinished = 0;
        public int CountBlink = 5;

        public clssBlinkMultiControl()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 400;
        }

        public void funStart()
        {
            try
            {
                // Speed is shared static state: at 2 a tick comes every 200 ms, at 20 every 20 ms;
                // a Speed of 0 throws here and the catch reports it before the timer starts.
                timer.Interval = 400 /  clssFixed.Speed;
                isFinished = 1;
                Selected = 0;
                Selected++;
                timer.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // bol keeps its value across runs, so the colour a rerun's first toggle sets
                // depends on how many toggles the last run made.
                if (!bol)
                {
                    foreach (Control Lbl1 in Lbl)
                    {
                        Lbl1.BackColor = Color.Orange;
                    }
                    bol = true;
                }
                else
                {
                    foreach (Control Lbl1 in Lbl)
                    {
                        Lbl1.BackColor = Color.Transparent;
                    }
                    bol = false;
                }

                Selected++;
                // Selected starts at 1, so with CountBlink 5 the timer stops on the 14th tick,
                // after seven orange/transparent pairs.
                if (Selected == CountBlink * 3)
                {
                    foreach (Control Lbl1 in Lbl)
                    {
                        Lbl1.BackColor = Color.Orange;
                    }
                    timer.Stop();
                    isFinished = 2;
                }
            }
            catch (Exception ex)
            {
                timer.Stop();
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
    }
}
