/*
 * Plays a per-item animation on a single timer for each key from 1 upward in DicLbl. The DicBtn
 * button with that key takes the text and position of the DicBtn2 button whose number is the
 * label's text. It then blinks a DicLblBlink label, blinks its own target label and moves onto
 * that label. funStart prepares the first item and starts the timer, and timer_Tick performs one
 * step of the current phase. funTimerEnd advances the phase through Blink1, Blink2 and Move, then
 * to the next item, and sets isFinished to 2 after the last item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public class clssExpandBlink
    {
        /// <summary>
        /// Blink helper for the current phase. A fresh instance is made when each blink phase
        /// begins, and its isFinished is read as 0 for idle and 2 for done.
        /// </summary>
        clssBlinkControl clsBlnkCon = new clssBlinkControl();

        /// <summary>
        /// Every dictionary here is walked by incrementing Selected, so each must be keyed 1 to
        /// Count with no gaps. Each DicLbl text must parse to a key of DicBtn2 and DicLblBlink.
        /// </summary>
        public Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
        public Dictionary<int, Button> DicBtn2 = new Dictionary<int, Button>();
        public Dictionary<int, Label> DicLbl = new Dictionary<int, Label>();
        public Dictionary<int, Label> DicLblBlink = new Dictionary<int, Label>();

        /// <summary>
        /// Key of the item being animated, set to 1 by funStart.
        /// </summary>
        private int Selected = 0;
        /// <summary>
        /// Set to 1 by funStart and to 2 once the last item has moved, so callers can poll it.
        /// </summary>
        public int isFinished = 0;

        clssDes clsDes = new clssDes();
        Timer timer = new Timer();
        private string strProgress = "";
        /// <summary>
        /// Key into DicLblBlink, parsed from the current label's text.
        /// </summary>
        private int BilnkNo = 0;

        public clssExpandBlink()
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

                Selected = Selected + 1;
                strProgress = "Blink1";

                // If DicLbl[1].Text is "3", button 1 copies the text and location of DicBtn2[3]
                // and later blinks DicLblBlink[3]. Text that is not a number throws and is
                // reported by the catch below.
                int LabelNumber = Convert.ToInt16(DicLbl[Selected].Text);

                BilnkNo = Convert.ToInt16(DicLbl[Selected].Text);

                DicBtn[Selected].BringToFront();
                DicBtn[Selected].Text = DicBtn2[LabelNumber].Text;

                DicBtn[Selected].Location = DicBtn2[LabelNumber].Location;

                DicBtn[Selected].Show();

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
                // A Selected key missing from DicLbl is handed to funTimerEnd instead of being
                // read here.
                if (DicLbl.ContainsKey(Selected))
                {
                    if (strProgress == "Blink1")
                    {
                        // The first tick of the phase starts a two-blink helper, and later ticks
                        // only poll it until it reports 2.
                        if (clsBlnkCon.isFinished == 0)
                        {
                            clsBlnkCon.isFinished = 1;
                            clsBlnkCon = new clssBlinkControl();
                            clsBlnkCon.Lbl = DicLblBlink[BilnkNo];
                            clsBlnkCon.CountBlink = 2;
                            clsBlnkCon.funStart();
                        }
                        else if (clsBlnkCon.isFinished == 2)
                        {
                            funTimerEnd();
                            // Resetting to 0 after the phase changes lets the next blink phase
                            // create its own helper instead of seeing a leftover 2.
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

                        // funMove runs once per tick, and its true result ends the Move phase.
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
                // Stopping first keeps a repeating error from showing a message box on every tick.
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
                // DicBtn.Count is taken as the last key, so DicBtn and DicLbl must share the keys
                // 1 to Count.
                if (Selected == DicBtn.Count)
                {
                    timer.Stop();
                    isFinished = 2;
                }
                else
                {
                    // Repeats funStart's setup for the next key and restarts at Blink1.
                    Selected = Selected + 1;
                    int LabelNumber = Convert.ToInt16(DicLbl[Selected].Text);

                    BilnkNo = Convert.ToInt16(DicLbl[Selected].Text);

                    DicBtn[Selected].BringToFront();
                    DicBtn[Selected].Text = DicBtn2[LabelNumber].Text;

                    DicBtn[Selected].Location = DicBtn2[LabelNumber].Location;

                    DicBtn[Selected].Show();

                    strProgress = "Blink1";
                }
            }
        }
    }
}
