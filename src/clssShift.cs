/*
 * Animates a left rotation of a run of buttons, driven by a Forms timer. Labels mark the slot
 * positions. In each rotation, the first button is lifted, every other button slides one slot left
 * to the previous label's X, and the lifted button drops into the last slot. funStart sets up the
 * slot map and starts the timer. Each tick moves the current button one step, and funContinue
 * advances the phase when a move ends. After ShiftCount rotations, each button's Tag receives the
 * Text of the button now in its slot, and isFinished becomes 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DesApplication
{
    public class clssShift
    {
        /// <summary>
        /// The caller fills both dictionaries; keys StartNoLoc..EndNoLoc must exist in each.
        /// </summary>
        public Dictionary<int, Button> DicBtnShift = new Dictionary<int, Button>();
        public Dictionary<int, Label> DicLblShift = new Dictionary<int, Label>();

        Timer timerShift = new Timer();
        int up = 0;
        
        /// <summary>
        /// CurrBtn is the key of the button now moving, and CurrLbl is the key of the label it
        /// heads for.
        /// </summary>
        int CurrBtn = 0, CurrLbl = 0;
        /// <summary>
        /// Key of the lifted button while the others slide.
        /// </summary>
        int UpButton = 0;
        int StartLblNo = 0, EndLblNo = 0;

        /// <summary>
        /// EndNo tracks the key currently in the last slot, so the Shift phase knows when the last
        /// button has moved.
        /// </summary>
        int StartNo = 0, EndNo = 0;
        int CurrBtnTemp = 0;
        /// <summary>
        /// Maps 1-based slot position to the key of the button in that slot; it is rewritten as
        /// buttons move.
        /// </summary>
        Dictionary<int, int> DicBtnTemp = new Dictionary<int, int>();

        /// <summary>
        /// ShiftCount rotations are requested, ShiftIncreas have finished, and strProgress is the
        /// phase: "up", "Shift" or "Down".
        /// </summary>
        int ShiftCount = 0, ShiftIncreas = 0;
        string strProgress = "";

        /// <summary>
        /// Set to 1 while running and 2 after the last rotation.
        /// </summary>
        public int isFinished = 0;

        public clssShift()
        {
            timerShift.Tick += new EventHandler(timerShift_Tick);
            // A 1 ms interval asks for ticks as fast as the Forms timer allows.
            timerShift.Interval = 1;
        }

        public void funStart(int StartNoLoc, int EndNoLoc, int ShiftCountLoc)
        {
            try
            {
                isFinished = 1;
                StartNo = StartNoLoc;
                StartLblNo = StartNoLoc;
                EndNo = EndNoLoc;
                EndLblNo = EndNoLoc;
                ShiftCount = ShiftCountLoc;
                DicBtnTemp.Clear();
                // StartNoLoc 5 and EndNoLoc 7 give the map {1:5, 2:6, 3:7}. At least two buttons
                // are needed, because the up phase looks up slot 2.
                for (int i = 0; i < (EndNo - StartNo + 1); i++)
                {
                    DicBtnTemp.Add(i + 1, StartNo + i);
                }
                strProgress = "up";
                up = 0;
                ShiftIncreas = 0;

                CurrBtnTemp = 1;
                CurrBtn = DicBtnTemp[CurrBtnTemp];
                CurrLbl = StartLblNo;
                // Brings the moving button to the front so it is drawn over the others.
                DicBtnShift[CurrBtn].BringToFront();
                timerShift.Start();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
                timerShift.Stop();
            }
        }

        void timerShift_Tick(object sender, EventArgs e)
        {
            try
            {
                DicBtnShift[CurrBtn].BringToFront();
                if (strProgress == "up")
                {
                    // Thirty ticks of 2 px lift the button 60 px; funContinue resets up.
                    if (up < 30)
                    {
                        DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X, DicBtnShift[CurrBtn].Location.Y - 2);
                        up++;
                    }
                    else
                    {
                        funContinue();
                    }
                }
                else if (strProgress == "Shift")
                {
                    // Moves horizontally by clssFixed.Speed and clamps at the label's X, so the
                    // button lands exactly; only an exact match calls funContinue.
                    if (DicBtnShift[CurrBtn].Location.X < DicLblShift[CurrLbl].Location.X)
                    {
                        DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X + clssFixed.Speed, DicBtnShift[CurrBtn].Location.Y);
                        if (DicBtnShift[CurrBtn].Location.X > DicLblShift[CurrLbl].Location.X)
                        {
                            DicBtnShift[CurrBtn].Location = new Point(DicLblShift[CurrLbl].Location.X, DicBtnShift[CurrBtn].Location.Y);
                        }
                    }
                    else if (DicBtnShift[CurrBtn].Location.X > DicLblShift[CurrLbl].Location.X)
                    {
                        DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X - clssFixed.Speed, DicBtnShift[CurrBtn].Location.Y);
                        if (DicBtnShift[CurrBtn].Location.X < DicLblShift[CurrLbl].Location.X)
                        {
                            DicBtnShift[CurrBtn].Location = new Point(DicLblShift[CurrLbl].Location.X, DicBtnShift[CurrBtn].Location.Y);
                        }
                    }
                    else
                    {
                        funContinue();
                    }
                }
                else if (strProgress == "Down")
                {
                    // Aligns X first, then Y, so the lifted button travels across and then drops
                    // into the last slot.
                    if (DicBtnShift[CurrBtn].Location.X < DicLblShift[CurrLbl].Location.X)
                    {
                        DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X + clssFixed.Speed, DicBtnShift[CurrBtn].Location.Y);
                        if (DicBtnShift[CurrBtn].Location.X > DicLblShift[CurrLbl].Location.X)
                        {
                            DicBtnShift[CurrBtn].Location = new Point(DicLblShift[CurrLbl].Location.X, DicBtnShift[CurrBtn].Location.Y);
                        }
                    }
                    else if (DicBtnShift[CurrBtn].Location.X > DicLblShift[CurrLbl].Location.X)
                    {
                        DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X - clssFixed.Speed, DicBtnShift[CurrBtn].Location.Y);
                        if (DicBtnShift[CurrBtn].Location.X < DicLblShift[CurrLbl].Location.X)
                        {
                            DicBtnShift[CurrBtn].Location = new Point(DicLblShift[CurrLbl].Location.X, DicBtnShift[CurrBtn].Location.Y);
                        }
                    }
                    else
                    {
                        if (DicBtnShift[CurrBtn].Location.Y < DicLblShift[CurrLbl].Location.Y)
                        {
                            DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X, DicBtnShift[CurrBtn].Location.Y + clssFixed.Speed);
                            if (DicBtnShift[CurrBtn].Location.Y > DicLblShift[CurrLbl].Location.Y)
                            {
                                DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X, DicLblShift[CurrLbl].Location.Y);
                            }
                        }
                        else if (DicBtnShift[CurrBtn].Location.Y > DicLblShift[CurrLbl].Location.Y)
                        {
                            DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X, DicBtnShift[CurrBtn].Location.Y - clssFixed.Speed);
                            if (DicBtnShift[CurrBtn].Location.Y < DicLblShift[CurrLbl].Location.Y)
                            {
                                DicBtnShift[CurrBtn].Location = new Point(DicBtnShift[CurrBtn].Location.X, DicLblShift[CurrLbl].Location.Y);
                            }
                        }
                        else
                        {
                            funContinue();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Stopping the timer first keeps the message from repeating on every tick.
                timerShift.Stop();
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);

            }

        }
        void funContinue()
        {
            up = 0;
            DicBtnShift[CurrBtn].BringToFront();

            if (strProgress == "up")
            {
                // The lifted button leaves slot 1; the next button becomes the mover and is
                // recorded in the slot it slides into.
                UpButton = DicBtnTemp[CurrBtnTemp];
                CurrBtnTemp = CurrBtnTemp + 1;
                CurrBtn = DicBtnTemp[CurrBtnTemp];
                DicBtnTemp[CurrBtnTemp - 1] = CurrBtn;
                StartNo = CurrBtn;

                strProgress = "Shift";
            }
            else if (strProgress == "Shift")
            {

                // After the last slot's button has slid, the lifted button becomes the mover and
                // takes the last slot. EndNo becomes its key so the next rotation's end test
                // matches it.
                if (CurrBtn == EndNo)
                {
                    strProgress = "Down";
                    CurrBtn = UpButton;
                    DicBtnTemp[CurrBtnTemp] = UpButton;
                    EndNo = UpButton;
                    CurrLbl = CurrLbl + 1;
                }
                else
                {
                    CurrBtnTemp = CurrBtnTemp + 1;
                    CurrBtn = DicBtnTemp[CurrBtnTemp];
                    DicBtnTemp[CurrBtnTemp - 1] = CurrBtn;
                    CurrLbl = CurrLbl + 1;
                }
            }
            else if (strProgress == "Down")
            {

                // Trace with keys 1..3 holding texts A, B and C and ShiftCount 1. The map becomes
                // {1:2, 2:3, 3:1}, so the Tags of keys 1, 2 and 3 become B, C and A.
                ShiftIncreas = ShiftIncreas + 1;
                if (ShiftIncreas == ShiftCount)
                {
                    int i = 1;
                    for (int j = StartLblNo; j <= EndLblNo; j++)
                    {
                        // Tags are set on the button keyed by the slot number, taking the Text of
                        // the button now in that slot.
                        DicBtnShift[j].Tag = DicBtnShift[DicBtnTemp[i]].Text;
                        i++;
                    }

                    isFinished = 2;
                    timerShift.Stop();
                }
                else
                {
                    // Restarts at slot 1, which now holds the former second button.
                    strProgress = "up";
                    CurrBtnTemp = 1;
                    CurrBtn = DicBtnTemp[CurrBtnTemp];
                    CurrLbl = StartLblNo;
                }
            }
        }
    }
}
