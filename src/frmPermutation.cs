/*
 * Animates applying a fixed ten-position permutation to the text "TheMessage". Load builds rows of
 * buttons and labels inside groupKey, and the Start button toggles a timer. Each tick advances a
 * string state machine, StepsCount, from "0" to "11". Text steps set lblExplain and pass the next
 * state to clsFun.funExplain. Animation steps start a helper object, then wait on later ticks
 * until its isFinished reaches 2, reset it to 0 and move on. funGenerateP10 builds the permuted
 * string that step "10" shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmPermutation : Form
    {
        private clssPermuteBlink clsPermBlink = new clssPermuteBlink();
        private clssBlinkMultiControlDic2 clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
        private clssBlinkMultiControlDic clsBlnkMltCon = new clssBlinkMultiControlDic();
        Timer timer = new Timer();
        clssFunction clsFun = new clssFunction();
        clssFixed clsFixd = new clssFixed();
        Dictionary<int, Label> DicLblKeyIndex = new Dictionary<int, Label>();
        Dictionary<int, Button> DicBtnKey = new Dictionary<int, Button>();
        Dictionary<int, Button> DicBtnP10 = new Dictionary<int, Button>();
        Dictionary<int, Label> DicLblP10 = new Dictionary<int, Label>();
        Dictionary<int, Label> DicLblP8IndexSmal = new Dictionary<int, Label>();
        /// <summary>
        /// Holds the input one character per slot, filled by funGetKey; funGenerateP10 and step
        /// "10" need all ten slots set.
        /// </summary>
        string[] intKey = new string[10];
        
        /// <summary>
        /// These are one-based source positions: output slot i takes input character intP10[i], so
        /// output slot 1 gets character 3 and output slot 6 gets character 10.
        /// </summary>
        int[] intP10 = new int[10] {3, 5, 2, 7, 4, 10, 1, 9, 8, 6 };
        string[] VarP10 = new string[10];

        /// <summary>
        /// The constructor passes these by ref to funSetZoom, which may change them before Load
        /// uses them.
        /// </summary>
        int size = 60;
        double zoom = 1;
        int intFontSize = 25;

        string StepsCount = "0";

        public frmPermutation()
        {
            InitializeComponent();
            clsFun.funSetZoom(this, groupKey, lblExplain, lblHead, btnStart, ref zoom, ref size, ref intFontSize, "Permutation");
        }

        private void frmDes_Load(object sender, EventArgs e)
        {
            try
            {
                // Speed is static state that the animation helpers read; test mode sets it ten
                // times higher than normal.
                if (clssFixed.isTest)
                {
                    clssFixed.Speed = 20;
                }
                else
                {
                    clssFixed.Speed = 2;
                }
                this.FormClosing += new FormClosingEventHandler(frm_FormClosing);
                btnStart.Click += new EventHandler(btnStart_Click);
                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = 1;
                clsFun.funFormMax(this);
                clsCreat = new clssCreatControlPanel(size, zoom, intFontSize);
                int txtImgTop = 80;
                clsCreat.funCreatControlsBtn(this, DicBtnKey, 10, groupKey, "M", txtImgTop);
                clsCreat.funCreatControlsBtn(this, DicBtnP10, 10, groupKey, "M", txtImgTop);
                // The index row sits one scaled cell height above the buttons: with size 60 and
                // zoom 1 that is 80 - 60 = 20.
                int txtImgTopIndex = txtImgTop - Convert.ToInt32(size / zoom);
                clsCreat.funCreatControlsLblIndex(this, DicLblKeyIndex, 10, groupKey, "M", txtImgTopIndex);
               
                txtImgTop = 340;
                // The same offset applies to the lower rows: with the defaults the labels sit at
                // 340 and their small index labels at 280.
                int txtImgTopIndexSmall = txtImgTop - Convert.ToInt32(size / zoom);
                clsCreat.funCreatControlsLbl(this, DicLblP8IndexSmal, 10, intP10, groupKey, "M", txtImgTopIndexSmall);
                clsCreat.funCreatControlsLbl(this, DicLblP10, 10, intP10, groupKey, "M", txtImgTop);

                // The target row starts with no text; the labels stay in place for step "9".
                foreach (KeyValuePair<int, Label> Lbl1 in DicLblP10)
                {
                    Lbl1.Value.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Pausing only disables this form's timer and keeps StepsCount, so pressing Start
            // again resumes at the same step.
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

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Step "0" runs once: it writes "TheMessage" into both button rows and into
                // intKey, then moves to "1".
                if (StepsCount == "0")
                {
                    timer.Stop();
                    funGetKey("TheMessage", DicBtnKey, DicBtnP10, intKey);
                    StepsCount = "1";
                    timer.Start();
                }
                else if (StepsCount == "1")
                {
                    lblExplain.Text = "Permutation of a set of bits is an arrangement of those bits into a particular order";
                    // funExplain receives StepsCount by ref along with the next state, so it
                    // decides when a text step ends.
                    clsFun.funExplain(150, ref StepsCount, "2");
                }
                else if (StepsCount == "2")
                {
                    lblExplain.Text = "If we assume this is the input";
                    clsFun.funExplain(50, ref StepsCount, "3");
                }
                else if (StepsCount == "3")
                {
                    // The old instance is marked busy and then replaced by a fresh helper; from
                    // here on, only isFinished == 2 advances the step.
                    if (clsBlnkMltCon2.isFinished == 0)
                    {
                        clsBlnkMltCon2.isFinished = 1;
                        clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        clsBlnkMltCon2.Lbl = DicBtnP10;
                        clsBlnkMltCon2.FlashEndIsOn =false;
                        clsBlnkMltCon2.CountBlink =3;
                        clsBlnkMltCon2.funStart();
                    }
                    else if (clsBlnkMltCon2.isFinished == 2)
                    {
                        clsBlnkMltCon2.isFinished = 1;
                        StepsCount = "4";
                        clsBlnkMltCon2.isFinished = 0;
                    }
                }
                else if (StepsCount == "4")
                {
                    lblExplain.Text = "These are the current positions for the input";
                    clsFun.funExplain(50, ref StepsCount, "5");
                }
                else if (StepsCount == "5")
                {
                    if (clsBlnkMltCon.isFinished == 0)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        clsBlnkMltCon = new clssBlinkMultiControlDic();
                        clsBlnkMltCon.Lbl = DicLblKeyIndex;
                        clsBlnkMltCon.FlashEndIsOn =false;
                        clsBlnkMltCon.CountBlink =3;
                        clsBlnkMltCon.funStart();
                    }
                    else if (clsBlnkMltCon.isFinished == 2)
                    {
                        // Resetting isFinished to 0 lets a later step reuse the field: steps "5"
                        // and "7" share clsBlnkMltCon, and step "7" starts its own helper only
                        // because step "5" left it at 0.
                        clsBlnkMltCon.isFinished = 1;
                        StepsCount = "6";
                        clsBlnkMltCon.isFinished = 0;
                    }
                }
                else if (StepsCount == "6")
                {
                    lblExplain.Text = "And these are the new positions for the input";
                    clsFun.funExplain(50, ref StepsCount, "7");
                }
                else if (StepsCount == "7")
                {
                    if (clsBlnkMltCon.isFinished == 0)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        clsBlnkMltCon = new clssBlinkMultiControlDic();
                        clsBlnkMltCon.Lbl = DicLblP8IndexSmal;
                        clsBlnkMltCon.FlashEndIsOn =false;
                        clsBlnkMltCon.CountBlink =3;
                        clsBlnkMltCon.funStart();
                    }
                    else if (clsBlnkMltCon.isFinished == 2)
                    {
                        clsBlnkMltCon.isFinished = 1;
                        StepsCount = "8";
                        clsBlnkMltCon.isFinished = 0;
                    }
                }
                else if (StepsCount == "8")
                {
                    lblExplain.Text = "So we take each bit from the current position to the new position ";
                    clsFun.funExplain(50, ref StepsCount, "9");
                }
                else if (StepsCount == "9")
                {
                    if (clsPermBlink.isFinished == 0)
                    {
                        // Step "9" hands the input buttons, the target labels and the index labels
                        // to clssPermuteBlink; funGenerateP10 runs only after that animation
                        // finishes.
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
                        funGenerateP10();
                        StepsCount = "10";
                        clsPermBlink.isFinished = 0;
                    }
                }
                else if (StepsCount == "10")
                {
                    // The timer stops while the strings are built and restarts once StepsCount is
                    // "11". That state's tick falls into the final branch, which disables the
                    // Start button.
                    timer.Stop();
                    {
                        string StrInput = "";
                        foreach (KeyValuePair<int, Button> Btn1 in DicBtnKey)
                        {
                            StrInput += Btn1.Value.Text;
                        }
                        string StrOutput = "";
                        for (int i=0;i<DicLblP10.Count;i++)
                        {
                            StrOutput += VarP10[i].ToString ();
                        }
                        // With the fixed data, the input "TheMessage" gives the output
                        // "eehsMeTgas".
                        lblExplain.Text = "If the input is \n\"" + StrInput + "\"\nThe output \n\"" + StrOutput + "\"";
                    
                    }
                    StepsCount = "11";
                    timer.Start();
                }
                else
                {
                    timer.Stop();
                    btnStart.Text = "Done";
                    btnStart.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Writes character i of text to key i + 1 of both dictionaries and to slot i of intKeyLoc,
        /// so text must fit both the key range and the array, ten here. The first row's buttons are
        /// disabled, and the second row's are brought to the front.
        /// </summary>
        private void funGetKey(string text, Dictionary<int, Button> Dic, Dictionary<int, Button> Dic2, string[] intKeyLoc)
        {
            {
                Char[] Text2 = text.ToCharArray();
                for (int i = 0; i < Text2.Length; i++)
                {
                    Dic[i + 1].Text = Text2[i].ToString();
                    Dic[i + 1].Enabled = false;
                    Dic2[i + 1].Text = Text2[i].ToString();
                    Dic2[i + 1].BringToFront();
                    intKeyLoc[i] = Text2[i].ToString();
                }
            }
        }

        private void funGenerateP10()
        {
            // Subtracting 1 turns intP10's one-based positions into array indexes: VarP10[0] =
            // intKey[3 - 1] = "e" and VarP10[6] = intKey[1 - 1] = "T".
            for (int i = 0; i < intP10.Length; i++)
            {
                VarP10[i] = intKey[intP10[i] - 1];
            }
        }
    }
}
