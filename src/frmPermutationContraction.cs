/*
 * Animates a permutation that contracts a 10-character input down to 8 characters, one step at a
 * time. The Load handler builds rows of buttons and labels inside groupKey. The Start button
 * toggles a 1 ms timer, and its Tick handler walks a string step counter from "0" to "11".
 * Explanation steps pass the counter by ref to clsFun.funExplain, and blink steps start a helper
 * object and wait until its isFinished reads 2. Step 9 computes the result with funGenerateP10,
 * and step 10 then prints the input beside the output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmPermutationContraction : Form
    {
        /// <summary>
        /// Each blink step replaces its helper with a new instance before starting it. The field
        /// keeps the running instance so later ticks can read its isFinished.
        /// </summary>
        clssBlinkMultiControlDic2 clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
        clssBlinkMultiControlDic clsBlnkMltCon = new clssBlinkMultiControlDic();
        clssPermuteBlink clsPermBlink = new clssPermuteBlink();
        clssCreatControlPanel clsCreat;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and can touch controls
        /// directly.
        /// </summary>
        Timer timer = new Timer();
        clssFunction clsFun = new clssFunction();
        clssFixed clsFixd = new clssFixed();

        #region Controls
        // Index label of Input.
        Dictionary<int, Label> DicLblKeyIndex = new Dictionary<int, Label>();
        /// <summary>
        /// One button per input character, keyed from 1. funGetKey disables them, so they remain as
        /// a fixed copy of the input.
        /// </summary>
        Dictionary<int, Button> DicBtnKey = new Dictionary<int, Button>();
        // Label of scrambled P10.
        Dictionary<int, Button> DicBtnP10 = new Dictionary<int, Button>();
        /// <summary>
        /// Output row of 8 labels. Load clears their text so the row starts empty, and step 9 hands
        /// it to the permute animation.
        /// </summary>
        Dictionary<int, Label> DicLblP10 = new Dictionary<int, Label>();
        // variables.
        Dictionary<int, Label> DicLblP8IndexSmal = new Dictionary<int, Label>();
        /// <summary>
        /// Input characters as strings, indexed from 0. Its length of 10 must cover every value in
        /// intP10 minus one.
        /// </summary>
        string[] intKey = new string[10];
        /// <summary>
        /// 1-based source position for each of the 8 output places. Positions 1 and 2 never appear,
        /// which is what drops two of the ten characters. With the input "TheMessage" the places
        /// map 6→s, 3→e, 7→s, 4→M, 8→a, 5→e, 10→e and 9→g, giving "sesMaeeg".
        /// </summary>
        int[] intP10 = { 6, 3, 7, 4, 8, 5, 10, 9 };
        /// <summary>
        /// Only the first intP10.Length slots are written. Step 10 reads as many slots as DicLblP10
        /// has labels, so both counts must agree, or a null slot throws.
        /// </summary>
        string[] VarP10 = new string[10];
        /// <summary>
        /// size, zoom and intFontSize are passed by ref to funSetZoom in the constructor, which may
        /// change them before Load uses them.
        /// </summary>
        int size = 60;
        double zoom = 2;
        int intFontSize = 25;
        /// <summary>
        /// Current animation step, held as a string and compared by value in timer_Tick. Any value
        /// other than "0" to "10" reaches the final branch.
        /// </summary>
        string StepsCount = "0";

        #endregion Controls

        public frmPermutationContraction()
        {
            InitializeComponent();
            // This runs in the constructor, so any adjusted zoom, size and font size are already
            // in place when the Load handler builds controls with them.
            clsFun.funSetZoom(this, groupKey, lblExplain, lblHead, btnStart, ref zoom, ref size, ref intFontSize, "Permutation / Contraction");
        }

        #region Convert
        private void frmDes_Load(object sender, EventArgs e)
        {
            try
            {
                // Speed is static on clssFixed, so this value is shared with every other form that
                // reads it.
                clssFixed.Speed = 2;

                // Stopping the timer on close keeps Tick from running against a form that is
                // closing.
                this.FormClosing += frm_FormClosing;
                btnStart.Click += btnStart_Click;
                timer.Tick += timer_Tick;
                // A Windows Forms timer cannot tick faster than the system timer resolution, so 1
                // ms asks for ticks as often as the message loop allows.
                timer.Interval = 1;

                clsFun.funFormMax(this);

                // Created here rather than as a field initializer because it needs size, zoom and
                // font size after funSetZoom has run.
                clsCreat = new clssCreatControlPanel(size, zoom, intFontSize);


                int Top = 80;

                // Both button rows are built at the same Top, so DicBtnP10 lies over DicBtnKey.
                // funGetKey brings the DicBtnP10 buttons to the front and leaves the disabled
                // DicBtnKey row underneath.
                clsCreat.funCreatControlsBtn(this, DicBtnKey, 10, groupKey, "M", Top);
                clsCreat.funCreatControlsBtn(this, DicBtnP10, 10, groupKey, "M", Top);

                // Index labels sit size / zoom above the buttons. With the defaults of 60 and 2
                // that is 80 - 30 = 50. Convert.ToInt32 rounds the double quotient to the nearest
                // integer, with ties going to even.
                int TopLbl = Top - Convert.ToInt32(size / zoom);
                
                clsCreat.funCreatControlsLblIndex(this, DicLblKeyIndex, 10, groupKey, "M", TopLbl);
       
                Top = 340;
                int TopLblSmal = Top - Convert.ToInt32(size / zoom);
                // The small index row for the 8 new positions is placed above the output row the
                // same way: 340 - 30 = 310 with the defaults. Both rows take intP10 for their 8
                // labels.
                clsCreat.funCreatControlsLbl(this, DicLblP8IndexSmal, 8, intP10, groupKey, "M", TopLblSmal);

                clsCreat.funCreatControlsLbl(this, DicLblP10, 8, intP10, groupKey, "M", Top);


                // Empties the output labels so no result shows before the permute step.
                foreach (KeyValuePair<int, Label> Item in DicLblP10)
                {
                    Item.Value.Text = "";
                }

            }
            catch (Exception es)
            {
                // Any failure while building controls is reported, and the form stays open with
                // whatever controls were already created.
                MessageBox.Show(es.Message + "\n" + es.StackTrace);
            }
        }
        #endregion

        #region Events

        #region 1

        
        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();
        }

        #endregion

        #region 2

        
        /// <summary>
        /// StepsCount is not reset here, so Stop pauses on the current step and Start continues
        /// from it.
        /// </summary>
        void btnStart_Click(object sender, EventArgs e)
        {
            if (timer.Enabled)
            {
                timer.Enabled = false;
                btnStart.Text = "Start";
            }
            else
            {
                timer.Enabled = true;
                btnStart.Text = "Stop";
            }

        }

        #region 2.1

        /// <summary>
        /// Each tick runs the branch for StepsCount. A step changes the counter only when its work
        /// is done, so the same branch repeats on later ticks until then.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                #region 0
                if (StepsCount == "0")
                {
                    // The timer is paused while the input is written and restarted afterwards, so
                    // the next tick begins at step 1.
                    timer.Stop();
                    // "TheMessage" has 10 characters, matching the 10 buttons in each row and the
                    // 10 slots of intKey.
                    funGetKey("TheMessage", DicBtnKey, DicBtnP10, intKey);
                    StepsCount = "1";
                    timer.Start();
                }
                #endregion 0
                #region 1
                else if (StepsCount == "1")
                {
                    lblExplain.Text = "The input is compress 10 bits down to 8 bits by using a permutation plus an contraction";
                    // The counter goes by ref together with the next step's value, so funExplain
                    // can move the sequence on. Until it does, each tick sets the same text again.
                    clsFun.funExplain(400, ref StepsCount, "2");
                }
                #endregion
                #region 2
                else if (StepsCount == "2")
                {
                    lblExplain.Text = "If we assume this is the input";
                    clsFun.funExplain(50, ref StepsCount, "3");
                }
                #endregion
                #region 3
                else if (StepsCount == "3")
                {
                    // 0 means no blink has started for this step, so a new helper is configured
                    // and started. While it runs, isFinished is neither 0 nor 2, and ticks fall
                    // through both tests.
                    if (clsBlnkMltCon2.isFinished == 0)
                    {
                        clsBlnkMltCon2.isFinished = 1;
                        clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        clsBlnkMltCon2.Lbl = DicBtnP10;
                        clsBlnkMltCon2.FlashEndIsOn = false;
                        clsBlnkMltCon2.CountBlink = 3;
                        clsBlnkMltCon2.funStart();

                    }
                    else if (clsBlnkMltCon2.isFinished == 2)
                    {
                        // On 2 the step advances, and the flag is reset to 0 so the next step
                        // using this kind of helper can start its own blink.
                        clsBlnkMltCon2.isFinished = 1;
                        StepsCount = "4";
                        clsBlnkMltCon2.isFinished = 0;
                    }
                }
                #endregion
                #region 4
                else if (StepsCount == "4")
                {
                    lblExplain.Text = "These are the current positions for the input";
                    clsFun.funExplain(50, ref StepsCount, "5");
                }
                #endregion
                #region 5
                else if (StepsCount == "5")
                {
                    // Same start-and-wait pattern as step 3. The reset to 0 at the end of this
                    // step is what lets step 7 reuse clsBlnkMltCon for the new-position labels.
                    if (clsBlnkMltCon.isFinished == 0)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        clsBlnkMltCon = new clssBlinkMultiControlDic();
                        clsBlnkMltCon.Lbl = DicLblKeyIndex;
                        clsBlnkMltCon.FlashEndIsOn = false;
                        clsBlnkMltCon.CountBlink = 3;
                        clsBlnkMltCon.funStart();

                    }
                    else if (clsBlnkMltCon.isFinished == 2)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        StepsCount = "6";
                        clsBlnkMltCon.isFinished = 0;
                    }
                }
                #endregion
                #region 6
                else if (StepsCount == "6")
                {
                    lblExplain.Text = "And these are the new positions for the input";
                    clsFun.funExplain(50, ref StepsCount, "7");
                }
                #endregion
                #region 7
                else if (StepsCount == "7")
                {
                    if (clsBlnkMltCon.isFinished == 0)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        clsBlnkMltCon = new clssBlinkMultiControlDic();
                        clsBlnkMltCon.Lbl = DicLblP8IndexSmal;
                        clsBlnkMltCon.FlashEndIsOn = false;
                        clsBlnkMltCon.CountBlink = 3;
                        clsBlnkMltCon.funStart();

                    }
                    else if (clsBlnkMltCon.isFinished == 2)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        StepsCount = "8";
                        clsBlnkMltCon.isFinished = 0;
                    }
                }
                #endregion
                #region 8
                else if (StepsCount == "8")
                {
                    lblExplain.Text = "So we take each bit from the current position to the new position ";
                    clsFun.funExplain(50, ref StepsCount, "9");
                }
                #endregion
                #region 9
                else if (StepsCount == "9")
                {
                    // The permute animation works on the output buttons and output labels and
                    // blinks the input index labels. The result is computed only after it reports
                    // 2.
                    if (clsPermBlink.isFinished == 0)
                    {
                        clsPermBlink.isFinished = 1;
                        clsPermBlink = new clssPermuteBlink();
                        clsPermBlink.DicBtn = DicBtnP10;
                        clsPermBlink.DicLbl = DicLblP10;
                        clsPermBlink.DicLblBlink = DicLblKeyIndex;
                        clsPermBlink.funStart();

                    }
                    else if (clsPermBlink.isFinished == 2)
                    {
                        clsPermBlink.isFinished = 1;
                        // Fills VarP10 from intKey once the animation is over. Step 10 depends on
                        // this having run.
                        funGenerateP10();
                        StepsCount = "10";
                        clsPermBlink.isFinished = 0;
                    }

                }
                #endregion
                #region 10
                else if (StepsCount == "10")
                {
                    // Builds the closing summary from the input button texts and the computed
                    // VarP10, here "TheMessage" and "sesMaeeg".
                    timer.Stop();

                    string TheMessage = "";
                    foreach (KeyValuePair<int, Button> Item in DicBtnKey)
                    {
                        TheMessage += Item.Value.Text;
                    }

                    string TheResult = "";
                    // The loop bound is the 8 output labels, not VarP10's length of 10, so the two
                    // unwritten slots are never read.
                    for (int i = 0; i < DicLblP10.Count; i++)
                    {
                        TheResult += VarP10[i].ToString();
                    }

                    lblExplain.Text = "If the input is \n\"" + TheMessage + "\"\nThe output \n\"" + TheResult + "\"";

                    StepsCount = "11";
                    // Restarting the timer lets the next tick reach the final branch.
                    timer.Start();
                }
                #endregion
                #region 11
                else
                {
                    // Final state: the timer stops and the button is disabled, so this form
                    // instance cannot run the sequence again.
                    timer.Stop();
                    btnStart.Text = "Done";
                    btnStart.Enabled = false;
                }
                #endregion

            }
            catch (Exception es)
            {
                // Errors are shown, but the timer is left as it was, so if it is running the same
                // step is tried again on the next tick.
                MessageBox.Show(es.Message + "\n" + es.StackTrace);
            }

        }

        #endregion

        #region Functions

        /// <summary>
        /// Copies each character of text into key i + 1 of both button rows and into intKeyLoc[i].
        /// Text longer than either dictionary throws KeyNotFoundException, and text longer than
        /// intKeyLoc throws IndexOutOfRangeException. Shorter text leaves the remaining entries
        /// unchanged.
        /// </summary>
        private void funGetKey(string text, Dictionary<int, Button> Dic, Dictionary<int, Button> Dic2, string[] intKeyLoc)
        {
            char[] varText = text.ToCharArray();

            for (int i = 0; i < varText.Length; i++)
            {
                Dic[i + 1].Text = varText[i].ToString();
                Dic[i + 1].Enabled = false;
                Dic2[i + 1].Text = varText[i].ToString();
                Dic2[i + 1].BringToFront();
                intKeyLoc[i] = varText[i].ToString();
            }
        }

        /// <summary>
        /// VarP10[i] takes the input character at 1-based position intP10[i], hence the - 1. For
        /// example, the first output place reads intKey[5], which is the sixth character.
        /// </summary>
        private void funGenerateP10()
        {
            for (int i = 0; i < intP10.Length; i++)
            {
                VarP10[i] = intKey[(intP10[i] - 1)];
            }
        }

        #endregion

        #endregion

        #endregion
    }
}
