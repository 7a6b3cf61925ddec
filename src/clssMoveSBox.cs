/*
 * Animates a set of buttons in three phases on a 1 ms timer. First all buttons slide down
 * together. Then the first two close or widen their horizontal gap to sizeLoc. Finally each button
 * steps onto its matching label. funContinue moves the phase from Down to Near to Move, and then
 * stops the timer with isFinished set to 2. DicBtn and DicLbl must hold keys 1 through
 * DicBtn.Count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DesApplication
{
    public class clssMoveSBox
    {
        clssDes clsDes = new clssDes();
        private Timer timer = new Timer();
        public Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
        public Dictionary<int, Label> DicLbl = new Dictionary<int, Label>();

        //0  not runit
        //1 is running
        //2 is finished
        public int isFinished = 0;
        /// <summary>
        /// Counts Down-phase ticks. Each tick moves the buttons dis pixels, so the total drop is
        /// upMax times dis.
        /// </summary>
        private int up = 0;
        private string strProgress = "";
        private int dis = 1;
        private int upMax = 60;
        private int sizeLoc = 35;

        public clssMoveSBox()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 1;
        }

        public void funStart()
        {
            try
            {
                isFinished = 1;
                // The gap target comes from clssFixed.SizeCon, which funSetZoom fills. upMax is
                // lowered by Speed from its stored value, so with Speed 5, a run starting from the
                // initial 60 descends 55 pixels.
                sizeLoc = clssFixed.SizeCon;
                upMax = upMax - clssFixed.Speed;
                strProgress = "Down";
                up = 0;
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
                if (strProgress == "Down")
                {
                    if (up < upMax)
                    {
                        for (int i = 1; i <= DicBtn.Count; i++)
                        {
                            DicBtn[i].Location = new System.Drawing.Point(DicBtn[i].Location.X, DicBtn[i].Location.Y + dis);
                            DicBtn[i].BringToFront();
                            DicBtn[i].Focus();
                        }

                        up++;
                    }

                    else
                    {
                        funContinue();
                    }
                }
                else if (strProgress == "Near")
                {
                    // If the gap is wider than sizeLoc, the pair moves together by Speed each; if
                    // narrower, it moves apart. For example, with X 100 and 150, sizeLoc 35 and
                    // Speed 5, the gaps go 40 then 30, and the clamp resets that to 35 by moving
                    // button 2.
                    if (DicBtn[2].Location.X - DicBtn[1].Location.X > sizeLoc)
                    {
                        DicBtn[1].Location = new System.Drawing.Point(DicBtn[1].Location.X + clssFixed.Speed, DicBtn[1].Location.Y);
                        DicBtn[2].Location = new System.Drawing.Point(DicBtn[2].Location.X - clssFixed.Speed, DicBtn[2].Location.Y);

                        if (DicBtn[2].Location.X - DicBtn[1].Location.X < sizeLoc)
                        {
                            DicBtn[2].Location = new System.Drawing.Point(DicBtn[1].Location.X + sizeLoc, DicBtn[2].Location.Y);
                        }
                    }

                    else if (DicBtn[2].Location.X - DicBtn[1].Location.X < sizeLoc)
                    {
                        DicBtn[1].Location = new System.Drawing.Point(DicBtn[1].Location.X - clssFixed.Speed, DicBtn[1].Location.Y);
                        DicBtn[2].Location = new System.Drawing.Point(DicBtn[2].Location.X + clssFixed.Speed, DicBtn[2].Location.Y);

                        if (DicBtn[2].Location.X - DicBtn[1].Location.X > sizeLoc)
                        {
                            DicBtn[2].Location = new System.Drawing.Point(DicBtn[1].Location.X + sizeLoc, DicBtn[2].Location.Y);
                        }
                    }

                    else
                    {
                        // Only an exact gap of sizeLoc ends this phase. The clamps make that
                        // reachable by placing button 2 exactly sizeLoc to the right of button 1.
                        funContinue();
                    }
                }
                else if (strProgress == "Move")
                {
                    bool boo = true;

                    // Arrival is checked before any step, so the phase ends on the tick after the
                    // last button lands. A missing DicLbl key throws into the catch, which stops
                    // the timer.
                    for (int i = 1; i <= DicBtn.Count; i++)
                    {
                        if (DicBtn[i].Location != DicLbl[i].Location)
                        {
                            boo = false;
                            break;
                        }
                    }

                    if (!boo)
                    {
                        for (int i = 1; i <= DicBtn.Count; i++)
                        {
                            clsDes.funMove(clssFixed.Speed, DicBtn[i], DicLbl[i]);
                            DicBtn[i].Focus();
                        }
                    }

                    else
                    {
                        funContinue();
                    }
                }
            }
            catch (Exception ex)
            {
                timer.Stop();
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void funContinue()
        {
            up = 0;

            if (strProgress == "Down")
            {
                strProgress = "Near";
            }

            else if (strProgress == "Near")
            {
                strProgress = "Move";
            }

            else if (strProgress == "Move")
            {
                isFinished = 2;
                timer.Stop();
            }
        }
    }
}
