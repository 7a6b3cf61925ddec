namespace DesApplication
{
    public partial class frmDesNormalNewPanel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components only on an explicit Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The hidden text boxes hold the default plaintext and key strings that funGetKey parses,
        /// one character per bit.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPlaintText = new System.Windows.Forms.GroupBox();
            this.textPlantText = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.groupKey = new System.Windows.Forms.GroupBox();
            this.textKey = new System.Windows.Forms.TextBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelTool = new System.Windows.Forms.Panel();
            this.groupPlaintText.SuspendLayout();
            this.groupKey.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelTool.SuspendLayout();
            this.SuspendLayout();
            this.groupPlaintText.Controls.Add(this.textPlantText);
            this.groupPlaintText.Location = new System.Drawing.Point(3, 12);
            this.groupPlaintText.Name = "groupPlaintText";
            this.groupPlaintText.Size = new System.Drawing.Size(636, 130);
            this.groupPlaintText.TabIndex = 1;
            this.groupPlaintText.TabStop = false;
            this.groupPlaintText.Text = "IP";
            this.textPlantText.Location = new System.Drawing.Point(157, 19);
            this.textPlantText.Name = "textPlantText";
            this.textPlantText.Size = new System.Drawing.Size(354, 20);
            this.textPlantText.TabIndex = 18;
            this.textPlantText.Text = "00101000";
            this.textPlantText.Visible = false;
            this.btnStart.Location = new System.Drawing.Point(11, 11);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.groupKey.Controls.Add(this.textKey);
            this.groupKey.Location = new System.Drawing.Point(676, 12);
            this.groupKey.Name = "groupKey";
            this.groupKey.Size = new System.Drawing.Size(636, 179);
            this.groupKey.TabIndex = 0;
            this.groupKey.TabStop = false;
            this.groupKey.Text = "PC1";
            this.textKey.Location = new System.Drawing.Point(87, 19);
            this.textKey.Name = "textKey";
            this.textKey.Size = new System.Drawing.Size(354, 20);
            this.textKey.TabIndex = 4;
            this.textKey.Text = "1100011110";
            this.textKey.Visible = false;
            this.panelMain.AutoScroll = true;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.groupPlaintText);
            this.panelMain.Controls.Add(this.groupKey);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 49);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1135, 515);
            this.panelMain.TabIndex = 2;
            this.panelTool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTool.Controls.Add(this.btnStart);
            this.panelTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTool.Location = new System.Drawing.Point(0, 0);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(1135, 49);
            this.panelTool.TabIndex = 3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1135, 564);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTool);
            this.Name = "frmDesNormalNewPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDes_Load);
            this.groupPlaintText.ResumeLayout(false);
            this.groupPlaintText.PerformLayout();
            this.groupKey.ResumeLayout(false);
            this.groupKey.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.panelTool.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupPlaintText;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.TextBox textPlantText;
        private System.Windows.Forms.GroupBox groupKey;
        private System.Windows.Forms.TextBox textKey;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelTool;
        /// <summary>
        /// Parsed plaintext bits, one 0 or 1 per entry. Eight entries, matching the eight IP
        /// positions.
        /// </summary>
        int[] intPlantText = new int[8];
        /// <summary>
        /// Parsed key bits. Ten entries, matching intP10 and the ten key buttons.
        /// </summary>
        int[] intKey = new int[10];
        /// <summary>
        /// Permutation tables hold 1-based positions. Every use subtracts 1 before indexing.
        /// </summary>
        int[] intP10 = new int[] { 3, 5, 2, 7, 4, 10, 1, 9, 8, 6 };
        int[] intP8 = new int[] { 6, 3, 7, 4, 8, 5, 10, 9 };
        /// <summary>
        /// Left-rotation count for each key round, indexed by round. Round must not exceed its six
        /// entries.
        /// </summary>
        int[] FixsedShiftNo = new int[] { 1, 2, 1, 2, 5, 2 };
        /// <summary>
        /// Re-created in frmDes_Load with Round rows. These initial sizes apply only until then.
        /// </summary>
        int[,] VarSubKeys = new int[2, 10];
        /// <summary>
        /// One row per round, holding the eight subkey bits after P8.
        /// </summary>
        int[,] VarSubKeys2 = new int[2, 8];//particpant, length 8
        int[] VarP10 = new int[10];
        int[] intIP = new int[] { 2, 6, 3, 1, 4, 8, 5, 7 };
        /// <summary>
        /// Values are positions 1..4 in the four-bit right half; each appears twice.
        /// </summary>
        int[] intEP = new int[] { 4, 1, 2, 3, 2, 3, 4, 1 };
        /// <summary>
        /// Inverse of intIP; see funIP_1.
        /// </summary>
        int[] intIP_1 = new int[] { 4, 1, 3, 5, 7, 2, 8, 6 };//IP-1
        int[] intP4 = new int[] { 2, 4, 3, 1 };
        int[] intIP_P = new int[8];
        int[] VarIP_1 = new int[8];
        int[] VarFinal = new int[8];
        int[] VarL = new int[4];
        int[] VarR = new int[4];
        int[] VarEP_R = new int[8];
        int[] VarPF = new int[4];
        int[] VarNewL = new int[4];
        int[] VarNewR = new int[4];
        /// <summary>
        /// Indexed [box, row, column]. Row and column are 0..3, and every value must be 0..3 to fit
        /// the two output bits.
        /// </summary>
        int[,,] DesSbox = new int[,,]
        {
            {   
                {2,1,3,0},
                {0,2,3,1},
                {1,0,2,3},
                {3,1,0,2} 
            },
            {
                {0,3,2,1},
                {2,3,0,1},
                {0,2,3,0},
                {3,2,0,1}  
            }
        };
        #region Class Creating
        /// <summary>
        /// Each helper field is replaced with a new instance at the start of every animation. Its
        /// isFinished follows the 0/1/2 protocol described at timer_Tick.
        /// </summary>
        clssXorBlink clsXorBlnk = new clssXorBlink();
        clssShift clsShfit = new clssShift();
        clssPermuteBlink clsPermBlink = new clssPermuteBlink();
        clssPermute clsPer = new clssPermute();
        clssMoveToLabel clsMoveLbl = new clssMoveToLabel();
        clssMoveSBox clsMoveSbx = new clssMoveSBox();
        clssBlinkMultiControl clsBlnkMlt = new clssBlinkMultiControl();
        clssBlinkControl clsBlnkCon = new clssBlinkControl();
        clssExpandBlink clsExpBlnk = new clssExpandBlink();
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        clssFunction clsFun = new clssFunction();
        clssFixed clsFixd = new clssFixed();
        /// <summary>
        /// Created in frmDes_Load once zoom and the scaled sizes are known.
        /// </summary>
        clssCreatControlPanel clsCreat;
        #endregion
        #region Groups Declare
        /// <summary>
        /// Group dictionaries are keyed from 1 (round i uses key i + 1). The per-round control
        /// dictionaries below are keyed from 0 by round.
        /// </summary>
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupLeft =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupRight =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupExpansion =
            new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupXor1 =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupSubstitutions =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupPermutation =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupXor2 =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupFinalRight =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupFinalLeft =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupShift =
          new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox> DicGroupKeyPerm =
         new System.Collections.Generic.Dictionary<int, System.Windows.Forms.GroupBox>();
        System.Windows.Forms.GroupBox DicGroupFinalSwap = new System.Windows.Forms.GroupBox();
        System.Windows.Forms.GroupBox DicGroupFinalPer = new System.Windows.Forms.GroupBox();
        #endregion

        #region Labels Declare
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblKeyIndex =
        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> DicBtnKey =
            new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> DicBtnP10 =
            new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblP10 =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblTextIndex =
          new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> DicBtnText =
            new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> DicBtnIP =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblIP =
           new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        /// <summary>
        /// Outer key is the round index from 0; inner keys are bit positions from 1.
        /// </summary>
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnShift =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblShift =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblKeyPermIndex =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblKeyPermBegin =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnP8 =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblP8 =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnLeft =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnRight =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnRight2 =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblLeft =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblRight =
          new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblRightIndex =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnExBegin =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblEXBegin =
         new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnEx =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblEx =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnKeyF =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblKeyF =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.PictureBox> DicPic =
             new System.Collections.Generic.Dictionary<int, System.Windows.Forms.PictureBox>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnXOR1Beg =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblXOR1Beg =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnXor2 =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnSub1Beg =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblSub1Beg =
            new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        /// <summary>
        /// Per round, S-box cell labels indexed [box, row, column] like DesSbox.
        /// </summary>
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label[,,]> DicSBoxes =
          new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label[,,]>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label[,]> DicSBoxesIndexRow =
          new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label[,]>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label[,]> DicSBoxesIndexColumn =
         new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label[,]>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBteResultSbox =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblResultSbox =
          new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>> DicLblSBoxesRow =
         new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblSBoxesExplainRow =
         new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>> DicLblSBoxesCol =
         new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblSBoxesExplainCol =
         new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>> DicLblSBoxesNew =
        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblSBoxesExplainNew =
       new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        /// <summary>
        /// Per round and per box, the two disabled helper buttons under that box's output bits.
        /// </summary>
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>> DicBteResultSboxFalse =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnPerBeg =
        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblPerIndex =
          new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblPerBeg =
       new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblP4 =
       new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnXor2Beg =
        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblXor2Beg =
                 new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.PictureBox> DicPic2 =
             new System.Collections.Generic.Dictionary<int, System.Windows.Forms.PictureBox>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblLeftMoveRight =
             new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> DicBtnXorEnd =
           new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblLeftNew =
          new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> DicLblRightNew =
          new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblLeftFinal =
         new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblRightFinal =
        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblPrepareIP_1 =
        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> DicLblIP_1 =
        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
        #endregion

        /// <summary>
        /// Number of rounds. It sizes the round groups, VarSubKeys and VarSubKeys2, and must not
        /// exceed FixsedShiftNo.Length.
        /// </summary>
        int Round = 2;//default round set to 2
        int lr = 0;//to chking that we are making shift in left or right group side
        /// <summary>
        /// Key round being built in the key schedule steps, from 0.
        /// </summary>
        int shiftRound = 0;
        string strShift = "GoDown";
        /// <summary>
        /// Plaintext round being animated, from 0; incremented at step "26".
        /// </summary>
        int ExRound = 0;
        bool ifJump = false;
        /// <summary>
        /// Scaled by zoom in frmDes_Load and shared through clssFixed.SizeCon.
        /// </summary>
        int size = 30;//default size of control
        /// <summary>
        /// Ratio of screen width to 1360; set by funSetZoom.
        /// </summary>
        double zoom = 1;//default zoom rate for screen zoom
        int intFontSize = 11;//Size of font
        int intFontSize3 = 9;
        System.Collections.ArrayList ary = new System.Collections.ArrayList();
        /// <summary>
        /// Current step of the timer state machine. "0" starts the key schedule and "end" stops the
        /// run.
        /// </summary>
        string StepsCount = "0";
        ///SBoxes
        int incrs = 0;
        /// <summary>
        /// S-box being animated, 0..DesSbox.GetLength(0)-1.
        /// </summary>
        int curSbox = 0;
        string str = "Row";
        /// <summary>
        /// Next output button, 1-based, while S-box bits are written.
        /// </summary>
        int resulCount = 1;
        int LocResult = 0;
        int spaceResult = 0;
        int[] NorResult = new int[8];
        int[] ResultSbox = new int[4];
        string[] RowExplain = new string[2];
        string[] ColumnExplain = new string[2];
        /// <summary>
        /// Row and column of each box's lookup, filled by funSBoxes.
        /// </summary>
        int[] RowDec = new int[2];
        int[] ColumnDec = new int[2];
        string[] ResultExplain = new string[2];
        /// <summary>
        /// Indexed [box, bit], high bit first.
        /// </summary>
        int[,] ResultBinary = new int[2, 2];
        ///SBoxes
        public frmDesNormalNewPanel()
        {
            InitializeComponent();
            // Set after InitializeComponent so the form opens maximized regardless of the designer
            // size.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;//Form will be in maximize size
        }
        private void frmDes_Load(object sender, System.EventArgs e)
        {
            // Must run first, because every size below is multiplied by zoom.
            funSetZoom();
            textKey.Hide();
            textPlantText.Hide();
            try
            {
                // Test mode uses Speed 50, normal mode 6; the value goes through the static
                // clssFixed.Speed.
                if (clssFixed.isTest)
                {
                    clssFixed.Speed = 50;
                }
                else
                {
                    clssFixed.Speed = 6;
                }
                // Convert.ToInt32 rounds to nearest, halves to even. Example: zoom 1920/1360 ≈
                // 1.41 turns size 30 into 42 and font 11 into 16.
                size = System.Convert.ToInt32(size * zoom);
                intFontSize = System.Convert.ToInt32(intFontSize * zoom);
                intFontSize3 = System.Convert.ToInt32(intFontSize3 * zoom);
                clssFixed.SizeCon = size;
                clsCreat = new clssCreatControlPanel(size, zoom, intFontSize, intFontSize3);

                // Both subkey arrays get one row per round before any key step writes to them.
                this.VarSubKeys = new int[Round, 10];
                this.VarSubKeys2 = new int[Round, 8];
                btnStart.Click += new System.EventHandler(btnStart_Click);
                this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmDesNormalNewPanel_FormClosing);
                timer.Tick += new System.EventHandler(timer_Tick);
                // Asks for 1 ms. A Forms timer cannot tick faster than the system timer
                // resolution.
                timer.Interval = 1;
                int Const_X = 50, Const_Y = 150;
                #region Calc Size
                int big_GroupWidth = 600;
                // Start of the right-hand column: 50 + 150 = 200, just right of the 150-wide left
                // groups.
                int x_for_AutoWidth = Const_X + Const_Y;
                clssPro pro1 = new clssPro();//Init table Group  
                int tWidth = 0;
                // Evaluates to 0, so pro1.Width is 150 + 0 + 600 = 750.
                tWidth = x_for_AutoWidth - (Const_X + Const_Y);
                pro1.Width = Const_Y + tWidth + big_GroupWidth;
                pro1.Hight = 170;
                pro1.X = Const_X;
                pro1.Y = 0;

                clssPro pro2 = new clssPro();//Left Groups
                pro2.Width = Const_Y;
                pro2.Hight = 70;
                pro2.X = Const_X;
                // Y positions are scaled by zoom and stacked. At zoom 1 the Right groups start at
                // 175 and the Expansion groups at 245.
                pro2.Y = pro1.Y + System.Convert.ToInt32(pro1.Hight * zoom) + 5;

                clssPro pro3 = new clssPro();//Right Groups
                pro3.Width = big_GroupWidth;
                pro3.Hight = 70;
                pro3.X = x_for_AutoWidth;
                pro3.Y = pro1.Y + System.Convert.ToInt32(pro1.Hight * zoom) + 5;

                clssPro pro4 = new clssPro();//Left Expansion Groups
                pro4.Width = big_GroupWidth;
                pro4.Hight = 200;
                pro4.X = x_for_AutoWidth;
                pro4.Y = pro3.Y + System.Convert.ToInt32(pro3.Hight * zoom);

                clssPro pro5 = new clssPro();//Left XOR Groups
                pro5.Width = big_GroupWidth;
                pro5.Hight = 200;
                pro5.X = x_for_AutoWidth;
                pro5.Y = pro4.Y + System.Convert.ToInt32(pro4.Hight * zoom);

                clssPro pro6 = new clssPro();//Left Substitution Groups
                pro6.Width = big_GroupWidth;
                pro6.Hight = 550;
                pro6.X = x_for_AutoWidth;
                pro6.Y = pro5.Y + System.Convert.ToInt32(pro5.Hight * zoom);

                clssPro pro7 = new clssPro();//Left Permtutation Groups
                pro7.Width = big_GroupWidth;
                pro7.Hight = 200;
                pro7.X = x_for_AutoWidth;
                pro7.Y = pro6.Y + System.Convert.ToInt32(pro6.Hight * zoom);

                clssPro pro8 = new clssPro();//Left XOR2 Groups
                pro8.Width = big_GroupWidth;
                pro8.Hight = 200;
                pro8.X = x_for_AutoWidth;
                pro8.Y = pro7.Y + System.Convert.ToInt32(pro7.Hight * zoom);

                clssPro pro9 = new clssPro();//Right Final XOR Groups
                pro9.Width = big_GroupWidth;
                pro9.Hight = 70;
                pro9.X = x_for_AutoWidth;
                pro9.Y = pro8.Y + System.Convert.ToInt32(pro8.Hight * zoom);

                int w_SwapBox = 480;
                // Key groups sit right of the plaintext column: 200 + 600 + 50 = 850.
                int x_SwapBox = x_for_AutoWidth + pro9.Width + 50;

                clssPro pro10 = new clssPro();
                pro10.Width = w_SwapBox;
                pro10.Hight = pro1.Hight;
                pro10.X = x_SwapBox;
                pro10.Y = pro1.Y;

                clssPro pro11 = new clssPro();
                pro11.Width = w_SwapBox;
                pro11.Hight = pro5.Hight;
                pro11.X = x_SwapBox;
                pro11.Y = pro5.Y;

                clssPro pro12 = new clssPro();//Left Shift
                pro12.X = x_SwapBox;
                pro12.Y = pro10.Y + System.Convert.ToInt32(pro10.Hight * zoom) + 5;
                pro12.Width = w_SwapBox;
                // Fills the space between the PC1 box and the key-permutation groups. At zoom 1
                // that is 445 - 175 = 270.
                pro12.Hight = pro11.Y - pro12.Y;

                clssPro pro13 = new clssPro();//Left Final Groups
                pro13.Width = pro2.Width;
                pro13.Hight = 70;
                pro13.X = Const_X;
                // Lines the Final Left groups up with the Final Right groups.
                pro13.Y = pro9.Y;
                #endregion

                //cre÷ate Groups
                int dif = pro9.Y - pro3.Y + pro9.Hight + 50;
                clsCreat.funCreatGroup(panelMain, groupPlaintText, "Initial permutation", pro1.X, pro1.Y, pro1.Width, pro1.Hight);
                clsCreat.funCreatGroup(panelMain, groupKey, "Permuted choice 1", pro10.X, pro10.Y, pro10.Width, pro10.Hight);
                clsCreat.funCreatGroup(panelMain, DicGroupLeft, "Left ", Round, pro2.X, pro2.Y, pro2.Width, pro2.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupFinalLeft, "Left", Round, pro13.X, pro13.Y, pro13.Width, pro13.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupRight, "Right ", Round, pro3.X, pro3.Y, pro3.Width, pro3.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupExpansion, "Expansion / permutation ", Round, pro4.X, pro4.Y, pro4.Width, pro4.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupXor1, "XOR", Round, pro5.X, pro5.Y, pro5.Width, pro5.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupSubstitutions, "Substitution / choice (S-box)", Round, pro6.X, pro6.Y, pro6.Width, pro6.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupPermutation, "Permutation (P)", Round, pro7.X, pro7.Y, pro7.Width, pro7.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupXor2, "XOR", Round, pro8.X, pro8.Y, pro8.Width, pro8.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupFinalRight, "Right", Round, pro9.X, pro9.Y, pro9.Width, pro9.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupKeyPerm, "Permutation / contraction (Permuted choice 2)", Round, pro11.X, pro11.Y, pro11.Width, pro11.Hight, dif);
                clsCreat.funCreatGroup(panelMain, DicGroupShift, "Left shift(s)", Round, pro12.X, pro12.Y, pro12.Width, pro12.Hight, dif);
                #region Left And Right Swap box
                // Groups are keyed 1..Round, so Count is the key of the last round's group. The
                // swap box goes directly below it.
                int x = DicGroupFinalLeft[DicGroupFinalLeft.Count].Location.X, y = (DicGroupFinalLeft[DicGroupFinalLeft.Count].Location.Y + DicGroupFinalLeft[DicGroupFinalLeft.Count].Height);
                // The swap box spans both final groups side by side.
                int wight = (DicGroupFinalLeft[DicGroupFinalLeft.Count].Width + DicGroupFinalRight[DicGroupFinalRight.Count].Width);
                int hight = 70;

                DicGroupFinalSwap.Location = new System.Drawing.Point(x, y);
                DicGroupFinalSwap.Size = new System.Drawing.Size(wight, System.Convert.ToInt32(hight * zoom));
                DicGroupFinalSwap.Text = "Final Swap";
                panelMain.Controls.Add(DicGroupFinalSwap);
                DicGroupFinalSwap.TabStop = true;

                x = DicGroupFinalSwap.Location.X;
                y = (DicGroupFinalSwap.Location.Y + DicGroupFinalSwap.Height);
                wight = DicGroupFinalSwap.Width;
                hight = 230;

                DicGroupFinalPer.Location = new System.Drawing.Point(x, y);
                DicGroupFinalPer.Size = new System.Drawing.Size(wight, System.Convert.ToInt32(hight * zoom));
                DicGroupFinalPer.Text = "Inverse initial permutation";
                panelMain.Controls.Add(DicGroupFinalPer);
                DicGroupFinalPer.TabStop = true;
                #endregion
               groupKey.Focus();
                int height = 50;
                // Two sets of ten buttons at the same place: DicBtnKey stays as the input, and
                // DicBtnP10 is the set the permutation moves.
                clsCreat.funCreatControlsBtn(panelMain, DicBtnKey, 10, groupKey, "M", height);
                clsCreat.funCreatControlsBtn(panelMain, DicBtnP10, 10, groupKey, "M", height);
                clsCreat.funCreatHead(panelMain, DicBtnKey[1], "Key", 2, 5);
                // Index labels go one control height above the row. size / zoom undoes the scaling
                // applied earlier: 42 / 1.41 ≈ 30, so 50 - 30 = 20.
                int LblHeight = (height - (System.Convert.ToInt32(size / zoom)));
                clsCreat.funCreatControlsLblIndex(panelMain, DicLblKeyIndex, 10, groupKey, "M", LblHeight);
                int lblHi = 120;
                LblHeight = (lblHi - (System.Convert.ToInt32(size / zoom)));
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> lbl = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                // The unstored set shows the table values; the P10 target labels at 120 are
                // cleared so they fill in during the animation.
                clsCreat.funCreatControlsLbl(panelMain, lbl, 10, intP10, groupKey, "M", LblHeight);
                clsCreat.funCreatControlsLbl(panelMain, DicLblP10, 10, intP10, groupKey, "M", lblHi);
                clsCreat.funClearText(DicLblP10);
                groupPlaintText.Focus();
                int height1 = 40;
                clsCreat.funCreatControlsBtn(panelMain, DicBtnText, 8, groupPlaintText, "M", height1);
                clsCreat.funCreatControlsBtn(panelMain, DicBtnIP, 8, groupPlaintText, "M", height1);
                clsCreat.funCreatHead(panelMain, DicBtnText[1], "Plaintext", 4, 15);
                LblHeight = (height1 - (System.Convert.ToInt32(size / zoom)));
                clsCreat.funCreatControlsLblIndex(panelMain, DicLblTextIndex, 8, groupPlaintText, "M", LblHeight);
                int txtLblWight = 120;
                LblHeight = (txtLblWight - (System.Convert.ToInt32(size / zoom)));
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> lbl1 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                clsCreat.funCreatControlsLbl(panelMain, lbl1, 8, intIP, groupPlaintText, "M", LblHeight);
                clsCreat.funCreatControlsLbl(panelMain, DicLblIP, 8, intIP, groupPlaintText, "M", txtLblWight);
                clsCreat.funClearText(DicLblIP);
                // Builds every round's controls up front, so the tick steps only move and fill
                // them.
                for (int i = 0; i < Round; i++)
                {
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLbl = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLblDivided(panelMain, dcLbl, 10, 50, DicGroupShift[i + 1], "M", 100);
                    DicLblShift.Add(i, dcLbl);

                    int txtLblWight2 = 120;
                    clsCreat.funCreatSingleLable(panelMain, txtLblWight2, "Bits Rotated:", DicGroupShift[i + 1], dcLbl[1].Location.X, 30);
                    // Shows the rotation count used for that round.
                    clsCreat.funCreatSingleLable(panelMain, 40, FixsedShiftNo[i].ToString(), DicGroupShift[i + 1], dcLbl[1].Location.X + txtLblWight2, 30);

                    int height2 = 50;
                    LblHeight = (height2 - (System.Convert.ToInt32(size / zoom)));
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicPermKeyIndex = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLblIndex(panelMain, dicPermKeyIndex, 10, DicGroupKeyPerm[i + 1], "M", LblHeight);
                    DicLblKeyPermIndex.Add(i, dicPermKeyIndex);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblKeyPermBegin = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblKeyPermBegin, 10, DicGroupKeyPerm[i + 1], "M", height2);
                    DicLblKeyPermBegin.Add(i, dcLblKeyPermBegin);
                    // The P8 rows sit 100 below the shift rows, at 150.
                    height2 = height2 + 100;
                    LblHeight = (height2 - (System.Convert.ToInt32(size / zoom)));
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicP8Index = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicP8Index, 8, intP8, DicGroupKeyPerm[i + 1], "M", LblHeight);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicP8 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicP8, 8, intP8, DicGroupKeyPerm[i + 1], "M", height2);
                    DicLblP8.Add(i, dicP8);
                    clsCreat.funClearText(dicP8);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtnKeyF = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    // Created with the extra flag; funConCopyKey calls funShow on them later.
                    clsCreat.funCreatControlsBtn(panelMain, dcBtnKeyF, 8, DicGroupKeyPerm[i + 1], "M", height2, true);
                    DicBtnKeyF.Add(i, dcBtnKeyF);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblLeft = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblLeft, 4, DicGroupLeft[i + 1], "M", 20);
                    DicLblLeft.Add(i, dcLblLeft);
                    int LblHeight2 = 20;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblRight = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblRight, 4, DicGroupRight[i + 1], "M", LblHeight2);
                    DicLblRight.Add(i, dcLblRight);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtnRight2 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    // Spare right-half buttons for the final exchange in funConSwap2.
                    clsCreat.funCreatControlsBtn(panelMain, dcBtnRight2, 4, DicGroupRight[i + 1], "M", LblHeight2, true);
                    DicBtnRight2.Add(i, dcBtnRight2);
                    LblHeight2 = 50;
                    LblHeight = (LblHeight2 - (System.Convert.ToInt32(size / zoom)));
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicRIndex = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLblIndex(panelMain, dicRIndex, 4, DicGroupExpansion[i + 1], "M", LblHeight);
                    DicLblRightIndex.Add(i, dicRIndex);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicR = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicR, 4, DicGroupExpansion[i + 1], "M", LblHeight2);
                    DicLblEXBegin.Add(i, dicR);
                    LblHeight2 = LblHeight2 + 100;
                    // Reuses height2 (150) from the key block, so the expansion table row sits at
                    // 150 minus a control height.
                    LblHeight = (height2 - (System.Convert.ToInt32(size / zoom)));
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicEP = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl2(panelMain, dicEP, 8, intEP, DicGroupExpansion[i + 1], "M", LblHeight);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicEPField = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl2(panelMain, dicEPField, 8, intEP, DicGroupExpansion[i + 1], "M", LblHeight2);
                    DicLblEx.Add(i, dicEPField);
                    // These labels stay blank to the eye: the fore colour matches the back colour
                    // and the font is 1 point, so only the boxes show.
                    foreach (System.Collections.Generic.KeyValuePair<int, System.Windows.Forms.Label> kvp in dicEPField)
                    {
                        kvp.Value.ForeColor = kvp.Value.BackColor;
                        kvp.Value.Font = new System.Drawing.Font("Tahoma", 1F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                ((byte)(0)));
                    }
                    LblHeight2 = LblHeight2 + 40;
                    LblHeight2 = 20;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> XOR1lbl1 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, XOR1lbl1, 8, DicGroupXor1[i + 1], "M", LblHeight2);
                    DicLblXOR1Beg.Add(i, XOR1lbl1);
                    LblHeight2 = LblHeight2 + 40;
                    clsCreat.funCreatPic(panelMain, DicPic, i, DicGroupXor1[i + 1], "M", LblHeight2);
                    LblHeight2 = LblHeight2 + 40;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcKey1 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcKey1, 8, DicGroupXor1[i + 1], "M", LblHeight2);
                    DicLblKeyF.Add(i, dcKey1);
                    clsCreat.funCreatHead(panelMain, dcKey1[1], "Key", 2, 15);
                    LblHeight2 = LblHeight2 + 50;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcXOR1 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcXOR1, 8, DicGroupXor1[i + 1], "M", LblHeight2, false);
                    // DicBtnXor2 holds the result buttons of the first XOR group, the set funXor
                    // passes as DicBtn3.
                    DicBtnXor2.Add(i, dcXOR1);
                    LblHeight2 = LblHeight2 + 50;
                    LblHeight2 = 20;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblXorBeg = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblXorBeg, 8, DicGroupSubstitutions[i + 1], "M", LblHeight2);
                    DicLblSub1Beg.Add(i, dcLblXorBeg);
                    LblHeight2 = LblHeight2 + 50;
                    // Sized [2,4,4] to match DesSbox's [box, row, column].
                    System.Windows.Forms.Label[,,] SBoxes = new System.Windows.Forms.Label[2, 4, 4];
                    System.Windows.Forms.Label[,] SBoxesIndexRow = new System.Windows.Forms.Label[2, 4];
                    System.Windows.Forms.Label[,] SBoxesIndexColumn = new System.Windows.Forms.Label[2, 4];
                    clsCreat.funCreatSBoxes(panelMain, DesSbox, SBoxes, SBoxesIndexRow,
                        SBoxesIndexColumn, 20, DicGroupSubstitutions[i + 1], 450, LblHeight2);
                    DicSBoxes.Add(i, SBoxes);
                    DicSBoxesIndexRow.Add(i, SBoxesIndexRow);
                    DicSBoxesIndexColumn.Add(i, SBoxesIndexColumn);
                    int ySbox = DicSBoxes[i][(DesSbox.GetLength(0) - 1), DesSbox.GetLength(1) - 1, 0].Location.Y;
                    // The offset is divided by zoom, because LblHeight2 is used as an unscaled
                    // height like the other offsets.
                    int dif3 = System.Convert.ToInt32((ySbox - DicGroupSubstitutions[i + 1].Location.Y) / zoom);
                    LblHeight2 = dif3;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtnsb = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    // Four output buttons, one per S-box output bit.
                    clsCreat.funCreatControlsBtn(panelMain, dcBtnsb, 4);
                    DicBteResultSbox.Add(i, dcBtnsb);

                    #region Sbox 1
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> dicSBoxRow =
                        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicSBoxRowExplain =
                        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    for (int sBox = 0; sBox < DesSbox.GetLength(0); sBox++)
                    {
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicSBox =
                            new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();

                        int h = System.Convert.ToInt32(DicGroupSubstitutions[i + 1].Location.X / zoom);
                        clsCreat.funCreatControlsLbl(panelMain, dicSBox, 2, h, DicSBoxes[i][sBox, 0, 0].Location.Y);
                        dicSBoxRow.Add(sBox, dicSBox);

                        System.Windows.Forms.Label lblSboxExplain = new System.Windows.Forms.Label();
                        lblSboxExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        lblSboxExplain.Location = new System.Drawing.Point(dicSBox[2].Location.X + dicSBox[2].Width + 5, dicSBox[2].Location.Y);
                        // Width of the explanation label: from the right edge of the second bit
                        // label to the first column index, less 10 (5 for the left offset and 5
                        // for the margin).
                        int ws = DicSBoxesIndexColumn[i][0, 0].Location.X - (dicSBox[2].Location.X + dicSBox[2].Width);
                        ws = ws - 10;
                        lblSboxExplain.Size = new System.Drawing.Size(ws, size);
                        lblSboxExplain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        lblSboxExplain.Font = new System.Drawing.Font("Tahoma", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                ((byte)(0)));
                        panelMain.Controls.Add(lblSboxExplain);
                        lblSboxExplain.BringToFront();
                        dicSBoxRowExplain.Add(sBox, lblSboxExplain);
                    }
                    DicLblSBoxesExplainRow.Add(i, dicSBoxRowExplain);
                    DicLblSBoxesRow.Add(i, dicSBoxRow);
                    #endregion
                    #region Sbox Col
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> dicSBoxCol =
                        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicSBoxColExplain =
                        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();

                    for (int sBox = 0; sBox < DesSbox.GetLength(0); sBox++)
                    {
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicSBox =
                            new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                        // The column bit labels sit 50 (scaled) below the row bit labels of the
                        // same box.
                        int dif1 = System.Convert.ToInt32(50 * zoom);
                        int h = System.Convert.ToInt32(DicGroupSubstitutions[i + 1].Location.X / zoom);
                        clsCreat.funCreatControlsLbl(panelMain, dicSBox, 2, h, DicSBoxes[i][sBox, 0, 0].Location.Y + dif1);
                        dicSBoxCol.Add(sBox, dicSBox);

                        System.Windows.Forms.Label lblSboxExplain = new System.Windows.Forms.Label();
                        lblSboxExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        lblSboxExplain.Location = new System.Drawing.Point(dicSBox[2].Location.X + dicSBox[2].Width + 5, dicSBox[2].Location.Y);
                        int ws = DicSBoxesIndexColumn[i][0, 0].Location.X - (dicSBox[2].Location.X + dicSBox[2].Width);
                        ws = ws - 10;
                        lblSboxExplain.Size = new System.Drawing.Size(ws, size);
                        lblSboxExplain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        lblSboxExplain.Font = new System.Drawing.Font("Tahoma", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                ((byte)(0)));
                        panelMain.Controls.Add(lblSboxExplain);
                        lblSboxExplain.BringToFront();
                        dicSBoxColExplain.Add(sBox, lblSboxExplain);
                    }
                    DicLblSBoxesExplainCol.Add(i, dicSBoxColExplain);
                    DicLblSBoxesCol.Add(i, dicSBoxCol);
                    #endregion
                    #region NewSBOx
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>> dicSBoxNew =
                        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>>();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicSBoxNewExplain =
                        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>> dicSBoxNewFalse =
                        new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>>();
                    for (int sBox = 0; sBox < DesSbox.GetLength(0); sBox++)
                    {
                        // Each box's output row sits 40 below the previous one.
                        LblHeight2 = LblHeight2 + 40;
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicSBoxNew1 =
                        new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                        clsCreat.funCreatControlsLbl(panelMain, dicSBoxNew1, 1, DicGroupSubstitutions[i + 1], LblHeight2, 0);
                        dicSBoxNew.Add(sBox, dicSBoxNew1);

                        System.Windows.Forms.Label lblSboxNewExplain = new System.Windows.Forms.Label();
                        lblSboxNewExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        lblSboxNewExplain.Location = new System.Drawing.Point(dicSBoxNew1[1].Location.X + dicSBoxNew1[1].Width + 5, dicSBoxNew1[1].Location.Y);
                        int ws = DicSBoxes[i][0, 0, 0].Location.X - (dicSBoxNew1[1].Location.X + dicSBoxNew1[1].Width);
                        ws = ws - 10;
                        lblSboxNewExplain.Size = new System.Drawing.Size(ws, size);
                        lblSboxNewExplain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        lblSboxNewExplain.Font = new System.Drawing.Font("Tahoma", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                ((byte)(0)));
                        panelMain.Controls.Add(lblSboxNewExplain);
                        lblSboxNewExplain.BringToFront();
                        dicSBoxNewExplain.Add(sBox, lblSboxNewExplain);
                        ///Res Sbox For false
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dicSboxNewHelp =
                              new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        // Two disabled helper buttons per box, placed 20 right of the explanation
                        // label.
                        clsCreat.funCreatControlsBtnDirect(panelMain, dicSboxNewHelp, 2, lblSboxNewExplain.Location.X + lblSboxNewExplain.Width + 20, lblSboxNewExplain.Location.Y);
                        dicSBoxNewFalse.Add(sBox, dicSboxNewHelp);
                        for (int helpFor = 0; helpFor < ResultBinary.GetLength(1); helpFor++)
                        {
                            // The output buttons are laid over the helper buttons and brought to
                            // front, so each bit appears beside its box.
                            DicBteResultSbox[i][resulCount].Location = dicSboxNewHelp[helpFor + 1].Location;
                            dicSboxNewHelp[helpFor + 1].Enabled = false;
                            DicBteResultSbox[i][resulCount].BringToFront();
                            resulCount++;
                        }
                    }
                    DicLblSBoxesExplainNew.Add(i, dicSBoxNewExplain);
                    DicLblSBoxesNew.Add(i, dicSBoxNew);
                    DicBteResultSboxFalse.Add(i, dicSBoxNewFalse);
                    #endregion
                    // resulCount is reset after each round's layout, so funNewBoxes starts at
                    // output button 1.
                    resulCount = 1;
                    LblHeight2 = LblHeight2 + 100;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicResultSboxLbl = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicResultSboxLbl, 4, DicGroupSubstitutions[i + 1], "M", LblHeight2);
                    DicLblResultSbox.Add(i, dicResultSboxLbl);
                    LblHeight2 = LblHeight2 + 100;
                    LblHeight2 = 50;
                    LblHeight = (LblHeight2 - (System.Convert.ToInt32(size / zoom)));
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicPermIndex = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLblIndex(panelMain, dicPermIndex, 4, DicGroupPermutation[i + 1], "M", LblHeight);
                    DicLblPerIndex.Add(i, dicPermIndex);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicPerm = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicPerm, 4, DicGroupPermutation[i + 1], "M", LblHeight2);
                    DicLblPerBeg.Add(i, dicPerm);
                    LblHeight2 = LblHeight2 + 100;
                    LblHeight = (height2 - (System.Convert.ToInt32(size / zoom)));
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicP4 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicP4, 4, intP4, DicGroupPermutation[i + 1], "M", LblHeight);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicLblP4 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dicLblP4, 4, intP4, DicGroupPermutation[i + 1], "M", LblHeight2);
                    DicLblP4.Add(i, dicLblP4);
                    clsCreat.funClearText(dicLblP4);
                    LblHeight2 = 20;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblXorBeg2 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblXorBeg2, 4, DicGroupXor2[i + 1], "M", LblHeight2);
                    DicLblXor2Beg.Add(i, dcLblXorBeg2);
                    LblHeight2 = LblHeight2 + 40;
                    clsCreat.funCreatPic(panelMain, DicPic2, i, DicGroupXor2[i + 1], "M", LblHeight2);
                    LblHeight2 = LblHeight2 + 40;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblLeftToRight = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblLeftToRight, 4, DicGroupXor2[i + 1], "M", LblHeight2);
                    DicLblLeftMoveRight.Add(i, dcLblLeftToRight);
                    LblHeight2 = LblHeight2 + 50;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcXorEnd = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcXorEnd, 4, DicGroupXor2[i + 1], "M", LblHeight2);
                    DicBtnXorEnd.Add(i, dcXorEnd);

                    LblHeight2 = 20;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblLeftNew = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    // Names cross here: the labels in the Final Right group go into
                    // DicLblRightNew, and those in the Final Left group into DicLblLeftNew.
                    clsCreat.funCreatControlsLbl(panelMain, dcLblLeftNew, 4, DicGroupFinalRight[i + 1], "M", LblHeight2);
                    DicLblRightNew.Add(i, dcLblLeftNew);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dcLblRightNew = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                    clsCreat.funCreatControlsLbl(panelMain, dcLblRightNew, 4, DicGroupFinalLeft[i + 1], "M", LblHeight2);
                    DicLblLeftNew.Add(i, dcLblRightNew);
                }
                groupPlaintText.Focus();
                ///FinalSwap Group
                int height8 = 20, lblCount = 4;
                // Left and right final labels at x 220 and 380 inside the swap box.
                clsCreat.funCreatControlsLbl(panelMain, DicLblLeftFinal, lblCount, DicGroupFinalSwap, height8, 220);
                clsCreat.funCreatControlsLbl(panelMain, DicLblRightFinal, lblCount, DicGroupFinalSwap, height8, 380);
                height8 = height8 + 100;
                //to set Pirmutation Label
                height8 = 80;
                LblHeight = (height8 - (System.Convert.ToInt32(size / zoom)));
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicIP_1 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                clsCreat.funCreatControlsLblIndex(panelMain, dicIP_1, 8, DicGroupFinalPer, "M", LblHeight);
                // Input row for the inverse IP. The result labels 100 below are cleared and fill
                // in during the final permute.
                clsCreat.funCreatControlsLbl(panelMain, DicLblPrepareIP_1, 8, DicGroupFinalPer, "M", height8);
                height8 = height8 + 100;
                LblHeight = (height8 - (System.Convert.ToInt32(size / zoom)));
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label> dicIP_1_2 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Label>();
                clsCreat.funCreatControlsLbl(panelMain, dicIP_1_2, 8, intIP_1, DicGroupFinalPer, "M", LblHeight);
                clsCreat.funCreatControlsLbl(panelMain, DicLblIP_1, 8, intIP_1, DicGroupFinalPer, "M", height8);
                clsCreat.funClearText(DicLblIP_1);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
        private void frmDesNormalNewPanel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stops ticks once the form starts closing, so no step runs against controls being
            // disposed.
            timer.Stop();
        }
        private void funSetZoom()
        {
            /*---Variable---*/
            double normalWidth = 1360;
            double actWidth = 0;
            /*---Method---*/
            System.Windows.Forms.Screen screenRes = System.Windows.Forms.Screen.PrimaryScreen;
            actWidth = screenRes.Bounds.Width;//Get current width resolution
            // Example: a 1920-pixel-wide primary screen gives 1920 / 1360 ≈ 1.41. A width below
            // 1360 shrinks everything.
            zoom = actWidth / normalWidth;//Calculate for zoom
        }
        /// <summary>
        /// Sets TabStop on every child, recursing only into panels and group boxes that have
        /// children.
        /// </summary>
        private void funCheck(System.Windows.Forms.Control controlCollection)
        {
            foreach (System.Windows.Forms.Control obj in controlCollection.Controls)
            {
                obj.TabStop = true;
                if ((obj is System.Windows.Forms.Panel || obj is System.Windows.Forms.GroupBox) && obj.Controls.Count > 0)
                {
                    funCheck(obj);
                }
            }
        }
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            try
            {
                // In test mode Start only starts the timer. Otherwise it toggles between running
                // and paused, and the button text shows the next action.
                if (clssFixed.isTest)
                {
                    timer.Start();
                }
                else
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
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Drives the whole walkthrough as a state machine keyed by the StepsCount string, one step
        /// per tick. Animation helpers follow a shared protocol on isFinished: 0 makes the branch
        /// build a new helper and start it; 2 is treated as done, so the branch does the value
        /// work, moves StepsCount on and resets the flag to 0 for the next step that uses the same
        /// field. While the flag holds 1 the branch does nothing.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // First step: loads the key text into the key buttons and intKey. The timer is
                // stopped while the buttons are filled. If parsing throws, the timer stays stopped
                // and StepsCount stays "0", so the next Start retries the same step.
                if (StepsCount == "0")
                {
                    groupKey.Focus();
                    timer.Stop();
                    funGetKey(textKey, DicBtnKey, DicBtnP10, intKey);
                    StepsCount = "1";
                    timer.Start();
                }
                else if (StepsCount == "1")
                {
                    // The field is set to 1 on the old instance before it is replaced, so only the
                    // new helper's own progress can bring isFinished back to 2.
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
                        // funGenerateP10 runs only after the P10 animation reports done, so VarP10
                        // is set from intKey exactly once per run.
                        clsPermBlink.isFinished = 1;
                        funGenerateP10();
                        StepsCount = "2";
                        clsPermBlink.isFinished = 0;
                    }
                }
                else if (StepsCount == "2")//Copy from P10
                {
                    // Copies the P10 result into fresh buttons placed on the P10 labels, with
                    // VarP10 as their values. These become round 0's shift buttons, keyed by
                    // shiftRound.
                    timer.Stop();
                    clsFixd.funDisable(DicBtnP10);//p10 Enable = false
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                        = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 10);

                    clsFixd.funCopy(dcBtn, DicLblP10, true);
                    clsFixd.funCopy(dcBtn, VarP10, true);
                    DicBtnShift.Add(shiftRound, dcBtn);
                    StepsCount = "03";
                    timer.Start();
                }
                else if (StepsCount == "03")
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnShift[shiftRound];
                        clsMoveLbl.DicLbl = DicLblShift[shiftRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        strShift = "Shift";
                        StepsCount = "Mov00";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "Mov00")
                {
                    // funMove is given StepsCount by reference together with "04" as the step to
                    // go to next.
                    clsFun.funMove(panelMain, DicGroupShift[shiftRound + 1], ref StepsCount, "04", 20);
                }
                else if (StepsCount == "04")
                {
                    if (clsShfit.isFinished == 0)
                    {
                        clsShfit.isFinished = 1;
                        clsShfit = new clssShift();
                        clsShfit.DicBtnShift = DicBtnShift[shiftRound];
                        clsShfit.DicLblShift = DicLblShift[shiftRound];
                        // lr picks the half: 0 animates buttons 1..Count/2 and 1 animates
                        // Count/2+1..Count. With 10 buttons that is 1..5, then 6..10. Both halves
                        // use the same rotation count, FixsedShiftNo[shiftRound].
                        if (lr == 0)
                            clsShfit.funStart(1, DicBtnShift[shiftRound].Count / 2, FixsedShiftNo[shiftRound]);
                        else
                            clsShfit.funStart(((DicBtnShift[shiftRound].Count / 2) + 1), DicBtnShift[shiftRound].Count, FixsedShiftNo[shiftRound]);

                    }
                    else if (clsShfit.isFinished == 2)
                    {
                        clsShfit.isFinished = 1;
                        // The values are rotated only after both halves have been animated (lr
                        // reaches 2), so funShiftKey runs once per round. lr is then reset for the
                        // next round.
                        lr += 1;
                        if (lr == 2)
                        {
                            funShiftKey(FixsedShiftNo[shiftRound], shiftRound);
                            lr = 0;
                            strShift = "CopyP8";
                            StepsCount = "05";
                        }
                        clsShfit.isFinished = 0;
                    }
                }
                else if (StepsCount == "05")
                {
                    // Takes this round's shifted key from VarSubKeys and copies it into new
                    // buttons on the shift labels. These buttons move into the P8 group, and the
                    // shift buttons are disabled so they keep showing the rotated bits.
                    timer.Stop();
                    int[] shift = new int[10];
                    for (int i = 0; i < shift.Length; i++)
                    {
                        shift[i] = VarSubKeys[shiftRound, i];
                    }
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 10);
                    clsFixd.funCopy(dcBtn, DicLblShift[shiftRound], true);
                    clsFixd.funCopy(dcBtn, shift, true);
                    DicBtnP8.Add(shiftRound, dcBtn);
                    clsFixd.funDisable(DicBtnShift[shiftRound]);
                    strShift = "GoDown2";
                    StepsCount = "06";
                    timer.Start();
                }
                else if (StepsCount == "06")
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        DicGroupShift[shiftRound + 1].Focus();
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnP8[shiftRound];
                        clsMoveLbl.DicLbl = DicLblKeyPermBegin[shiftRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        strShift = "Sub";
                        StepsCount = "07";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "07")
                {
                    // Leaves a disabled copy at the position of the P8 start buttons and brings
                    // the originals to front, so the start row still shows its bits while the
                    // originals are permuted away.
                    timer.Stop();

                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 10);
                    clsFixd.funCopy(dcBtn, DicBtnP8[shiftRound], false);
                    clsFixd.funCopyText(dcBtn, DicBtnP8[shiftRound]);
                    clsFixd.funToFront(DicBtnP8[shiftRound]);
                    clsFixd.funDisable(dcBtn);
                    StepsCount = "08";
                    timer.Start();
                }
                else if (StepsCount == "08")
                {
                    if (clsPermBlink.isFinished == 0)
                    {
                        clsPermBlink.isFinished = 1;
                        clsPermBlink = new clssPermuteBlink();
                        clsPermBlink.DicBtn = DicBtnP8[shiftRound];
                        clsPermBlink.DicLbl = DicLblP8[shiftRound];
                        clsPermBlink.DicLblBlink = DicLblKeyPermIndex[shiftRound];
                        clsPermBlink.funStart();
                    }
                    else if (clsPermBlink.isFinished == 2)
                    {
                        clsPermBlink.isFinished = 1;
                        // funP8 fills VarSubKeys2 for this round only after its animation
                        // finishes. The plaintext path starts only once the last key round
                        // (shiftRound + 1 == Round) is done, so every subkey exists before any XOR
                        // reads it.
                        funP8(shiftRound);
                        if ((shiftRound + 1) == Round)
                        {
                            StepsCount = "Mov001";
                        }
                        else
                        {
                            strShift = "Copy";
                            StepsCount = "09";
                        }
                        clsPermBlink.isFinished = 0;
                    }
                }
                else if (StepsCount == "09")
                {
                    // Seeds the next key round with this round's shifted key. Rotation is
                    // cumulative, so round r+1 starts from round r's bits and not from P10.
                    // shiftRound is incremented before the Add, so the new buttons are stored
                    // under the next round's key.
                    timer.Stop();
                    int[] shift = new int[10];
                    for (int i = 0; i < shift.Length; i++)
                    {
                        shift[i] = VarSubKeys[shiftRound, i];
                    }
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                      = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 10);
                    clsFixd.funCopy(dcBtn, DicLblShift[shiftRound], true);
                    clsFixd.funCopy(dcBtn, shift, true);
                    shiftRound += 1;
                    DicBtnShift.Add(shiftRound, dcBtn);
                    strShift = "GoDown";
                    StepsCount = "03";
                    timer.Start();
                }
                else if (StepsCount == "3")
                {
                    if (strShift == "GoDown")
                    {
                        if (clsMoveLbl.isFinished == 0)
                        {
                            clsMoveLbl.isFinished = 1;
                            DicGroupShift[shiftRound + 1].Focus();
                            clsMoveLbl = new clssMoveToLabel();
                            clsMoveLbl.DicBtn = DicBtnShift[shiftRound];
                            clsMoveLbl.DicLbl = DicLblShift[shiftRound];
                            clsMoveLbl.funStart();

                        }
                        else if (clsMoveLbl.isFinished == 2)
                        {
                            clsMoveLbl.isFinished = 1;
                            strShift = "Shift";
                            clsMoveLbl.isFinished = 0;

                        }
                    }
                    if (strShift == "Shift")
                    {
                        if (clsShfit.isFinished == 0)
                        {
                            clsShfit.isFinished = 1;
                            clsShfit = new clssShift();
                            clsShfit.DicBtnShift = DicBtnShift[shiftRound];
                            clsShfit.DicLblShift = DicLblShift[shiftRound];
                            if (lr == 0)
                                clsShfit.funStart(1, DicBtnShift[shiftRound].Count / 2, FixsedShiftNo[shiftRound]);
                            else
                                clsShfit.funStart(((DicBtnShift[shiftRound].Count / 2) + 1), DicBtnShift[shiftRound].Count, FixsedShiftNo[shiftRound]);

                        }
                        else if (clsShfit.isFinished == 2)
                        {
                            clsShfit.isFinished = 1;
                            lr += 1;
                            if (lr == 2)
                            {
                                funShiftKey(FixsedShiftNo[shiftRound], shiftRound);
                                lr = 0;
                                strShift = "CopyP8";
                            }
                            clsShfit.isFinished = 0;
                        }
                    }
                    if (strShift == "CopyP8")
                    {
                        timer.Stop();
                        clsFixd.funDisable(DicBtnShift[shiftRound]);

                        int[] shift = new int[10];
                        for (int i = 0; i < shift.Length; i++)
                        {
                            shift[i] = VarSubKeys[shiftRound, i];
                        }
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                     = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        clsCreat.funCreatControlsBtn(panelMain, dcBtn, 10);
                        clsFixd.funCopy(dcBtn, DicLblShift[shiftRound], true);
                        clsFixd.funCopy(dcBtn, shift, true);
                        DicBtnP8.Add(shiftRound, dcBtn);
                        strShift = "GoDown2";
                        timer.Start();
                    }
                    if (strShift == "GoDown2")
                    {
                        if (clsMoveLbl.isFinished == 0)
                        {
                            clsMoveLbl.isFinished = 1;
                            DicGroupShift[shiftRound + 1].Focus();
                            clsMoveLbl = new clssMoveToLabel();
                            clsMoveLbl.DicBtn = DicBtnP8[shiftRound];
                            clsMoveLbl.DicLbl = DicLblKeyPermBegin[shiftRound];
                            clsMoveLbl.funStart();

                        }
                        else if (clsMoveLbl.isFinished == 2)
                        {
                            for (int i = 1; i <= DicLblKeyPermBegin[shiftRound].Count; i++)
                            {
                                DicLblKeyPermBegin[shiftRound][i].Text = DicBtnP8[shiftRound][i].Text;
                            }
                            clsMoveLbl.isFinished = 1;
                            strShift = "Sub";
                            clsMoveLbl.isFinished = 0;

                        }
                    }
                    if (strShift == "Sub")
                    {
                        if (clsPermBlink.isFinished == 0)
                        {
                            clsPermBlink.isFinished = 1;
                            clsPermBlink = new clssPermuteBlink();
                            clsPermBlink.DicBtn = DicBtnP8[shiftRound];
                            clsPermBlink.DicLbl = DicLblP8[shiftRound];
                            clsPermBlink.DicLblBlink = DicLblKeyPermIndex[shiftRound];
                            clsPermBlink.funStart();

                        }
                        else if (clsPermBlink.isFinished == 2)
                        {
                            clsPermBlink.isFinished = 1;
                            funP8(shiftRound);
                            if ((shiftRound + 1) == Round)
                            {
                                StepsCount = "6";
                            }
                            else
                            {
                                strShift = "Copy";
                                timer.Stop();
                            }
                            clsPermBlink.isFinished = 0;
                        }
                    }
                    if (strShift == "Copy")
                    {
                        timer.Stop();
                        int[] shift = new int[10];
                        for (int i = 0; i < shift.Length; i++)
                        {
                            shift[i] = VarSubKeys[shiftRound, i];
                        }
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                          = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        clsCreat.funCreatControlsBtn(panelMain, dcBtn, 10);
                        clsFixd.funCopy(dcBtn, DicLblShift[shiftRound], true);
                        clsFixd.funCopy(dcBtn, shift, true);
                        shiftRound += 1;
                        DicBtnShift.Add(shiftRound, dcBtn);
                        strShift = "GoDown";
                        timer.Start();
                    }
                }
                //To plantext Position

                else if (StepsCount == "Mov001")
                {
                    // After the key schedule, scrolls to the plaintext group and then goes to step
                    // "6".
                    clsFun.funMove(panelMain, groupPlaintText, ref StepsCount, "6", 20);
                }
                else if (StepsCount == "6")
                {
                    // Loads the plaintext the same way as the key: into DicBtnText, into DicBtnIP
                    // and into intPlantText.
                    timer.Stop();
                    groupPlaintText.Focus();
                    funGetKey(textPlantText, DicBtnText, DicBtnIP, intPlantText);
                    StepsCount = "7";
                    timer.Start();
                }
                else if (StepsCount == "777")
                {
                    StepsCount = "7";
                }
                else if (StepsCount == "7")
                {
                    if (clsPermBlink.isFinished == 0)
                    {
                        clsPermBlink.isFinished = 1;
                        clsPermBlink = new clssPermuteBlink();
                        clsPermBlink.DicBtn = DicBtnIP;
                        clsPermBlink.DicLbl = DicLblIP;
                        clsPermBlink.DicLblBlink = DicLblTextIndex;
                        clsPermBlink.funStart();
                    }
                    else if (clsPermBlink.isFinished == 2)
                    {
                        clsPermBlink.isFinished = 1;
                        // funIP sets VarL and VarR, which every later round reads. It runs only
                        // after the IP animation is done.
                        funIP();
                        StepsCount = "8";
                        clsPermBlink.isFinished = 0;
                    }
                }
                else if (StepsCount == "8")
                {
                    // Splits the eight IP result buttons into two sets, buttons 1..4 for the left
                    // and 5..8 for the right. Both are stored under ExRound 0.
                    timer.Stop();
                    clsFixd.funDisable(DicBtnIP);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                    = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);
                    clsFixd.funCopy(dcBtn, DicLblIP, true);
                    clsFixd.funCopy(dcBtn, intIP_P, true);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> tem = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    for (int i = 1; i <= dcBtn.Count / 2; i++)
                    {
                        tem.Add(i, dcBtn[i]);
                    }
                    DicBtnLeft.Add(ExRound, tem);
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> tem2 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    int q = 1;
                    // The right half is re-keyed from 1 (q runs 1..4), because the label
                    // dictionaries it moves onto are keyed from 1.
                    for (int i = (dcBtn.Count / 2) + 1; i <= dcBtn.Count; i++)
                    {
                        tem2.Add(q, dcBtn[i]);
                        q++;
                    }
                    DicBtnRight.Add(ExRound, tem2);
                    StepsCount = "9";
                    timer.Start();
                }
                else if (StepsCount == "9")
                {
                    // Moves the right half first, then the left half in step "10".
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnRight[ExRound];
                        clsMoveLbl.DicLbl = DicLblRight[ExRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "10";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "10")
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnLeft[ExRound];
                        clsMoveLbl.DicLbl = DicLblLeft[ExRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "EX01";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "EX01")//Copy Right Part to Expend box
                {
                    // Round loop entry; step "29" also comes back here. Copies the round's right
                    // half into new buttons for the expansion group and disables the originals, so
                    // the Right group keeps showing them.
                    timer.Stop();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                    = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);


                    clsFixd.funCopy(dcBtn, DicBtnRight[ExRound], true);
                    clsFixd.funCopyText(dcBtn, DicBtnRight[ExRound]);

                    DicBtnExBegin.Add(ExRound, dcBtn);
                    clsFixd.funDisable(DicBtnRight[ExRound]);
                    StepsCount = "EX02";
                    timer.Start();
                }
                else if (StepsCount == "EX02")//Copy  earlier copyed to expend box
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        DicGroupExpansion[ExRound + 1].Focus();
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnExBegin[ExRound];
                        clsMoveLbl.DicLbl = DicLblEXBegin[ExRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "11";
                        clsMoveLbl.isFinished = 0;



                    }
                }
                else if (StepsCount == "11")
                {
                    // funConCopyEx creates the eight hidden expansion buttons that the expand
                    // animation fills.
                    funConCopyEx();
                }
                else if (StepsCount == "12")
                {
                    funConExpand();
                }
                else if (StepsCount == "XOR01")//Copy Right Part to Xor1 box
                {
                    // Carries the expanded bits into the first XOR group. The expansion buttons
                    // are disabled and stay in place.
                    timer.Stop();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                   = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);
                    clsFixd.funCopy(dcBtn, DicBtnEx[ExRound], true);
                    clsFixd.funCopyText(dcBtn, DicBtnEx[ExRound]);
                    DicBtnXOR1Beg.Add(ExRound, dcBtn);
                    clsFixd.funDisable(DicBtnEx[ExRound]);
                    StepsCount = "XOR02";
                    timer.Start();
                }
                else if (StepsCount == "XOR02")//Copy  earlier copyed to Xor1 box
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        DicGroupXor1[ExRound + 1].Focus();
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnXOR1Beg[ExRound];
                        clsMoveLbl.DicLbl = DicLblXOR1Beg[ExRound];

                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "13";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "13")
                {
                    funConCopyKey();

                }
                else if (StepsCount == "14")
                {
                    funMoveKey();

                }
                else if (StepsCount == "15")
                {
                    funXor();

                }
                else if (StepsCount == "Mov01")
                {
                    // Scrolls to this round's S-box group. Groups are keyed from 1, so round
                    // ExRound uses key ExRound + 1.
                    clsFun.funMove(panelMain, DicGroupSubstitutions[ExRound + 1], ref StepsCount, "Sub01", 100);
                }
                else if (StepsCount == "Sub01")
                {
                    timer.Stop();
                    ary.Add("============================================");
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    // Copies the eight XOR result buttons as the input row of the S-box group.
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);
                    clsFixd.funCopy(dcBtn, DicBtnXor2[ExRound], true);
                    clsFixd.funCopyText(dcBtn, DicBtnXor2[ExRound]);
                    DicBtnSub1Beg.Add(ExRound, dcBtn);
                    clsFixd.funDisable(DicBtnXor2[ExRound]);
                    StepsCount = "Sub02";
                    timer.Start();
                }
                else if (StepsCount == "Sub02")//Copy  Right part of Xor2 box
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnSub1Beg[ExRound];
                        clsMoveLbl.DicLbl = DicLblSub1Beg[ExRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "Sub03";
                        clsMoveLbl.isFinished = 0;



                    }
                }
                else if (StepsCount == "Sub03")//Copy earlier section
                {
                    // Leaves a disabled copy of the S-box input row in place and brings the
                    // originals to front, since funMoveSBoxes moves the originals two at a time.
                    timer.Stop();
                    DicGroupSubstitutions[ExRound + 1].Focus();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                  = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);
                    clsFixd.funCopy(dcBtn, DicBtnSub1Beg[ExRound], true);
                    clsFixd.funCopyText(dcBtn, DicBtnSub1Beg[ExRound]);
                    clsFixd.funToFront(DicBtnSub1Beg[ExRound]);
                    clsFixd.funDisable(dcBtn);
                    StepsCount = "16";
                    timer.Start();
                }
                else if (StepsCount == "16")
                {
                    funMoveSBoxes();

                }
                else if (StepsCount == "17")
                {
                    funNewBoxes();

                }
                else if (StepsCount == "18")
                {
                    funMoveSboxsResult();
                }
                else if (StepsCount == "19")
                {
                    funCopyToP4();
                }
                else if (StepsCount == "Mov02")
                {
                    clsFun.funMove(panelMain, DicGroupPermutation[ExRound + 1], ref StepsCount, "P401", 100);
                }
                else if (StepsCount == "P401")//Move Sbox copied
                {
                    // Moves the four S-box output buttons into the P4 group's start labels.
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBteResultSbox[ExRound];
                        clsMoveLbl.DicLbl = DicLblPerBeg[ExRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "P402";
                        clsMoveLbl.isFinished = 0;



                    }
                }
                else if (StepsCount == "P402")//Copy the value from moved sbox to begining perm box
                {
                    // The P4 animation runs on a copy, so the S-box output buttons are disabled
                    // and left where they are.
                    timer.Stop();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);

                    clsFixd.funCopy(dcBtn, DicBteResultSbox[ExRound], true);
                    clsFixd.funCopyText(dcBtn, DicBteResultSbox[ExRound]);
                    DicBtnPerBeg.Add(ExRound, dcBtn);
                    clsFixd.funDisable(DicBteResultSbox[ExRound]);
                    StepsCount = "20";
                    timer.Start();
                }
                else if (StepsCount == "20")
                {
                    funConP4();

                }
                else if (StepsCount == "Xor201")
                {
                    // Builds the P4 output buttons from the P4 labels, with their values from
                    // VarPF. funP4 must already have run in step "20".
                    timer.Stop();
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                         = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
                    clsFixd.funCopy(dcBtn, DicLblP4[ExRound], false);
                    clsFixd.funCopy(dcBtn, VarPF, false);
                    DicBtnXor2Beg.Add(ExRound, dcBtn);
                    clsFixd.funDisable(DicBtnPerBeg[ExRound]);
                    StepsCount = "Xor202";
                    timer.Start();
                }
                else if (StepsCount == "Xor202")//Copy  Left part of Xor2 box
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = DicBtnXor2Beg[ExRound];
                        clsMoveLbl.DicLbl = DicLblXor2Beg[ExRound];
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "21";
                        clsMoveLbl.isFinished = 0;



                    }
                }
                else if (StepsCount == "21")
                {
                    funConCopyLeftXor();

                }
                else if (StepsCount == "Mov03")
                {
                    // The round's left half is brought into view before it is moved next to the P4
                    // output for the second XOR.
                    clsFun.funMove(panelMain, DicGroupLeft[ExRound + 1], ref StepsCount, "22", 20);
                }
                else if (StepsCount == "22")//Move Left Part To right group
                {
                    funMoveLeftToRight();
                }
                else if (StepsCount == "Mov04")
                {
                    clsFun.funMove(panelMain, DicGroupXor2[ExRound + 1], ref StepsCount, "23", 20);
                }
                else if (StepsCount == "23")
                {
                    // funXorEndNew calls funSwap, so VarL, VarR, VarNewL and VarNewR change at
                    // this step. Any step that needs the round's old left must come before it.
                    funXorEndNew();
                }
                else if (StepsCount == "24")
                {
                    funSwap1();
                }
                else if (StepsCount == "Mov05")
                {
                    clsFun.funMove(panelMain, DicGroupRight[ExRound + 1], ref StepsCount, "25", 20);
                }
                else if (StepsCount == "25")
                {
                    funConSwap2();
                }
                else if (StepsCount == "26")
                {
                    timer.Stop();
                    // The last round goes to the final swap. Any other round increments ExRound
                    // and starts the next round from the halves the previous round produced.
                    if (ExRound == (Round - 1))
                    {
                        StepsCount = "Mov07";
                    }
                    else
                    {
                        ExRound += 1;
                        StepsCount = "Mov06";
                    }
                    timer.Start();
                }
                else if (StepsCount == "Mov06")
                {
                    // ExRound has already been incremented, and the groups are keyed from 1, so
                    // DicGroupFinalRight[ExRound] is the group of the round just finished.
                    clsFun.funMove(panelMain, DicGroupFinalRight[ExRound], ref StepsCount, "27", 20);
                }
                else if (StepsCount == "27")
                {
                    funNewRoundRight();
                }
                else if (StepsCount == "28")
                {
                    funNewRounLeft();
                }
                else if (StepsCount == "29")
                {
                    // Back to "EX01" for the next round, with DicBtnRight and DicBtnLeft already
                    // holding this round's halves.
                    StepsCount = "EX01";
                }
                ///Final Swap
                else if (StepsCount == "Mov07")
                {
                    clsFun.funMove(panelMain, DicGroupFinalSwap, ref StepsCount, "43", 20);
                }
                else if (StepsCount == "43")//Move Right Part
                {
                    // Carries the last round's new right half (VarNewR) into the left final-swap
                    // labels. Step "44" carries VarNewL into the right labels, so the swap appears
                    // as the crossing of the halves.
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                             = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
                        clsFixd.funCopy(dcBtn, DicLblRightNew[ExRound], true);
                        clsFixd.funCopy(dcBtn, VarNewR, true);
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = dcBtn;
                        clsMoveLbl.DicLbl = DicLblLeftFinal;
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "44";
                        clsMoveLbl.isFinished = 0;



                    }
                }
                else if (StepsCount == "44")//Move left Part
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                  = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
                        clsFixd.funCopy(dcBtn, DicLblLeftNew[ExRound], true);
                        clsFixd.funCopy(dcBtn, VarNewL, true);
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = dcBtn;
                        clsMoveLbl.DicLbl = DicLblRightFinal;
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "45";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "45")//FInal swap in label
                {
                    if (clsMoveLbl.isFinished == 0)
                    {
                        clsMoveLbl.isFinished = 1;

                        // funFinalSwap runs only here, after steps "43" and "44" have used VarNewR
                        // and VarNewL, which it overwrites.
                        funFinalSwap();
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                         = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);
                        clsFixd.funCopy(dcBtn, VarFinal, true);
                        // Places buttons 1..4 of the packed result on the left final labels and
                        // buttons 5..8 on the right ones. They start from the swap box before
                        // moving to the inverse-IP input row.
                        for (int i = 1; i <= dcBtn.Count / 2; i++)
                        {
                            dcBtn[i].Location = DicLblLeftFinal[i].Location;
                            dcBtn[i].BringToFront();
                        }
                        int w = 1;
                        for (int i = (dcBtn.Count / 2) + 1; i <= dcBtn.Count; i++)
                        {
                            dcBtn[i].Location = DicLblRightFinal[w].Location;
                            dcBtn[i].BringToFront();
                            w++;
                        }
                        clsMoveLbl = new clssMoveToLabel();
                        clsMoveLbl.DicBtn = dcBtn;
                        clsMoveLbl.DicLbl = DicLblPrepareIP_1;
                        clsMoveLbl.funStart();
                    }
                    else if (clsMoveLbl.isFinished == 2)
                    {
                        clsMoveLbl.isFinished = 1;
                        StepsCount = "46";
                        clsMoveLbl.isFinished = 0;
                    }
                }
                else if (StepsCount == "46")//Final Permute
                {
                    // The final permutation uses clssPermute instead of the blink helper, but
                    // follows the same isFinished protocol.
                    if (clsPer.isFinished == 0)
                    {
                        clsPer.isFinished = 1;
                        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                         = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                        clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);
                        clsFixd.funCopy(dcBtn, DicLblPrepareIP_1, true);
                        clsFixd.funCopy(dcBtn, VarFinal, true);
                        clsPer = new clssPermute();
                        clsPer.DicBtn = dcBtn;
                        clsPer.DicLbl = DicLblIP_1;
                        clsPer.funStart();
                    }
                    else if (clsPer.isFinished == 2)
                    {
                        clsPer.isFinished = 1;
                        // Sets StepsCount to "end". No branch matches it, so the next tick falls
                        // through to the final else and stops the timer.
                        funIP_1();
                        StepsCount = "end";
                        clsPer.isFinished = 0;
                    }
                }
                else
                {
                    // Any StepsCount not handled above ends the run: the timer stops and Start is
                    // disabled, so a run cannot be restarted in the same form.
                    timer.Stop();
                    btnStart.Text = "Done";
                    btnStart.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                // A failure inside a tick is shown in a message box. Steps that stopped the timer
                // before failing stay stopped.
                System.Windows.Forms.MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }

        }
        /// <summary>
        /// Creates eight hidden buttons as this round's expansion output, stored under ExRound.
        /// </summary>
        private void funConCopyEx()
        {
            timer.Stop();
            System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                    = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
            clsCreat.funCreatControlsBtn(panelMain, dcBtn, 8);

            foreach (System.Collections.Generic.KeyValuePair<int, System.Windows.Forms.Button> kvp in dcBtn)
            {
                kvp.Value.Hide();
            }
            DicBtnEx.Add(ExRound, dcBtn);
            StepsCount = "12";
            timer.Start();
        }
        /// <summary>
        /// The expand animation reads the four buttons copied from the right half (DicBtn2) and
        /// fills the hidden output set (DicBtn). funExpand sets VarEP_R only after it is done.
        /// </summary>
        private void funConExpand()
        {
            if (clsExpBlnk.isFinished == 0)
            {
                clsExpBlnk.isFinished = 1;
                clsExpBlnk = new clssExpandBlink();
                clsExpBlnk.DicBtn = DicBtnEx[ExRound];
                clsExpBlnk.DicBtn2 = DicBtnExBegin[ExRound];
                clsExpBlnk.DicLbl = DicLblEx[ExRound];
                clsExpBlnk.DicLblBlink = DicLblRightIndex[ExRound];
                clsExpBlnk.funStart();
            }
            else if (clsExpBlnk.isFinished == 2)
            {
                clsExpBlnk.isFinished = 1;
                funExpand();
                StepsCount = "XOR01";
                clsExpBlnk.isFinished = 0;
            }
        }
        /// <summary>
        /// Fills this round's subkey buttons from row ExRound of VarSubKeys2. funShow is called
        /// first because they were created hidden-ready in the load step.
        /// </summary>
        private void funConCopyKey()
        {
            timer.Stop();
            if (!ifJump)
                clsFixd.funDisable(DicBtnP8[ExRound]);//p8 Enable = false
            // These buttons were created in the load step with the extra flag; here they are shown
            // before being filled.
            clsFixd.funShow(DicBtnKeyF[ExRound]);
            int[] var = new int[8];
            for (int i = 0; i < var.Length; i++)
            {
                var[i] = VarSubKeys2[ExRound, i];
            }
            clsFixd.funCopy(DicBtnKeyF[ExRound], var, true);
            StepsCount = "14";
            timer.Start();
        }
        private void funMoveKey()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBtnKeyF[ExRound];
                clsMoveLbl.DicLbl = DicLblKeyF[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "15";
                clsMoveLbl.isFinished = 0;



            }
        }
        /// <summary>
        /// XOR of the expanded right half (DicBtn) and the subkey (DicBtn2) into the result set
        /// (DicBtn3), shown next to this round's picture box.
        /// </summary>
        private void funXor()
        {
            if (clsXorBlnk.isFinished == 0)
            {
                clsXorBlnk.isFinished = 1;
                clsXorBlnk = new clssXorBlink();
                clsXorBlnk.DicBtn = DicBtnXOR1Beg[ExRound];
                clsXorBlnk.DicBtn2 = DicBtnKeyF[ExRound];
                clsXorBlnk.DicBtn3 = DicBtnXor2[ExRound];
                clsXorBlnk.pic = DicPic[ExRound];
                clsXorBlnk.funStart();
            }
            else if (clsXorBlnk.isFinished == 2)
            {
                clsXorBlnk.isFinished = 1;
                int k = 1;
                while (k <= DicBtnXor2[ExRound].Count)
                {
                    k++;
                }
                // funXOR must run before funSBoxes, which reads NorResult. Both finish before
                // StepsCount leaves this step, so the S-box steps can read RowDec, ColumnDec and
                // ResultBinary.
                funXOR(ExRound);
                funSBoxes();
                StepsCount = "Mov01";
                clsXorBlnk.isFinished = 0;
            }
        }
        /// <summary>
        /// Walks each S-box in turn through Row, BlinkRow, Col, BlinkCol and BlinkResult. The
        /// checks are separate ifs, not else-ifs, so a sub-state set in one block is acted on later
        /// in the same tick.
        /// </summary>
        private void funMoveSBoxes()
        {
            if (str == "Row")
            {
                if (clsMoveSbx.isFinished == 0)
                {
                    clsMoveSbx.isFinished = 1;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> moveRow = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    // The row bits are the first and fourth of the current four: buttons 1 and 4
                    // for box 0, then 5 and 8 once incrs is 4. This matches the h[0] and h[3] rule
                    // in funSBoxes.
                    moveRow.Add(1, DicBtnSub1Beg[ExRound][1 + incrs]);
                    moveRow.Add(2, DicBtnSub1Beg[ExRound][4 + incrs]);
                    clsMoveSbx = new clssMoveSBox();
                    clsMoveSbx.DicBtn = moveRow;
                    clsMoveSbx.DicLbl = DicLblSBoxesRow[ExRound][curSbox];
                    clsMoveSbx.funStart();
                }
                else if (clsMoveSbx.isFinished == 2)
                {
                    clsMoveSbx.isFinished = 1;
                    str = "BlinkRow";
                    clsMoveSbx.isFinished = 0;

                }
            }
            if (str == "BlinkRow")
            {
                if (clsBlnkMlt.isFinished == 0)
                {
                    clsBlnkMlt.isFinished = 1;
                    DicLblSBoxesExplainRow[ExRound][curSbox].Text = RowExplain[curSbox];
                    System.Windows.Forms.Label[] moveRowBlink = new System.Windows.Forms.Label[4];
                    for (int i = 0; i < 4; i++)
                    {
                        // Blinks the four cells of the chosen row. RowDec comes from funSBoxes for
                        // the same box.
                        moveRowBlink[i] = DicSBoxes[ExRound][curSbox, RowDec[curSbox], i];
                    }
                    clsBlnkMlt = new clssBlinkMultiControl();
                    clsBlnkMlt.Lbl = moveRowBlink;
                    clsBlnkMlt.CountBlink = 3;
                    clsBlnkMlt.funStart();
                }
                else if (clsBlnkMlt.isFinished == 2)
                {
                    clsBlnkMlt.isFinished = 1;
                    str = "Col";
                    clsBlnkMlt.isFinished = 0;
                }
            }
            if (str == "Col")
            {
                if (clsMoveSbx.isFinished == 0)
                {
                    clsMoveSbx.isFinished = 1;
                    System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> moveCol = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                    // The column bits are the middle two of the group, h[1] and h[2] in funSBoxes.
                    moveCol.Add(1, DicBtnSub1Beg[ExRound][2 + incrs]);
                    moveCol.Add(2, DicBtnSub1Beg[ExRound][3 + incrs]);
                    clsMoveSbx = new clssMoveSBox();
                    clsMoveSbx.DicBtn = moveCol;
                    clsMoveSbx.DicLbl = DicLblSBoxesCol[ExRound][curSbox];
                    clsMoveSbx.funStart();
                }
                else if (clsMoveSbx.isFinished == 2)
                {
                    clsMoveSbx.isFinished = 1;
                    // incrs moves on only after both row and column are placed, so the next box
                    // reads buttons 5..8.
                    incrs += 4;
                    str = "BlinkCol";
                    clsMoveSbx.isFinished = 0;

                }
            }
            if (str == "BlinkCol")
            {
                if (clsBlnkMlt.isFinished == 0)
                {
                    clsBlnkMlt.isFinished = 1;
                    DicLblSBoxesExplainCol[ExRound][curSbox].Text = ColumnExplain[curSbox];
                    System.Windows.Forms.Label[] moveColBlink = new System.Windows.Forms.Label[4];
                    for (int i = 0; i < 4; i++)
                    {
                        // Blinks the four cells of the chosen column in this box.
                        moveColBlink[i] = DicSBoxes[ExRound][curSbox, i, ColumnDec[curSbox]];
                    }
                    clsBlnkMlt = new clssBlinkMultiControl();
                    clsBlnkMlt.Lbl = moveColBlink;
                    clsBlnkMlt.CountBlink = 3;
                    clsBlnkMlt.funStart();
                }
                else if (clsBlnkMlt.isFinished == 2)
                {
                    clsBlnkMlt.isFinished = 1;
                    str = "BlinkResult";
                    clsBlnkMlt.isFinished = 0;
                }
            }
            if (str == "BlinkResult")
            {
                if (clsBlnkCon.isFinished == 0)
                {
                    clsBlnkCon.isFinished = 1;
                    clsBlnkCon = new clssBlinkControl();
                    clsBlnkCon.Lbl = DicSBoxes[ExRound][curSbox, RowDec[curSbox], ColumnDec[curSbox]];
                    clsBlnkCon.CountBlink = 3;
                    clsBlnkCon.funStart();
                }
                else if (clsBlnkCon.isFinished == 2)
                {
                    clsBlnkCon.isFinished = 1;
                    // The chosen cell keeps a marked colour after blinking, so it stays visible
                    // for funNewBoxes.
                    DicSBoxes[ExRound][curSbox, RowDec[curSbox], ColumnDec[curSbox]].BackColor = System.Drawing.Color.DarkKhaki;
                    curSbox += 1;
                    str = "Row";
                    // After the last box, incrs, curSbox and str are reset so the next round
                    // starts at box 0 with bits 1..4.
                    if (curSbox == DesSbox.GetLength(0))
                    {
                        str = "Row";
                        incrs = 0;
                        curSbox = 0;
                        StepsCount = "17";

                    }
                    clsBlnkCon.isFinished = 0;
                }
            }
        }
        /// <summary>
        /// For each box, moves a new button from the chosen cell onto that box's output label. When
        /// it arrives, its two result bits are written to the output buttons and the helper
        /// buttons.
        /// </summary>
        private void funNewBoxes()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                     = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                System.Windows.Forms.Button btn = new System.Windows.Forms.Button();
                btn.Font = new System.Drawing.Font("Tahoma", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                        ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                panelMain.Controls.Add(btn);
                btn.BringToFront();
                // The row and column come from RowDec and ColumnDec, so funSBoxes must have run
                // for this round.
                System.Windows.Forms.Label lblHelp1 = DicSBoxes[ExRound][curSbox, RowDec[curSbox], ColumnDec[curSbox]];
                btn.Size = new System.Drawing.Size(clssFixed.SizeCon, clssFixed.SizeCon);
                btn.Location = lblHelp1.Location;
                btn.Text = lblHelp1.Text;
                dcBtn.Add(1, btn);
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = dcBtn;
                clsMoveLbl.DicLbl = DicLblSBoxesNew[ExRound][curSbox];
                clsMoveLbl.funStart();

            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                DicLblSBoxesExplainNew[ExRound][curSbox].Text = ResultExplain[curSbox];
                for (int i = 0; i < ResultBinary.GetLength(1); i++)
                {
                    // resulCount runs 1..4 across both boxes, two per box. It must start at 1 for
                    // each round; it was reset after the layout loop and is reset again below.
                    DicBteResultSbox[ExRound][resulCount].Text = ResultBinary[curSbox, i].ToString();
                    DicBteResultSboxFalse[ExRound][curSbox][i + 1].Text = ResultBinary[curSbox, i].ToString();
                    resulCount += 1;
                }
                spaceResult += 50;
                curSbox += 1;
                clsMoveLbl.isFinished = 0;
                // curSbox and resulCount are cleared after the last box so the next round starts
                // from box 0 and output button 1.
                if (curSbox == DesSbox.GetLength(0))
                {
                    spaceResult = 0;
                    curSbox = 0;
                    resulCount = 1;
                    StepsCount = "18";

                }
            }
        }
        private void funMoveSboxsResult()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;

                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBteResultSbox[ExRound];
                clsMoveLbl.DicLbl = DicLblResultSbox[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "19";
                clsMoveLbl.isFinished = 0;
            }
        }
        /// <summary>
        /// Leaves a disabled copy, holding the ResultSbox values, at the S-box result labels, and
        /// brings the originals to front so they can move into the P4 group.
        /// </summary>
        private void funCopyToP4()
        {
            timer.Stop();
            System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                   = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
            clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
            clsFixd.funCopy(dcBtn, DicLblResultSbox[ExRound], false);
            clsFixd.funCopy(dcBtn, ResultSbox, false);
            clsFixd.funDisable(dcBtn);//To disable btns
            clsFixd.funToFront(DicBteResultSbox[ExRound]);
            StepsCount = "Mov02";
            timer.Start();
        }
        /// <summary>
        /// P4 animation over this round's start buttons. funP4 sets VarPF only after it finishes.
        /// </summary>
        private void funConP4()
        {
            if (clsPermBlink.isFinished == 0)
            {
                clsPermBlink.isFinished = 1;
                clsPermBlink = new clssPermuteBlink();
                clsPermBlink.DicBtn = DicBtnPerBeg[ExRound];
                clsPermBlink.DicLbl = DicLblP4[ExRound];
                clsPermBlink.DicLblBlink = DicLblPerIndex[ExRound];
                clsPermBlink.funStart();
            }
            else if (clsPermBlink.isFinished == 2)
            {
                clsPermBlink.isFinished = 1;
                funP4();
                StepsCount = "Xor201";
                clsPermBlink.isFinished = 0;
            }
        }
        /// <summary>
        /// Leaves a disabled copy of the left half, with VarL values, in the Left group, and brings
        /// the originals to front for the move into the second XOR group. VarL is still this
        /// round's left because funSwap has not run yet.
        /// </summary>
        private void funConCopyLeftXor()
        {
            timer.Stop();
            System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
            clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
            clsFixd.funCopy(dcBtn, DicLblLeft[ExRound], false);
            clsFixd.funCopy(dcBtn, VarL, false);
            clsFixd.funDisable(dcBtn);//To disable btns
            clsFixd.funToFront(DicBtnLeft[ExRound]);
            StepsCount = "Mov03";
            timer.Start();
        }
        private void funMoveLeftToRight()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBtnLeft[ExRound];
                clsMoveLbl.DicLbl = DicLblLeftMoveRight[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "Mov04";
                clsMoveLbl.isFinished = 0;
            }
        }
        /// <summary>
        /// XOR of the P4 output (DicBtn) and the left half (DicBtn2) into DicBtnXorEnd, then
        /// funSwap updates the working halves.
        /// </summary>
        private void funXorEndNew()
        {
            if (clsXorBlnk.isFinished == 0)
            {
                clsXorBlnk.isFinished = 1;
                clsXorBlnk = new clssXorBlink();
                clsXorBlnk.DicBtn = DicBtnXor2Beg[ExRound];
                clsXorBlnk.DicBtn2 = DicBtnLeft[ExRound];
                clsXorBlnk.DicBtn3 = DicBtnXorEnd[ExRound];
                clsXorBlnk.pic = DicPic2[ExRound];
                clsXorBlnk.funStart();
            }
            else if (clsXorBlnk.isFinished == 2)
            {
                clsXorBlnk.isFinished = 1;
                funSwap();
                StepsCount = "24";
                clsXorBlnk.isFinished = 0;
            }
        }
        private void funXorEnd()
        {
            timer.Stop();
            System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                 = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
            clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
            clsFixd.funCopy(dcBtn, DicLblP4[ExRound], false);
            clsFixd.funCopy(dcBtn, VarPF, false);
            for (int i = 1; i <= DicBtnLeft[ExRound].Count; i++)
            {
                DicBtnXorEnd[ExRound][i].Text = (System.Convert.ToInt32(DicBtnLeft[ExRound][i].Text) ^
                                System.Convert.ToInt32(dcBtn[i].Text)).ToString();
            }
            funSwap();
            StepsCount = "24";
            timer.Start();
        }
        /// <summary>
        /// Carries the second XOR result (VarNewR, set by funSwap) into the labels of the Final
        /// Right group.
        /// </summary>
        private void funSwap1()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
                clsFixd.funCopy(dcBtn, DicBtnXorEnd[ExRound], true);
                clsFixd.funCopy(dcBtn, VarNewR, true);
                clsFixd.funDisable(DicBtnXorEnd[ExRound]);
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = dcBtn;
                clsMoveLbl.DicLbl = DicLblRightNew[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "Mov05";
                clsMoveLbl.isFinished = 0;

            }
        }
        /// <summary>
        /// Shows the spare right-half buttons created at load and fills them with VarNewL, the old
        /// right half. They move into the Final Left group's labels, so the old right becomes the
        /// new left.
        /// </summary>
        private void funConSwap2()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsFixd.funShow(DicBtnRight2[ExRound]);
                clsFixd.funCopy(DicBtnRight2[ExRound], DicLblRight[ExRound], true);
                clsFixd.funCopy(DicBtnRight2[ExRound], VarNewL, true);
                clsMoveLbl.isFinished = 1;
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBtnRight2[ExRound];
                clsMoveLbl.DicLbl = DicLblLeftNew[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "26";
                clsMoveLbl.isFinished = 0;


            }
        }
        /// <summary>
        /// Next round's right half starts from the previous round's output labels (ExRound - 1)
        /// with VarNewR values. It is stored under the new ExRound for steps "9" and "EX01" to use.
        /// </summary>
        private void funNewRoundRight()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
                // ExRound is at least 1 here, because step "26" increments it before "Mov06" leads
                // into this step.
                clsFixd.funCopy(dcBtn, DicLblRightNew[ExRound - 1], true);
                clsFixd.funCopy(dcBtn, VarNewR, true);
                DicBtnRight.Add(ExRound, dcBtn);
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBtnRight[ExRound];
                clsMoveLbl.DicLbl = DicLblRight[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "28";
                clsMoveLbl.isFinished = 0;
            }
        }
        /// <summary>
        /// Same as funNewRoundRight for the left half, using VarNewL and the previous round's
        /// output labels.
        /// </summary>
        private void funNewRounLeft()
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> dcBtn
                                = new System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button>();
                clsCreat.funCreatControlsBtn(panelMain, dcBtn, 4);
                clsFixd.funCopy(dcBtn, DicLblLeftNew[ExRound - 1], true);
                clsFixd.funCopy(dcBtn, VarNewL, true);
                DicBtnLeft.Add(ExRound, dcBtn);
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBtnLeft[ExRound];
                clsMoveLbl.DicLbl = DicLblLeft[ExRound];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = "29";
                clsMoveLbl.isFinished = 0;

            }

        }
        /// <summary>
        /// Parses a 0/1 string one character per bit into two button sets and an int array, all at
        /// index j, with buttons keyed from 1. A character other than 0 or 1 makes Convert.ToInt32
        /// throw a FormatException, which the caller's catch shows. A text longer than the button
        /// sets or the array also throws. A shorter text leaves the remaining entries as they were.
        /// </summary>
        private void funGetKey(System.Windows.Forms.TextBox text,
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> Dic,
        System.Collections.Generic.Dictionary<int, System.Windows.Forms.Button> Dic2, int[] intKeyLoc)
        {
            char[] binary = text.Text.ToCharArray();
            for (int j = 0; j < binary.Length; j++)
            {
                Dic[j + 1].Text = System.Convert.ToInt32(binary[j].ToString(), 2).ToString();
                // The first set is disabled so it stays showing the input. The second set is
                // brought to front because the permute animation moves it.
                Dic[j + 1].Enabled = false;
                Dic2[j + 1].Text = System.Convert.ToInt32(binary[j].ToString(), 2).ToString();
                Dic2[j + 1].BringToFront();
                intKeyLoc[j] = System.Convert.ToInt32(binary[j].ToString(), 2);
            }
        }
        /// <summary>
        /// Permutes the parsed key through intP10, whose values are 1-based positions. Example:
        /// intP10[0] = 3 gives VarP10[0] = intKey[2]. funGetKey must have filled intKey first.
        /// </summary>
        private void funGenerateP10()
        {
            for (int i = 0; i < intP10.Length; i++)
            {
                VarP10[i] = intKey[(intP10[i] - 1)];
            }
        }
        private void funShiftKey(int Shift, int r)
        {
            int[] Lshift = new int[10];
            // Each pass rotates each five-bit half left by one place, with no carry between the
            // halves. Example: for a VarP10 of a0..a9, one pass gives a1 a2 a3 a4 a0 | a6 a7 a8 a9
            // a5, and Shift 2 gives a2 a3 a4 a0 a1 | a7 a8 a9 a5 a6.
            for (int i = 0; i < Shift; i++)
            {
                for (int s1 = 0; s1 < 5; s1++)
                {
                    if (s1 < 4)
                    {
                        Lshift[s1] = VarP10[s1 + 1];
                    }
                    else
                    {
                        Lshift[s1] = VarP10[0];
                    }
                }
                for (int s2 = 5; s2 < 10; s2++)
                {
                    if (s2 < 9)
                    {
                        Lshift[s2] = VarP10[s2 + 1];
                    }
                    else
                    {
                        Lshift[s2] = VarP10[5];
                    }
                }
                // All reads of a pass are done before this copy-back, so each position takes its
                // neighbour's bit from the previous pass and not one already moved.
                for (int s = 0; s < Lshift.Length; s++)
                {
                    VarP10[s] = Lshift[s];
                }
            }
            // VarP10 is not reset between calls, so round r continues from round r-1's rotated
            // key: shifts of 1 and then 2 leave the second round rotated 3 places in all. With
            // Shift 0 the pass loop does not run, and the row receives VarP10 unchanged.
            for (int i = 0; i < Lshift.Length; i++)
            {
                VarSubKeys[r, i] = VarP10[i];
            }
        }
        /// <summary>
        /// Picks 8 of the 10 shifted bits of round r into that round's subkey. intP8 holds only the
        /// values 3..10, so the first two bits are dropped. Example: intP8[0] = 6 gives
        /// VarSubKeys2[r,0] = VarSubKeys[r,5].
        /// </summary>
        private void funP8(int r)
        {
            for (int i = 0; i < intP8.Length; i++)
            {
                VarSubKeys2[r, i] = VarSubKeys[r, (intP8[i] - 1)];
            }
        }
        /// <summary>
        /// Applies intIP to the parsed plaintext and splits the result: entries 0..3 become VarL
        /// and entries 4..7 become VarR. Example: intIP[0] = 2 gives intIP_P[0] = intPlantText[1].
        /// </summary>
        private void funIP()
        {
            for (int i = 0; i < intIP.Length; i++)
            {
                intIP_P[i] = intPlantText[(intIP[i] - 1)];
                if (i < 4)
                {
                    VarL[i] = intPlantText[(intIP[i] - 1)];
                }
                else
                {
                    VarR[i - 4] = intPlantText[(intIP[i] - 1)];
                }
            }
        }
        /// <summary>
        /// Widens the four bits of VarR to eight, using each bit twice. Example: intEP[0] = 4 gives
        /// VarEP_R[0] = VarR[3]. VarR must hold the current round's right half: from funIP in round
        /// one, and from funSwap after that.
        /// </summary>
        private void funExpand()
        {
            for (int i = 0; i < intEP.Length; i++)
            {
                VarEP_R[i] = VarR[(intEP[i] - 1)];
            }
        }
        /// <summary>
        /// Needs funExpand for the current right half and funP8 for row r before it runs. r is the
        /// round index, ExRound when called from funXor.
        /// </summary>
        private void funXOR(int r)
        {
            for (int i = 0; i < VarEP_R.Length; i++)
            {
                NorResult[i] = VarEP_R[i] ^ VarSubKeys2[r, i];
            }
        }
        /// <summary>
        /// Fills, for each S-box b, the row and column taken from its half NorResult[4b..4b+3]
        /// (row: first and last bits, column: the middle two), the box's output as two bits, and
        /// the short texts the explanation labels show.
        /// </summary>
        private void funSBoxes()
        {
            // Works out, for each S-box b, its row, its column, its two output bits and the label
            // texts, all from the four bits NorResult[4b..4b+3]. funXOR must have filled NorResult
            // for the current round first. With two boxes the loop reads all eight XOR bits, so a
            // third box in DesSbox would need NorResult and ResultSbox grown to match.
            for (int b = 0; b < DesSbox.GetLength(0); b++)
            {
                int[] h = { NorResult[4 * b], NorResult[4 * b + 1], NorResult[4 * b + 2], NorResult[4 * b + 3] };
                // The row comes from the first and fourth bits of the group and the column from
                // the middle two. Example: bits 1,0,1,1 give row 2*1+1 = 3 and column 2*0+1 = 1,
                // so box 0 looks up DesSbox[0,3,1] = 1.
                RowDec[b] = 2 * h[0] + h[3];
                ColumnDec[b] = 2 * h[1] + h[2];
                int v = DesSbox[b, RowDec[b], ColumnDec[b]];
                // Splits the 0..3 table value into two bits, high bit first: 1 gives 0,1 and 2
                // gives 1,0. A table entry outside 0..3 would not fit in the two bits, so DesSbox
                // must keep every value in that range.
                ResultBinary[b, 0] = v >> 1;
                ResultBinary[b, 1] = v & 1;
                // The two row bits are joined as digits before the decimal value, e.g. "Row: 11 =
                // 3". The column and result texts follow the same form.
                RowExplain[b] = "Row: " + h[0] + h[3] + " = " + RowDec[b];
                ColumnExplain[b] = "Column: " + h[1] + h[2] + " = " + ColumnDec[b];
                ResultExplain[b] = v + " = " + ResultBinary[b, 0] + ResultBinary[b, 1];
                // Box b writes ResultSbox[2b] and [2b+1]. Two boxes fill all four entries, which
                // funP4 then permutes.
                ResultSbox[2 * b] = ResultBinary[b, 0];
                ResultSbox[2 * b + 1] = ResultBinary[b, 1];
            }
        }
        /// <summary>
        /// Example: intP4[0] = 2 gives VarPF[0] = ResultSbox[1]. funSBoxes must have run for the
        /// round.
        /// </summary>
        private void funP4()
        {
            for (int i = 0; i < intP4.Length; i++)
            {
                VarPF[i] = ResultSbox[intP4[i] - 1];
            }
        }
        /// <summary>
        /// One round's half update. VarNewR is the P4 output XOR the old left, and VarNewL is the
        /// old right. Both are computed before VarL and VarR are overwritten. VarNewL and VarNewR
        /// keep this round's outputs for funSwap1, funConSwap2 and the final-swap steps.
        /// </summary>
        private void funSwap()
        {
            for (int i = 0; i < VarPF.Length; i++)
            {
                VarNewR[i] = VarPF[i] ^ VarL[i];
            }
            for (int i = 0; i < VarR.Length; i++)
            {
                VarNewL[i] = VarR[i];
            }
            // VarL and VarR now hold the next round's inputs, so funExpand and funConCopyLeftXor
            // in the next round read the swapped halves.
            for (int i = 0; i < VarR.Length; i++)
            {
                VarL[i] = VarNewL[i];
                VarR[i] = VarNewR[i];
            }
        }
        /// <summary>
        /// Exchanges VarL and VarR after the last round and packs them into VarFinal, left half
        /// first. It overwrites VarNewL and VarNewR, so steps "43" and "44" must copy those values
        /// before step "45" calls this.
        /// </summary>
        private void funFinalSwap()
        {
            for (int i = 0; i < VarPF.Length; i++)
            {
                // VarPF.Length is 4, the same as the half width, so this covers the whole left
                // half.
                VarNewR[i] = VarL[i];
            }
            for (int i = 0; i < VarR.Length; i++)
            {
                VarNewL[i] = VarR[i];
            }
            for (int i = 0; i < VarR.Length; i++)
            {
                VarL[i] = VarNewL[i];
                VarR[i] = VarNewR[i];
            }
            // VarFinal[0..3] takes the left half and VarFinal[4..7] the right half. This is the
            // order intIP_1 indexes.
            for (int i = 0; i < VarL.Length; i++)
            {
                VarFinal[i] = VarL[i];
            }
            for (int i = 0; i < VarR.Length; i++)
            {
                VarFinal[i + 4] = VarR[i];
            }
        }
        /// <summary>
        /// intIP_1 is the inverse of intIP. intIP[3] = 1 moves bit 1 to position 4, and intIP_1[0]
        /// = 4 brings it back to position 1. VarIP_1 therefore restores the order the plaintext
        /// bits had before funIP.
        /// </summary>
        private void funIP_1()
        {
            for (int i = 0; i < intIP_1.Length; i++)
            {
                VarIP_1[i] = VarFinal[(intIP_1[i] - 1)];
            }
        }
    }
}
