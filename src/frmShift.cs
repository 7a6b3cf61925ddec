/*
 * Animates a circular left shift of a ten-character text, split into two halves of five that each
 * rotate left by ShiftNo. Load builds the control rows, and the Start button toggles a timer whose
 * ticks each run one branch of a state machine keyed by the StepsCount string. Animation steps
 * create a helper, start it and poll its isFinished flag on later ticks, where 0 means idle, 1
 * running and 2 done. Explanation steps hand StepsCount by ref to clsFun.funExplain. intKey is
 * rotated by funShiftKey so that the result row and the final message match the animation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DesApplication
{
    partial class frmShift : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Move helper, replaced by a fresh instance at each move step and polled through
        /// isFinished.
        /// </summary>
        clssMoveToLabel clsMoveLbl = new clssMoveToLabel();

        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Blink helper, replaced at the blink step and polled the same way.
        /// </summary>
        clssBlinkMultiControlDic2 clsBlnkMltCon2 = new clssBlinkMultiControlDic2();

        /// <summary>
        /// Created in Load rather than here, because it needs size, zoom and intFontSize after the
        /// constructor's funSetZoom call.
        /// </summary>
        clssCreatControlPanel clsCreat;
        clssFunction clsFun = new clssFunction();
        clssShift clsShfit = new clssShift();
        clssFixed clsFixd = new clssFixed();

        public frmShift()
        {
            InitializeComponent();
            // The three fields go by ref, so funSetZoom can change them before Load builds
            // controls from them.
            clsFun.funSetZoom(this, groupKey, lblExplain, lblHead, btnStart, ref zoom, ref size, ref intFontSize, "Left shift or (Rotation)");
        }

        private void frmDes_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Static, so this speed also applies to any other code that reads clssFixed.Speed.
                clssFixed.Speed = 2;

                // Stopping the timer on close keeps ticks from running against a closing form.
                FormClosing += new FormClosingEventHandler(frm_FormClosing);

                btnStart.Click += new System.EventHandler(this.btnStart_Click);

                timer.Tick += new EventHandler(timer_Tick);
                timer.Interval = 1;;

                clsFun.funFormMax(this);

                clsCreat = new clssCreatControlPanel(size, zoom, intFontSize);

                int RoundLoc = 20;

                // DicBtnBefor keeps the original text and DicBtnShift is the row that gets
                // animated. DicLblShift holds the targets that row moves to, and DicLblAfter holds
                // the targets for the result row created in step 3.
                clsCreat.funCreatControlsBtn(this, DicBtnBefor, 10, groupKey, "M", RoundLoc);
                clsCreat.funCreatControlsBtn(this, DicBtnShift, 10, groupKey, "M", RoundLoc);
                clsCreat.funCreatControlsLblDivided(this, DicLblShift, 10, 50, groupKey, "M", 150);
                clsCreat.funCreatControlsLbl(this, DicLblAfter, 10, groupKey, "M", 300 );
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


        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // Toggling Enabled pauses and resumes at the step already reached, since StepsCount is
            // kept.
            if (timer.Enabled == true)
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
                if (StepsCount == "0")
                {
                    timer.Stop();
                    // "TheMessage" has exactly 10 characters, matching the 10 buttons per row and
                    // the 10 slots of intKey. A longer text would overrun them.
                    funGetKey("TheMessage", DicBtnBefor, DicBtnShift, intKey);
                    StepsCount = "01";
                    timer.Start();
                }
                else if (StepsCount == "01")
                {
                    lblExplain.Text = "Here we explain the shift opreation";

                    // funExplain receives StepsCount by ref together with "02", so this call can
                    // move the machine on.
                    clsFun.funExplain(150, ref StepsCount, "02");
                }
                else if (StepsCount == "02")
                {
                    lblExplain.Text = "If we assume this is the input";

                    clsFun.funExplain(50, ref StepsCount, "03");
                }
                else if (StepsCount == "03")
                {
                    // The first tick starts a three-blink helper over the shift row, and later
                    // ticks wait until it reports 2.
                    if (clsBlnkMltCon2.isFinished == 0)
                    {
                        clsBlnkMltCon2.isFinished = 1;
                        clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        clsBlnkMltCon2.Lbl = DicBtnShift;
                        clsBlnkMltCon2.FlashEndIsOn = false;
                        clsBlnkMltCon2.CountBlink = 3;
                        clsBlnkMltCon2.funStart();
                    }
                    else if (clsBlnkMltCon2.isFinished == 2)
                    {
                        // The flag ends at 0, so the next step that uses this helper creates a
                        // fresh one.
                        clsBlnkMltCon2.isFinished = 1;
                        StepsCount = "04";
                        clsBlnkMltCon2.isFinished = 0;
                    }
                }
                else if (StepsCount == "04")
                {
                    lblExplain.Text = "We split them into two parts";

                    clsFun.funExplain(50, ref StepsCount, "1");
                }
                else if (StepsCount == "1")
                {
                    // Starts moving the shift row onto the DicLblShift labels, then polls until
                    // the move reports 2.
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnShift;
                        clsMoveLbl.DicLbl = DicLblShift;
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "05"; 
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "05")
                {
                    lblExplain.Text = "The two part are separately subjected to a circular left shift";

                    clsFun.funExplain(50, ref StepsCount, "2");
                }
                else if (StepsCount == "2")
                {
                    if (clsShfit.isFinished == 0)
                    {
                        clsShfit.isFinished = 1;
                        clsShfit = new clssShift();
                        clsShfit.DicBtnShift = DicBtnShift;
                        clsShfit.DicLblShift = DicLblShift;
                        // lr picks the half: 0 rotates keys 1 to Count/2 (1 to 5), and 1 rotates
                        // Count/2+1 to Count (6 to 10).
                        if (lr == 0)
                            clsShfit.funStart(1,DicBtnShift.Count/2, ShiftNo);
                        else
                            clsShfit.funStart(DicBtnShift.Count / 2 + 1, DicBtnShift.Count, ShiftNo);
                    }
                    else if (clsShfit.isFinished == 2)
                    {
                        clsShfit.isFinished = 1;

                        lr++;

                        // After both halves, intKey is rotated to match the buttons. lr is never
                        // reset, so the shift runs once per form.
                        if (lr == 2)
                        {
                            funShiftKey(ShiftNo);
                            StepsCount = "3";
                        }
                        clsShfit.isFinished = 0;
                    }
                }
                else if (StepsCount == "3")
                {
                    timer.Stop();
                    // Disables the rotated row, which stays on screen as the record of the shift.
                    clsFixd.funDisable(DicBtnShift);

                    // The string overload of funCopy takes an array, so intKey is copied into one
                    // of the same length.
                    string[] intKeyLoc = new string[10];

                    for (int i = 0; i < intKeyLoc.Length; i++)
                    {
                        intKeyLoc[i] = intKey[i];
                    }

                    // DicBtnAfter must be filled before the copies below, which look its buttons
                    // up by key.
                    clsCreat.funCreatControlsBtn(this, DicBtnAfter, 10);

                        // Places each new button on the DicLblShift label whose Tag names it, then
                        // gives the buttons the rotated characters.
                        clsFixd.funCopy(DicBtnAfter, DicLblShift, true);
                        clsFixd.funCopy(DicBtnAfter, intKeyLoc, true);

                    StepsCount = "4";
                    timer.Start();
                }
                else if (StepsCount == "4")
                {
                    // Moves the result row onto the DicLblAfter labels and polls until done.
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnAfter;
                        clsMoveLbl.DicLbl = DicLblAfter;
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "5";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "5")
                {
                    timer.Stop();

                    // StrOut reads the unchanged before row and StrOut2 the rotated intKey. With
                    // "TheMessage" and ShiftNo 1, the halves "TheMe" and "ssage" become "heMeT"
                    // and "sages", giving "heMeTsages".
                    string StrOut = "";
                    foreach (KeyValuePair<int, Button> btn in DicBtnBefor)
                    {

                        StrOut = StrOut + btn.Value.Text;
                    }

                    string StrOut2 = "";
                    for (int i = 0; i < DicBtnBefor.Count; i++)
                    {
                        StrOut2 = StrOut2 + intKey[i].ToString();
                    }

                    lblExplain.Text = "If the input is \n\"" + StrOut + "\"\nThe output \n\"" + StrOut2 + "\"";
                    // "11" matches no branch, so the next tick falls to the final else and ends
                    // the run.
                    StepsCount = "11";
                    timer.Start();
                }
                else
                {
                    timer.Stop();
                    // Start is disabled so a finished run cannot be restarted.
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
        /// Rotates each half of intKey left by one per pass, for Shift passes. Each pass is built
        /// in intKeyT and copied back, because writing into intKey directly would overwrite
        /// characters before they were read. One pass moves index 0 to 4 and index 5 to 9, so
        /// "TheMe" becomes "heMeT". The half bounds 0 to 4 and 5 to 9 are fixed, so intKey must
        /// hold 10 items.
        /// </summary>
        private void funShiftKey(int Shift)
        {
            string[] intKeyT = new string[10];
            for (int i = 0; i < Shift; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    if (j < 4)
                    {
                        intKeyT[j] = intKey[j + 1];
                    }
                    else
                    {
                        intKeyT[j] = intKey[0];
                    }
                }

                for (int j = 5; j < 10; j++)
                {
                    if (j < 9)
                    {
                        intKeyT[j] = intKey[j + 1];
                    }
                    else
                    {
                        intKeyT[j] = intKey[5];
                    }
                }

                for (int j = 0; j < intKeyT.Length; j++)
                {
                    intKey[j] = intKeyT[j];
                }
            }
        }

        /// <summary>
        /// Writes character i to button i+1 in both rows and to intKeyLoc[i]. The first row is
        /// disabled and the second brought to the front. text may not be longer than either
        /// dictionary or the array.
        /// </summary>
        private void funGetKey(string text, Dictionary<int, Button> Dic, Dictionary<int, Button> Dic2, string[] intKeyLoc)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                Dic[i + 1].Text = chars[i].ToString();
                Dic[i + 1].Enabled = false;
                Dic2[i + 1].Text = chars[i].ToString();
                Dic2[i + 1].BringToFront();
                intKeyLoc[i] = chars[i].ToString();
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStart = new System.Windows.Forms.Button();
            this.groupKey = new System.Windows.Forms.GroupBox();
            this.lblExplain = new System.Windows.Forms.Label();
            this.lblHead = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(290, 12);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            // 
            // groupKey
            // 
            this.groupKey.Location = new System.Drawing.Point(26, 60);
            this.groupKey.Name = "groupKey";
            this.groupKey.Size = new System.Drawing.Size(441, 230);
            this.groupKey.TabIndex = 0;
            this.groupKey.TabStop = false;
            // 
            // lblExplain
            // 
            this.lblExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExplain.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExplain.Location = new System.Drawing.Point(1054, 80);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(260, 469);
            this.lblExplain.TabIndex = 3;
            // 
            // lblHead
            // 
            this.lblHead.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHead.Font = new System.Drawing.Font("Traditional Arabic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblHead.Location = new System.Drawing.Point(328, 38);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(335, 28);
            this.lblHead.TabIndex = 566;
            this.lblHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmShift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1341, 742);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.lblExplain);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.groupKey);
            this.Name = "frmShift";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDes_Load);
            this.ResumeLayout(false);

        }
        #endregion
    
        /// <summary>
        /// Control size, zoom and font size, adjusted by funSetZoom in the constructor and passed
        /// to clssCreatControlPanel in Load.
        /// </summary>
        private int size = 30;

        private double zoom = 2;
        private int intFontSize = 25;

        /// <summary>
        /// Steps run in the order 0, 01, 02, 03, 04, 1, 05, 2, 3, 4, 5, then 11 as the end marker.
        /// The string name, not numeric order, chooses the branch.
        /// </summary>
        private string StepsCount = "0";

        /// <summary>
        /// Number of halves already rotated, counting 0 to 2.
        /// </summary>
        int lr = 0;

        /// <summary>
        /// Positions each half rotates by. Both the clssShift animation and funShiftKey use it, so
        /// they agree.
        /// </summary>
        int ShiftNo = 1;

        private System.Windows.Forms.Button btnStart;

        private System.Windows.Forms.GroupBox groupKey;


        private Dictionary<int, Button> DicBtnBefor = new Dictionary<int, Button>();
        private Dictionary<int, Button> DicBtnShift = new Dictionary<int, Button>();
        private Dictionary<int, Button> DicBtnAfter = new Dictionary<int, Button>();

        private Dictionary<int, Label> DicLblShift = new Dictionary<int, Label>();
        private Dictionary<int, Label> DicLblAfter = new Dictionary<int, Label>();

        /// <summary>
        /// Working copy of the characters, rotated by funShiftKey and read for the result row and
        /// the output message.
        /// </summary>
        string[] intKey = new string[10];
        private System.Windows.Forms.Label lblExplain;
        private Label lblHead;
    }
}
