/*
 * Animates a step-by-step XOR demonstration. Two fixed 8-bit values are written into rows of
 * generated buttons, and each row blinks while a label explains it. An XOR animation then runs
 * over both rows into a third result row, with a picture between the inputs. A Windows Forms timer
 * drives a state machine held in the string StepsCount, moving from "0" to "8"; each tick runs the
 * branch for the current step. Explanation steps hand StepsCount by ref to funExplain along with
 * the next step, and animation steps poll a helper's isFinished field. Start pauses and resumes
 * the timer without resetting the step.
 */
namespace DesApplication
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmXor : Form
    {
        private Button btnStart;
        private IContainer components = null;
        /// <summary>
        /// The button rows for the first value, the second value and the result;
        /// funCreatControlsBtn fills them in Load, and funGetKey indexes them from 1.
        /// </summary>
        private Dictionary<int, Button> DicBtnEx = new Dictionary<int, Button>();
        private Dictionary<int, Button> DicBtnKey = new Dictionary<int, Button>();
        private Dictionary<int, Button> DicBtnXor = new Dictionary<int, Button>();
        private PictureBox DicPic = new PictureBox();
        private clssBlinkMultiControlDic2 clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
        private clssCreatControlPanel clsCreat;
        private clssFunction clsFun = new clssFunction();
        private clssXorBlink clsXorBlnk = new clssXorBlink();
        private GroupBox groupKey;
        /// <summary>
        /// intFontSize, size and zoom are passed by ref to funSetZoom in the constructor, and Load
        /// then hands them to clssCreatControlPanel.
        /// </summary>
        private int intFontSize = 25;
        private Label lblExplain;
        private Label lblHead;
        private int size = 60;
        /// <summary>
        /// The current step of the tick state machine. Any value other than "0" through "7" means
        /// the demonstration is finished.
        /// </summary>
        private string StepsCount = "0";
        private Timer timer = new Timer();
        private double zoom = 1.0;

        public frmXor()
        {
            this.InitializeComponent();
            // Runs before Load, so the panel built in Load uses whatever zoom, size and font size
            // this call leaves behind.
            this.clsFun.funSetZoom(this, this.groupKey, this.lblExplain, this.lblHead, this.btnStart, ref this.zoom, ref this.size, ref this.intFontSize, "XOR");
        }

        /// <summary>
        /// Pausing keeps StepsCount, so pressing Start again resumes from the same step.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (this.timer.Enabled)
            {
                this.timer.Enabled = false;
                this.btnStart.Text = "Start";
            }
            else
            {
                this.timer.Enabled = true;
                this.btnStart.Text = "Stop";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stops ticks so that no step runs against a closing form.
        /// </summary>
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer.Stop();
        }

        private void frmDes_Load(object sender, EventArgs e)
        {
            try
            {
                clssFixed.Speed = 2;
                base.FormClosing += new FormClosingEventHandler(this.frm_FormClosing);
                this.btnStart.Click += new EventHandler(this.btnStart_Click);
                this.timer.Tick += new EventHandler(this.timer_Tick);
                this.timer.Interval = 1;
                this.clsFun.funFormMax(this);
                // Each row takes 8 buttons, matching the 8-character strings given to funGetKey.
                this.clsCreat = new clssCreatControlPanel(this.size, this.zoom, this.intFontSize);
                // intTop is the vertical offset of each row: the first value at 40, the picture at
                // 120, the second value at 220 and the result row at 320.
                int intTop = 40;
                this.clsCreat.funCreatControlsBtn(this, this.DicBtnEx, 8, this.groupKey, "M", intTop, false);
                intTop += 80;
                this.clsCreat.funCreatPic(this, this.DicPic, this.groupKey, "M", intTop);
                intTop += 100;
                this.clsCreat.funCreatControlsBtn(this, this.DicBtnKey, 8, this.groupKey, "M", intTop, false);
                intTop += 100;
                this.clsCreat.funCreatControlsBtn(this, this.DicBtnXor, 8, this.groupKey, "M", intTop, false);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\n" + exception.StackTrace);
            }
        }

        /// <summary>
        /// Writes each binary digit into the button with key i+1; for "10101110", button 1 gets "1"
        /// and button 2 gets "0". A string longer than the row makes the dictionary indexer throw,
        /// and any character other than 0 or 1 makes Convert.ToInt32 throw.
        /// </summary>
        private void funGetKey(string text, Dictionary<int, Button> Dic)
        {
            char[] chArray = text.ToCharArray();
            for (int i = 0; i < chArray.Length; i++)
            {
                Dic[i + 1].Text = Convert.ToInt32(chArray[i].ToString(), 2).ToString();
            }
        }

        private void InitializeComponent()
        {
            this.btnStart = new Button();
            this.groupKey = new GroupBox();
            this.lblExplain = new Label();
            this.lblHead = new Label();
            base.SuspendLayout();
            this.btnStart.Location = new Point(40, 41);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.groupKey.Location = new Point(40, 84);
            this.groupKey.Name = "groupKey";
            this.groupKey.Size = new Size(374, 201);
            this.groupKey.TabIndex = 0;
            this.groupKey.TabStop = false;
            this.lblExplain.BorderStyle = BorderStyle.FixedSingle;
            this.lblExplain.Font = new Font("Tahoma", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblExplain.Location = new Point(473, 56);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new Size(260, 469);
            this.lblExplain.TabIndex = 3;
            this.lblHead.BackColor = Color.WhiteSmoke;
            this.lblHead.BorderStyle = BorderStyle.FixedSingle;
            this.lblHead.Font = new Font("Traditional Arabic", 12f, FontStyle.Bold, GraphicsUnit.Point, 178);
            this.lblHead.Location = new Point(358, 9);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new Size(335, 28);
            this.lblHead.TabIndex = 567;
            this.lblHead.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            this.BackColor = Color.White;
            base.ClientSize = new Size(1135, 564);
            base.Controls.Add(this.lblHead);
            base.Controls.Add(this.lblExplain);
            base.Controls.Add(this.btnStart);
            base.Controls.Add(this.groupKey);
            base.Name = "frmXor";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.frmDes_Load);
            base.ResumeLayout(false);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // This is a separate if, not part of the else-if chain, so after setting step "1"
                // the same tick goes on to run step "1".
                if (this.StepsCount == "0")
                {
                    this.timer.Stop();
                    this.funGetKey("10101110", this.DicBtnEx);
                    this.funGetKey("01100100", this.DicBtnKey);
                    this.StepsCount = "1";
                    this.timer.Start();
                }
                if (this.StepsCount == "1")
                {
                    this.lblExplain.Text = "Here we explain the XOR opreation";
                    // The step moves on only through funExplain, which receives StepsCount by ref
                    // together with the next step's value; until then each tick repeats this
                    // branch.
                    this.clsFun.funExplain(100, ref this.StepsCount, "2");
                }
                else if (this.StepsCount == "2")
                {
                    this.lblExplain.Text = "If we assume this is the first value";
                    this.clsFun.funExplain(50, ref this.StepsCount, "3");
                }
                else if (this.StepsCount == "3")
                {
                    // isFinished 0 starts a new three-blink animation over the row, and 2 means it
                    // has ended. Any other value waits for the next tick.
                    if (this.clsBlnkMltCon2.isFinished == 0)
                    {
                        this.clsBlnkMltCon2.isFinished = 1;
                        this.clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        this.clsBlnkMltCon2.Lbl = this.DicBtnEx;
                        this.clsBlnkMltCon2.FlashEndIsOn = false;
                        this.clsBlnkMltCon2.CountBlink = 3;
                        this.clsBlnkMltCon2.funStart();
                    }
                    else if (this.clsBlnkMltCon2.isFinished == 2)
                    {
                        this.clsBlnkMltCon2.isFinished = 1;
                        this.StepsCount = "4";
                        // It is reset to 0 so that step "5", which checks the same field, starts a
                        // fresh blink for the second row.
                        this.clsBlnkMltCon2.isFinished = 0;
                    }
                }
                else if (this.StepsCount == "4")
                {
                    this.lblExplain.Text = "And this is the scond value";
                    this.clsFun.funExplain(50, ref this.StepsCount, "5");
                }
                else if (this.StepsCount == "5")
                {
                    if (this.clsBlnkMltCon2.isFinished == 0)
                    {
                        this.clsBlnkMltCon2.isFinished = 1;
                        this.clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        this.clsBlnkMltCon2.Lbl = this.DicBtnKey;
                        this.clsBlnkMltCon2.FlashEndIsOn = false;
                        this.clsBlnkMltCon2.CountBlink = 3;
                        this.clsBlnkMltCon2.funStart();
                    }
                    else if (this.clsBlnkMltCon2.isFinished == 2)
                    {
                        this.clsBlnkMltCon2.isFinished = 1;
                        this.StepsCount = "6";
                        this.clsBlnkMltCon2.isFinished = 0;
                    }
                }
                else if (this.StepsCount == "6")
                {
                    this.lblExplain.Text = "The output will be 0 whenever both input are the same \n\nThe output will be 1 whenever both input differ  (one is 1, the other is 0) ";
                    this.clsFun.funExplain(50, ref this.StepsCount, "7");
                }
                else if (this.StepsCount == "7")
                {
                    // Runs the XOR animation across both input rows into the result row; for these
                    // inputs, 10101110 XOR 01100100 is 11001010.
                    if (this.clsXorBlnk.isFinished == 0)
                    {
                        this.clsXorBlnk.isFinished = 1;
                        this.clsXorBlnk = new clssXorBlink();
                        this.clsXorBlnk.DicBtn = this.DicBtnEx;
                        this.clsXorBlnk.DicBtn2 = this.DicBtnKey;
                        this.clsXorBlnk.DicBtn3 = this.DicBtnXor;
                        this.clsXorBlnk.pic = this.DicPic;
                        this.clsXorBlnk.funStart();
                    }
                    else if (this.clsXorBlnk.isFinished == 2)
                    {
                        this.clsXorBlnk.isFinished = 1;
                        this.StepsCount = "8";
                        this.clsXorBlnk.isFinished = 0;
                    }
                }
                else
                {
                    // The end state disables the button, so the demonstration runs only once for
                    // each form instance.
                    this.timer.Stop();
                    this.lblExplain.Text = "";
                    this.btnStart.Text = "Done";
                    this.btnStart.Enabled = false;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message + "\n" + exception.StackTrace);
            }
        }
    }
}
