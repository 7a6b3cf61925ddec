/*
 * Animates an expansion permutation that turns a 4-character input into 8 characters on a form.
 * Load builds the input rows, a hidden 8-button row and two 8-label rows inside groupKey. The
 * Start button toggles a 1 ms timer, and its Tick handler steps a string counter from "0" to "11".
 * Explanation steps pass the counter by ref to clsFun.funExplain, and blink steps start a helper
 * and wait until its isFinished reads 2. After the expand animation, funExpand computes the output
 * that step 10 shows beside the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmPermutationExpansion : Form
    {
        /// <summary>
        /// Each blink step swaps in a fresh helper before starting it. The field holds the running
        /// one so later ticks can poll isFinished.
        /// </summary>
        clssBlinkMultiControlDic2 clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
        clssBlinkMultiControlDic clsBlnkMltCon = new clssBlinkMultiControlDic();
        clssExpandBlink clsExpBlnk = new clssExpandBlink();
        clssCreatControlPanel clsCreat;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and may update controls
        /// directly.
        /// </summary>
        Timer timer = new Timer();
        clssFunction clsFun = new clssFunction();
        clssFixed clsFixd = new clssFixed();

        #region Controls
        // Index label of Input.
        Dictionary<int, Label> DicLblKeyIndex = new Dictionary<int, Label>();
        /// <summary>
        /// Four input buttons keyed 1 to 4. funGetKey disables them, and they end up beneath the
        /// matching DicBtnP10 buttons.
        /// </summary>
        Dictionary<int, Button> DicBtnKey = new Dictionary<int, Button>();
        // Label of scrambled P10.
        Dictionary<int, Button> DicBtnP10 = new Dictionary<int, Button>();
        /// <summary>
        /// Eight buttons created on the same row and hidden in Load. funGetKey fills only keys 1 to
        /// 4, and step 9 passes the row to clssExpandBlink as DicBtn.
        /// </summary>
        Dictionary<int, Button> DicBtnP102 = new Dictionary<int, Button>();
        /// <summary>
        /// Output labels. Load paints their text in the background colour, so the text is present
        /// but unseen.
        /// </summary>
        Dictionary<int, Label> DicLblP10 = new Dictionary<int, Label>();
        // variables.
        Dictionary<int, Label> DicLblP8Index = new Dictionary<int, Label>();
        /// <summary>
        /// Four input characters, indexed from 0. Every value in intP10 minus one must fall inside
        /// this array.
        /// </summary>
        string[] intKey = new string[4];
        /// <summary>
        /// 1-based source position for each of the 8 output places. Each of the four positions
        /// appears twice, which is what doubles the length. With the input "Text" the places map
        /// 4→t, 1→T, 2→e, 3→x, 2→e, 3→x, 4→t and 1→T, giving "tTexextT".
        /// </summary>
        int[] intP10 = { 4, 1, 2, 3, 2, 3, 4, 1 };
        /// <summary>
        /// funExpand writes only the first 8 of its 10 slots, and step 10 reads exactly as many
        /// slots as DicLblP10 holds.
        /// </summary>
        string[] VarP10 = new string[10];
        /// <summary>
        /// funSetZoom receives these defaults by ref and may change them before Load builds
        /// anything.
        /// </summary>
        int size = 30;
        double zoom = 1;
        int intFontSize = 25;
        /// <summary>
        /// Current step as a string. Any value outside "0" to "10" reaches the final branch.
        /// </summary>
        string StepsCount = "0";

        #endregion Controls

        public frmPermutationExpansion()
        {
            InitializeComponent();
            // Runs before Load, so the zoom, size and font size settled here are the ones used to
            // build controls.
            clsFun.funSetZoom(this, groupKey, lblExplain, lblHead, btnStart, ref zoom, ref size, ref intFontSize, "Permutation / Expansion");
        }

        #region Convert
        private void frmDes_Load(object sender, EventArgs e)
        {
            try
            {
                // A static setting, shared with any other form that reads clssFixed.Speed.
                clssFixed.Speed = 2;

                // Closing the form stops the timer, so no tick runs against a form that is being
                // closed.
                this.FormClosing += frm_FormClosing;
                btnStart.Click += btnStart_Click;
                timer.Tick += timer_Tick;
                timer.Interval = 1;

                clsFun.funFormMax(this);

                // Built after funSetZoom so it receives the final size, zoom and font size.
                clsCreat = new clssCreatControlPanel(size, zoom, intFontSize);

                int Top = 80;

                // DicBtnKey and DicBtnP10 overlap at the same Top. funGetKey brings DicBtnP10
                // forward, so the disabled input row sits behind it.
                clsCreat.funCreatControlsBtn(this, DicBtnKey, 4, groupKey, "M", Top);
                clsCreat.funCreatControlsBtn(this, DicBtnP10, 4, groupKey, "M", Top);

                // The 8-button row also shares this Top but is hidden at once. Among the steps
                // shown, only the step 9 helper is given it.
                clsCreat.funCreatControlsBtn(this, DicBtnP102, 8, groupKey, "M", Top);
                foreach (KeyValuePair<int, Button> Item in DicBtnP102)
                {
                    Item.Value.Hide();
                }

                // Index labels go size / zoom above the buttons: with the defaults of 30 and 1,
                // that is 80 - 30 = 50. Convert.ToInt32 rounds the double result.
                int TopLbl = Top - Convert.ToInt32(size / zoom);

                clsCreat.funCreatControlsLblIndex(this, DicLblKeyIndex, 4, groupKey, "M", TopLbl);
                
                Top = 340;
                int TopLbl2 = Top - Convert.ToInt32(size / zoom);
                // Index row for the 8 new positions, placed at 340 - 30 = 310 with the defaults,
                // above the output labels at 340. Both rows are built by funCreatControlsLbl2 from
                // intP10.
                clsCreat.funCreatControlsLbl2(this, DicLblP8Index, 8, intP10, groupKey, "M", TopLbl2);

                clsCreat.funCreatControlsLbl2(this, DicLblP10, 8, intP10, groupKey, "M", Top);


                foreach (KeyValuePair<int, Label> Item in DicLblP10)
                {
                    // Matching fore and back colours hides the label text without clearing it.
                    Item.Value.ForeColor = Item.Value.BackColor;
                }

            }
            catch (Exception es)
            {
                // Any failure while building controls is shown, and the form stays open with
                // whatever controls already exist.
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
        /// The counter is kept when pausing, so pressing Start again resumes on the same step.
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
        /// Each tick runs the branch for StepsCount. A branch that is waiting leaves the counter
        /// alone, so it runs again on the next tick.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                #region 0
                if (StepsCount == "0")
                {
                    // Pauses the timer while "Text" is written into both the hidden 8-button row
                    // and the visible DicBtnP10 row. DicBtnKey and intKey receive the same values
                    // twice, which changes nothing.
                    timer.Stop();
                    funGetKey("Text", DicBtnKey, DicBtnP102, intKey);
                    funGetKey("Text", DicBtnKey, DicBtnP10, intKey);
                    StepsCount = "1";
                    timer.Start();
                }
                #endregion 0
                #region 1
                else if (StepsCount == "1")
                {

                    lblExplain.Text = "The input is expanded to 8 bits by using a permutation plus an expansion";

                    // funExplain receives the counter by ref with "2" as the next value, and until
                    // it changes the counter this branch repeats.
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
                    // Start-or-wait: a value of 0 starts a newly configured blink over the input
                    // buttons, and 2 means the blink is done. For any other value, ticks do
                    // nothing here.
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
                        // Resetting to 0 after advancing lets the next step that uses this kind of
                        // helper start a new one.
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
                    // Steps 5 and 7 share clsBlnkMltCon, and the reset to 0 at the end of step 5
                    // is what allows step 7 to begin.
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
                        clsBlnkMltCon.Lbl = DicLblP8Index;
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
                    // The expand animation receives the hidden 8-button row, the visible input
                    // copies and the output labels, and it blinks the input index labels.
                    if (clsExpBlnk.isFinished == 0)
                    {
                        clsExpBlnk.isFinished = 1;
                        clsExpBlnk = new clssExpandBlink();
                        clsExpBlnk.DicBtn = DicBtnP102;
                        clsExpBlnk.DicBtn2 = DicBtnP10;
                        clsExpBlnk.DicLbl = DicLblP10;
                        clsExpBlnk.DicLblBlink = DicLblKeyIndex;
                        clsExpBlnk.funStart();

                    }
                    else if (clsExpBlnk.isFinished == 2)
                    {
                        clsExpBlnk.isFinished = 1;
                        // The output is computed only once the animation reports 2, so step 10
                        // finds VarP10 already filled.
                        funExpand();
                        StepsCount = "10";
                        clsExpBlnk.isFinished = 0;
                    }

                }
                #endregion
                #region 10
                else if (StepsCount == "10")
                {
                    // The summary reads "Text" from the input buttons and, after funExpand,
                    // "tTexextT" from VarP10.
                    timer.Stop();

                    string TheMessage = "";
                    foreach (KeyValuePair<int, Button> Item in DicBtnKey)
                    {
                        TheMessage += Item.Value.Text;
                    }

                    string TheResult = "";
                    // Bounded by the 8 output labels, so the two extra VarP10 slots stay null and
                    // are never read.
                    for (int i = 0; i < DicLblP10.Count; i++)
                    {
                        TheResult += VarP10[i].ToString();
                    }

                    lblExplain.Text = "If the input is \n\"" + TheMessage + "\"\nThe output \n\"" + TheResult + "\"";

                    StepsCount = "11";
                    // Restarted so the next tick reaches the final branch.
                    timer.Start();
                }
                #endregion
                #region 11
                else
                {
                    // The run ends here: the button shows Done and is disabled.
                    timer.Stop();
                    btnStart.Text = "Done";
                    btnStart.Enabled = false;
                }
                #endregion

            }
            catch (Exception es)
            {
                // Errors are reported, but the timer keeps its state, so a running timer retries
                // the same step on the next tick.
                MessageBox.Show(es.Message + "\n" + es.StackTrace);
            }

        }

        #endregion

        #region Functions

        /// <summary>
        /// Writes text character by character to 1-based keys in both button rows and to 0-based
        /// intKeyLoc. Text longer than Dic, Dic2 or intKeyLoc raises KeyNotFoundException or
        /// IndexOutOfRangeException. With "Text" and DicBtnP102 as Dic2, keys 5 to 8 keep their
        /// previous text.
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
        /// Same 1-based lookup as funExpand, writing identical values into VarP10.
        /// </summary>
        private void funGenerateP10()
        {
            for (int i = 0; i < intP10.Length; i++)
            {
                VarP10[i] = intKey[(intP10[i] - 1)];
            }
        }

        /// <summary>
        /// Computes VarP10[i] as intKey[intP10[i] - 1], so a repeated position copies one character
        /// into two places. For example, places 1 and 7 both take intKey[3], the "t" of "Text".
        /// </summary>
        private void funExpand()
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
