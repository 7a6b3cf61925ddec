/*
 * Runs the same blinking cycle as clssBlinkMultiControlDic, but on a dictionary of Buttons. Every
 * tick flips all of them between orange and transparent together. After CountBlink*3-1 ticks the
 * timer stops, leaving the buttons orange or transparent according to FlashEndIsOn. Callers fill
 * Lbl, set the options, call funStart and poll isFinished.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DesApplication
{
    public class clssBlinkMultiControlDic2
    {
        private bool bol;
        clssDes clsDes = new clssDes();
        private int Selected = 0;
        private Timer timer = new Timer();
        /// <summary>
        /// Only the values are used. The int keys play no part in which buttons blink, and an empty
        /// dictionary still counts its ticks to the end.
        /// </summary>
        public Dictionary<int, Button> Lbl = new Dictionary<int, Button>();
        public bool FlashEndIsOn = false;

        public int isFinished = 0;
        public int CountBlink = 5;

        public clssBlinkMultiControlDic2()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 400;
        }

        public void funStart()
        {
            try
            {
                // The 400 ms base is divided by clssFixed.Speed on every start, which overrides
                // the constructor's 400. Speed 4 gives 100 ms per tick.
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
                    foreach (KeyValuePair<int, Button> l in Lbl)
                    {
                        l.Value.BackColor = Color.Orange;
                    }

                    bol = true;
                }
                else
                {
                    foreach (KeyValuePair<int, Button> l in Lbl)
                    {
                        l.Value.BackColor = Color.Transparent;
                    }

                    bol = false;
                }

                Selected++;

                if (Selected == CountBlink * 3)
                {
                    if (!FlashEndIsOn)
                    {
                        foreach (KeyValuePair<int, Button> l in Lbl)
                        {
                            l.Value.BackColor = Color.Transparent;
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<int, Button> l in Lbl)
                        {
                            l.Value.BackColor = Color.Orange;
                        }
                    }

                    timer.Stop();
                    isFinished = 2;
                }
            }
            catch (Exception ex)
            {
                // Stopping before showing the message keeps further ticks from raising the same
                // error while the box is open. In this case isFinished stays at 1.
                timer.Stop();
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
    }
}
