/*
 * Moves a numbered series of buttons, one at a time, onto their matching labels, driven by a
 * timer. funStart selects key 1. Each tick calls clsDes.funMove for the selected button and label.
 * When that call returns true, or the key has no label, funTimerEnd moves on to the next key.
 * After the last key it sets isFinished to 2 for a polling caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;

namespace DesApplication
{
    public class clssPermute
    {
        clssDes clsDes = new clssDes();
        int Selected = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        public Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
        public Dictionary<int, Label> DicLbl = new Dictionary<int, Label>();
        public int isFinished = 0;

        public clssPermute()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 1;
        }

        public void funStart()
        {
            try
            {
                isFinished = 1;
                Selected = 0;
                Selected++;
                DicBtn[Selected].BringToFront();
                // The button takes its target label's Tag before it starts moving.
                if (DicLbl.ContainsKey(Selected )) DicBtn[Selected].Tag = DicLbl[Selected].Tag;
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
                // A key that has a button but no label is passed over after one tick, with no
                // move.
                if (DicLbl.ContainsKey(Selected))
                {
                    DicBtn[Selected].Focus();
                    if (clsDes.funMove(clssFixed.Speed, DicBtn[Selected], DicLbl[Selected]))
                    {
                        funTimerEnd();
                    }
                }
                else
                {
                    funTimerEnd();
                }
               
            }
            catch (Exception ex)
            {
                timer.Stop();
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void funTimerEnd()
        {
            // Keys must run from 1 to DicBtn.Count without gaps: a missing key throws
            // KeyNotFoundException, and the catch stops the timer. An empty DicBtn makes funStart
            // throw at key 1, which leaves isFinished at 1.
            if (Selected == DicBtn.Count )
            {
                timer.Stop();
                isFinished = 2;
            }
            else
            {
                Selected++;
                DicBtn[Selected].BringToFront();
                if (DicLbl.ContainsKey(Selected)) DicBtn[Selected].Tag = DicLbl[Selected].Tag;
            }
        }
    }
}
