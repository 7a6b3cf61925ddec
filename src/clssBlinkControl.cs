/*
 * Blinks one control by switching its background between orange and transparent on a WinForms
 * timer, then leaves it transparent and stops. Callers set Lbl and CountBlink, call funStart, and
 * poll isFinished, which goes from 0 (idle) to 1 (running) to 2 (done).
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DesApplication
{
    public class clssBlinkControl
    {
        private bool bol;
        clssDes clsDes = new clssDes();
        private int Selected = 0;
        private Timer timer = new Timer();
        public Control Lbl = new Control();

        public int isFinished = 0;
        public int CountBlink = 5;

        public clssBlinkControl()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 400;
        }

        public void funStart()
        {
            try
            {
                // Integer division by clssFixed.Speed, so Speed 2 gives a 200 ms tick. A Speed of
                // 0 throws into the catch below, and the timer never starts.
                timer.Interval = 400 / clssFixed.Speed;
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
                if (!bol)
                {
                    Lbl.BackColor = Color.Orange;
                    bol = true;
                }
                else
                {
                    Lbl.BackColor = Color.Transparent;
                    bol = false;
                }

                Selected++;

                // Selected starts at 1 and rises once per tick, so the stop takes CountBlink*3-1
                // ticks. CountBlink 5 gives 14 ticks, seven of them orange.
                if (Selected == CountBlink * 3)
                {
                    Lbl.BackColor = Color.Transparent;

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
