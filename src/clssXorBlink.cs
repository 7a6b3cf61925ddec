/*
 * For each key in DicBtn, in order, blinks DicBtn's button, then pic, then DicBtn2's button, two
 * flashes each. It then writes the bitwise XOR of the first two buttons' numbers into DicBtn3's
 * button. A 1 ms timer polls a child clssBlinkControl's isFinished value between blinks.
 * funTimerEnd steps through Blink1, Blink2, Blink3 and then the write phase named Move, before
 * going on to the next key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public class clssXorBlink
    {
        clssBlinkControl clsBlnkCon = new clssBlinkControl();
        clssDes clsDes = new clssDes();
        private int Selected = 0;
        private Timer timer = new Timer();

        public Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
        public Dictionary<int, Button> DicBtn2 = new Dictionary<int, Button>();
        public Dictionary<int, Button> DicBtn3 = new Dictionary<int, Button>();
        /// <summary>
        /// This shared control is blinked between the two operands for every key. It stays a bare
        /// Control unless the caller replaces it.
        /// </summary>
        public Control pic = new Control();
 
        public int isFinished = 0;
        private string strProgress = "";

        public clssXorBlink()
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
                // A key absent from DicBtn skips the blinks and the XOR write. Each tick advances
                // one phase, so four ticks pass that key.
                if (DicBtn.ContainsKey(Selected))
                {
                    if (strProgress == "Blink1")
                    {

                        // Polling handshake: at 0 a fresh blinker is launched on the current
                        // target, at 1 the tick waits while it runs, and at 2 the phase advances
                        // and the value resets to 0 for the next blinker.
                        if (clsBlnkCon.isFinished == 0)
                        {
                            clsBlnkCon.isFinished = 1;
                            clsBlnkCon = new clssBlinkControl();
                            clsBlnkCon.Lbl = DicBtn[Selected];
                            clsBlnkCon.CountBlink = 2;
                            clsBlnkCon.funStart();
                        }
                        else if (clsBlnkCon.isFinished == 2)
                        {
                            funTimerEnd();
                            clsBlnkCon.isFinished = 0;
                        }
                    }
                    else if (strProgress == "Blink2")
                    {
                        if (clsBlnkCon.isFinished == 0)
                        {
                            clsBlnkCon.isFinished = 1;
                            clsBlnkCon = new clssBlinkControl();
                            clsBlnkCon.Lbl = pic;
                            clsBlnkCon.CountBlink = 2;
                            clsBlnkCon.funStart();
                        }
                        else if (clsBlnkCon.isFinished == 2)
                        {
                            funTimerEnd();
                            clsBlnkCon.isFinished = 0;
                        }
                    }
                    else if (strProgress == "Blink3")
                    {
                        if (clsBlnkCon.isFinished == 0)
                        {
                            clsBlnkCon.isFinished = 1;
                            clsBlnkCon = new clssBlinkControl();
                            clsBlnkCon.Lbl = DicBtn2[Selected];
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
                        // The texts are parsed as Int32 and XORed bit by bit, so "6" and "3" give
                        // 5 (110 ^ 011 = 101). Non-numeric text throws FormatException into the
                        // catch, which stops the timer and leaves isFinished at 1.
                        DicBtn3[Selected].Text = (Convert.ToInt32(DicBtn[Selected].Text) ^ Convert.ToInt32(DicBtn2[Selected].Text)).ToString();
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

        /// <summary>
        /// Called once per finished phase. The write phase calls it right away, so writing a result
        /// takes one tick.
        /// </summary>
        private void funTimerEnd()
        {
            if (strProgress == "Blink1")
            {
                strProgress = "Blink2";
            }

            else if (strProgress == "Blink2")
            {
                strProgress = "Blink3";
            }

            else if (strProgress == "Blink3")
            {
                strProgress = "Move";
            }

            else if (strProgress == "Move")
            {
                // The last key is DicBtn.Count, so keys should run from 1 through Count, and
                // DicBtn2 and DicBtn3 must hold the same keys.
                if (Selected == DicBtn.Count)
                {
                    timer.Stop();
                    isFinished = 2;
                }
                else
                {
                    Selected++;
                    strProgress = "Blink1";
                }
            }
        }
    }
}
