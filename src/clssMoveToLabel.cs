/*
 * Moves every button in DicBtn onto the location of the label with the same key in DicLbl. Each
 * tick moves each button one clsDes.funMove step of clssFixed.Speed pixels. Once all locations
 * match, it stops with isFinished at 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DesApplication;

namespace DesApplication
{
    public class clssMoveToLabel
    {
        private clssDes clsDes = new clssDes();
        private Timer timer = new Timer();
        public Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
        public Dictionary<int, Label> DicLbl = new Dictionary<int, Label>();
       
        //0  not runit
        //1 is running
        //2 is finished
        public int isFinished = 0;

        public clssMoveToLabel()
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

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                bool boo = true;
                // Keys must run from 1 through DicBtn.Count in both dictionaries. With an empty
                // DicBtn the loop is skipped, and the animation finishes on the first tick.
                for (int i = 1; i <= DicBtn.Count;i++)
                {
                    if (DicBtn[i].Location != DicLbl[i].Location)
                    {
                        boo = false;
                        break;
                    }
                }

                if (!boo)
                {
                    // Focus goes to the first button and then the last before the moves, leaving
                    // the last one focused.
                    DicBtn[1].Focus();
                    DicBtn[DicBtn.Count].Focus();
                    for (int i = 1; i <= DicBtn.Count; i++)
                    {
                        clsDes.funMove(clssFixed.Speed, DicBtn[i], DicLbl[i]);
                        // Bringing each button to the front in key order keeps higher keys drawn
                        // above lower ones where they overlap.
                        DicBtn[i].BringToFront();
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
            timer.Stop();
            isFinished = 2;
        }
    }
}
