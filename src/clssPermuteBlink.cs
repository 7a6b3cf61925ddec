/*
 * Walks DicBtn in key order. For each key it blinks the DicLblBlink label twice, then the DicLbl
 * label twice, then slides the button onto the DicLbl label. A 1 ms timer polls a child
 * clssBlinkControl through its isFinished value. funTimerEnd steps the phase from Blink1 to Blink2
 * to Move and on to the next key, and stops with isFinished 2 after the last key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public class clssPermuteBlink
    {
        /// <summary>
        /// Starts with isFinished 0, which the tick reads as no blink running yet and answers by
        /// launching a fresh blinker.
        /// </summary>
        clssBlinkControl clsBlnkCon = new clssBlinkControl();
        clssDes clsDes = new clssDes();
        private int Selected = 0;
        private Timer timer = new Timer();
        public Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
        public Dictionary<int, Label> DicLbl = new Dictionary<int, Label>();
        public Dictionary<int, Label> DicLblBlink = new Dictionary<int, Label>();

        public int isFinished = 0;
        private string strProgress = "";

        public clssPermuteBlink()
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
                strProgress = "Blink1";
                DicBtn[Selected].BringToFront();
                // The button takes over the label's Tag before it is moved there. funStart needs
                // key 1 in DicBtn, or it throws into the catch and the timer never starts.
                if (DicLbl.ContainsKey(Selected)) DicBtn[Selected].Tag = DicLbl[Selected].Tag;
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
                // A key missing from DicLbl skips the blinks and the move. Each tick then just
                // advances one phase, so three ticks pass that key.
                if (DicLbl.ContainsKey(Selected))
                {
                    if (strProgress == "Blink1")
                    {

                        // A new blinker is made for every phase, so its toggle and counter start
                        // fresh. With CountBlink 2 it stops after five ticks of 400/Speed ms each.
                        if (clsBlnkCon.isFinished == 0)
                        {
                            clsBlnkCon.isFinished = 1;
                            clsBlnkCon = new clssBlinkControl();
                            clsBlnkCon.Lbl = DicLblBlink[Selected];
                            clsBlnkCon.CountBlink = 2;
                            clsBlnkCon.funStart();
                        }
                        else if (clsBlnkCon.isFinished == 2)
                        {
                            funTimerEnd();
                            // Resetting to 0 after advancing lets the next phase launch its own
                            // blinker.
                            clsBlnkCon.isFinished = 0;
                        }
                    }
                    else if (strProgress == "Blink2")
                    {
                        if (clsBlnkCon.isFinished == 0)
                        {
                            clsBlnkCon.isFinished = 1;
                            clsBlnkCon = new clssBlinkControl();
                            clsBlnkCon.Lbl = DicLbl[Selected];
                            clsBlnkCon.CountBlink = 2;
                            clsBlnkCon.funStart();
                        }
                        else if (clsBlnkCon.isFinished == 2)
                        {
                            funTimerEnd();
                            clsBlnkCon.isFinished = 0;
                        }
                    }
                    else
                    {
                        DicBtn[Selected].Focus();
                        // funMove returns true only on the call after the button reaches the
                        // label, and that call ends the Move phase.
                        if (clsDes.funMove(clssFixed.Speed, DicBtn[Selected], DicLbl[Selected]))
                        {
                            funTimerEnd();
                        }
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
            if (strProgress == "Blink1")
            {
                strProgress = "Blink2";
            }

            else if (strProgress == "Blink2")
            {
                strProgress = "Move";
            }

            else if (strProgress == "Move")
            {
                // The walk ends when Selected equals DicBtn.Count, so the keys are expected to run
                // from 1 through Count.
                if (Selected == DicBtn.Count)
                {
                    timer.Stop();
                    isFinished = 2;
                }
                else
                {
                    Selected++;
                    DicBtn[Selected].BringToFront();
                    if (DicLbl.ContainsKey(Selected)) DicBtn[Selected].Tag = DicLbl[Selected].Tag;
                    strProgress = "Blink1";
                }
            }
        }
    }
}
