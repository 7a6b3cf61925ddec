/*
 * Animates the substitution step of a two-S-box cipher on a Windows Forms page. An 8-bit input is
 * split into two 4-bit halves, and each half picks a row from its outer bits and a column from its
 * middle bits in its own 4x4 table; the chosen entry becomes two output bits. The constructor
 * scales sizes by the zoom factor, frmDes_Load builds every button and label, and funSBoxes
 * computes all results once before any animation runs. timer_Tick is a state machine keyed by the
 * string StepsCount: each state either shows a text or starts one helper animation and polls it
 * until it reports finished. curSbox, incrs and resulCount carry the position across states and
 * are reset when each pass over both boxes ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DesApplication
{
    public partial class frmSubstitution : Form
    {
        //اللوحة الرئيسية
        clssCreatControlPanel clsCreat;

        //معلومات تحريك العناصر
        clssMoveToLabel clsMoveLbl = new clssMoveToLabel();
        /// <summary>
        /// clsMoveLbl is shared by funNewBoxes and funMoveSboxsResult, and clsMoveSbx by funRow and
        /// funColumn, so those steps must not overlap.
        /// </summary>
        clssMoveSBox clsMoveSbx = new clssMoveSBox();

        //معلومات الوميض
        clssBlinkMultiControlDic2 clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
        /// <summary>
        /// Every helper here follows one handshake. When isFinished is 0, a step may start a new
        /// instance. The step then waits for the value 2. Once it has advanced, it writes 0 again
        /// so the next step sharing the helper can start.
        /// </summary>
        clssBlinkMultiControlDic clsBlnkMltCon = new clssBlinkMultiControlDic();
        /// <summary>
        /// clsBlnkMlt is shared by funBlinkRow and funBlinkCol, clsBlnkCon is used by
        /// funBlinkResult, and clsBlnkMltCon2 by steps 3, 9 and funHalfBlink.
        /// </summary>
        clssBlinkMultiControl clsBlnkMlt = new clssBlinkMultiControl();
        clssBlinkControl clsBlnkCon = new clssBlinkControl();
        /// <summary>
        /// Drives every step. Only btnStart starts or pauses it; it is stopped on closing and after
        /// the last step.
        /// </summary>
        Timer timer = new Timer();

        //معلومات المتحول
        clssFixed clsFixd = new clssFixed();
        /// <summary>
        /// Used here for funSetZoom, funFormMax and the timed explanation waits through funExplain.
        /// </summary>
        clssFunction clsFun = new clssFunction();

        /// <summary>
        /// Base cell size, zoom factor and font size. funSetZoom receives them by ref, and the
        /// constructor then recomputes size and intFontSize from the fixed bases 40 and 11.
        /// </summary>
        int size = 40;
        double zoom = 1;
        int intFontSize = 11;
        //مصفوفة نوضع فيها نتائج تحويل البايتات
        int[] NorResult = new int[8];
        /// <summary>
        /// Name of the current animation step. The names are only labels: each branch of timer_Tick
        /// names its successor, so the order comes from those hand-offs, not from numeric value
        /// ("0012" follows "10").
        /// </summary>
        string StepsCount = "0";
        /// <summary>
        /// Offset of the current half inside DicBtnXor2: 0 selects buttons 1..4 and 4 selects 5..8.
        /// funColumn adds 4 when a half's column move ends, and funBlinkResult sets it back to 0
        /// after the last box.
        /// </summary>
        int incrs = 0;



        /// <summary>
        /// Index of the S-box being animated, 0 or 1. It also indexes every per-box array and
        /// dictionary below.
        /// </summary>
        int curSbox = 0;
        /// <summary>
        /// 1-based running key into DicBteResultSbox. With two boxes of two bits each it runs from
        /// 1 to 4 and is set back to 1 after each full pass.
        /// </summary>
        int resulCount = 1;
        /// <summary>
        /// Per-box texts and numbers filled by funSBoxes, indexed by box. ResultBinary[b, 0] is the
        /// high bit and ResultBinary[b, 1] the low bit of box b's output.
        /// </summary>
        string[] RowExplain = new string[2];
        string[] ColumnExplain = new string[2];
        int[] RowDec = new int[2];
        int[] ColumnDec = new int[2];
        string[] ResultExplain = new string[2];
        int[,] ResultBinary = new int[2, 2];
        //Dictionay يحوي عناصر أزرار
        Dictionary<int, Button> DicBtnXor = new Dictionary<int, Button>();
        //Dictionay يحوي عناصر أزرار
        Dictionary<int, Button> DicBtnXor2 = new Dictionary<int, Button>();

        /// <summary>
        /// Table indexed [box, row, column]. Every entry is in 0..3, so it fits the two output bits
        /// funSBoxes splits it into.
        /// </summary>
        int[, ,] DesSbox = new int[2, 4, 4]
         {
            {
            {2,1,3,0},
            {0,2,3,1},
            {1,0,2,3},
            {3,1,0,2} }
             ,{
            {0,3,2,1},
             {2,3,0,1},
          {0,2,3,0},
           {3,2,0,1}}
         };
        /// <summary>
        /// Label for each table cell, plus the row-index and column-index labels of each box;
        /// funCreatSBoxes fills them in frmDes_Load.
        /// </summary>
        Label[, ,] DicSBoxes = new Label[2, 4, 4];
        Label[,] DicSBoxesIndexRow = new Label[2, 4];
        Label[,] DicSBoxesIndexColumn = new Label[2, 4];
        /// <summary>
        /// Per box: the two labels the row bits move onto, and the label that then shows the row
        /// text. The Col pair does the same for the column bits.
        /// </summary>
        Dictionary<int, Dictionary<int, Label>> DicLblSBoxesRow = new Dictionary<int, Dictionary<int, Label>>();
        Dictionary<int, Label> DicLblSBoxesExplainRow = new Dictionary<int, Label>();
        Dictionary<int, Dictionary<int, Label>> DicLblSBoxesCol = new Dictionary<int, Dictionary<int, Label>>();
        Dictionary<int, Label> DicLblSBoxesExplainCol = new Dictionary<int, Label>();
        /// <summary>
        /// Per box: the label the chosen cell value moves onto and the label showing its value and
        /// bits. DicBteResultSbox holds the four movable result bits keyed 1..4,
        /// DicBteResultSboxFalse holds the two disabled placeholder buttons per box they start
        /// over, and DicLblResultSbox holds the four labels that form the final output.
        /// </summary>
        Dictionary<int, Dictionary<int, Label>> DicLblSBoxesNew = new Dictionary<int, Dictionary<int, Label>>();
        Dictionary<int, Label> DicLblSBoxesExplainNew = new Dictionary<int, Label>();
        Dictionary<int, Button> DicBteResultSbox = new Dictionary<int, Button>();
        Dictionary<int, Dictionary<int, Button>> DicBteResultSboxFalse = new Dictionary<int, Dictionary<int, Button>>();
        Dictionary<int, Label> DicLblResultSbox = new Dictionary<int, Label>();

        /// <summary>
        /// Zoom comes from funSetZoom. The group box is then reset to its 748x490 base before
        /// scaling, so the scale never compounds. Convert.ToInt32 rounds half to even: at zoom 1.5,
        /// size becomes 60 and the font value 16.5 becomes 16.
        /// </summary>
        public frmSubstitution()
        {
            InitializeComponent();
            clsFun.funSetZoom(this, groupKey, lblExplain, lblHead, btnStart, ref zoom, ref size, ref intFontSize, "Substitution");
            this.Size = new System.Drawing.Size(this.Width, this.Height + 50);
            btnStart.Location = new System.Drawing.Point(lblExplain.Location.X, btnStart.Location.Y);
            groupKey.Size = new System.Drawing.Size(748, 490);
            groupKey.Size = new System.Drawing.Size(Convert.ToInt32(groupKey.Width * zoom), Convert.ToInt32(groupKey.Height * zoom));

            size = 40;
            size = Convert.ToInt32(size * zoom);
            // This field is static, so every reader of clssFixed.SizeCon, including the buttons
            // made in funNewBoxes, uses this scaled size.
            clssFixed.SizeCon = size;

            intFontSize = 11;
            intFontSize = Convert.ToInt32(intFontSize * zoom);
        }

        /// <summary>
        /// Builds all controls in a fixed order because later ones are placed relative to earlier
        /// ones: first the input buttons, then the two tables, then the row and column labels
        /// beside each table, then the result area below the last table row. Any exception is
        /// reported in a message box, and the rest of the layout is skipped.
        /// </summary>
        private void frmDes_Load(object sender, EventArgs e)
        {
            try
            {
                // This is a static setting, so it applies to everything that reads
                // clssFixed.Speed, not only to this form.
                clssFixed.Speed = 2;
                clsCreat = new clssCreatControlPanel(size, zoom, intFontSize, Convert.ToInt32(9 * zoom));
                // Stopping the timer on closing keeps ticks from running while the form is being
                // closed.
                this.FormClosing += new FormClosingEventHandler(frm_FormClosing);
                btnStart.Click += new EventHandler(btnStart_Click);
                timer.Tick += new EventHandler(timer_Tick);
                // 1 ms asks for the fastest tick the Windows Forms timer can give.
                timer.Interval = 1;
                clsFun.funFormMax(this);

                int intTop = 20;
                // Both button sets get identical arguments. funGetKey later disables the first set
                // and brings the second to the front, so DicBtnXor2 is the set that is blinked and
                // moved.
                clsCreat.funCreatControlsLblDivided(this, DicBtnXor, 8, 100, groupKey, "M", intTop, false);
                clsCreat.funCreatControlsLblDivided(this, DicBtnXor2, 8, 100, groupKey, "M", intTop, false);
                intTop += 60;
                // The tables sit 60 units below the input buttons.
                clsCreat.funCreatSBoxes(this, DesSbox, DicSBoxes, DicSBoxesIndexRow, DicSBoxesIndexColumn, 24, groupKey, 600, intTop, 2);
                // Builds a row-bit area for each box: two labels aligned with the box's first cell
                // row, then a text label filling the gap up to the column-index labels.
                for (int i = 0; i < DesSbox.GetLength(0); i++)
                {
                    //Initilaize Dictionary
                    Dictionary<int, Label> DicLblRow = new Dictionary<int, Label>();

                    //Create عناصر السطر
                    int intLeft = Convert.ToInt32(groupKey.Location.X / zoom);
                    // Passes the horizontal position divided by zoom, in unscaled units, the same
                    // way the column labels below convert theirs.
                    clsCreat.funCreatControlsLbl(this, DicLblRow, 2, intLeft, DicSBoxes[i, 0, 0].Location.Y);

                    //نضع contol في Dictionary
                    DicLblSBoxesRow.Add(i, DicLblRow);

                    Label lblRow = new Label();
                    lblRow.BorderStyle = BorderStyle.FixedSingle;
                    lblRow.Location = new System.Drawing.Point(DicLblRow[2].Location.X + DicLblRow[2].Width + 5, DicLblRow[2].Location.Y);
                    // Width runs from the right edge of label 2 to the first column-index label of
                    // box 0, less 10. With the 5-pixel left offset this leaves 5 pixels before the
                    // index labels. Example: label 2 ending at 300 and the index label at 600
                    // gives a label at 305 that is 290 wide.
                    int intWidth = DicSBoxesIndexColumn[0, 0].Location.X - (DicLblRow[2].Location.X + DicLblRow[2].Width);
                    intWidth -= 10;
                    lblRow.Size = new System.Drawing.Size(intWidth, size);
                    lblRow.TextAlign = ContentAlignment.MiddleCenter;
                    lblRow.Font = new System.Drawing.Font("Times New Roman", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.Controls.Add(lblRow);
                    lblRow.BringToFront();
                    //نضع label في Dictionary
                    DicLblSBoxesExplainRow.Add(i, lblRow);
                }

                // Same layout for the column bits, placed 50 zoomed units lower than the row
                // labels of the same box.
                for (int i = 0; i < DesSbox.GetLength(0); i++)
                {
                    //Initilaize Dictionary
                    Dictionary<int, Label> DicLblCol = new Dictionary<int, Label>();

                    //قيمة زوم في البعد
                    int intTopZoom = Convert.ToInt32(50 * zoom);

                    //Create عناصر السطر
                    int intLeft = Convert.ToInt32(groupKey.Location.X / zoom);
                    clsCreat.funCreatControlsLbl(this, DicLblCol, 2, intLeft, DicSBoxes[i, 0, 0].Location.Y + intTopZoom);

                    //نضع contol في Dictionary
                    DicLblSBoxesCol.Add(i, DicLblCol);

                    //Create Label
                    Label lblRow = new Label();
                    lblRow.BorderStyle = BorderStyle.FixedSingle;
                    lblRow.Location = new System.Drawing.Point(DicLblCol[2].Location.X + DicLblCol[2].Width + 5, DicLblCol[2].Location.Y);
                    int intWidth = DicSBoxesIndexColumn[0, 0].Location.X - (DicLblCol[2].Location.X + DicLblCol[2].Width);
                    intWidth -= 10;
                    lblRow.Size = new System.Drawing.Size(intWidth, size);
                    lblRow.TextAlign = ContentAlignment.MiddleCenter;
                    lblRow.Font = new System.Drawing.Font("Times New Roman", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.Controls.Add(lblRow);
                    lblRow.BringToFront();
                    //نضع label في Dictionary
                    DicLblSBoxesExplainCol.Add(i, lblRow);
                }

                // Takes the Y of the first cell in the last row of the last box and turns it into
                // an unscaled offset from the top of groupKey, so the result rows start below the
                // tables.
                int x = DicSBoxes[DesSbox.GetLength(0) - 1, DesSbox.GetLength(1) - 1, 0].Location.Y;
                x = Convert.ToInt32((x - groupKey.Location.Y) / zoom);
                intTop = x;
                // Creates four result buttons, one per output bit; the loop below places them over
                // the placeholders.
                clsCreat.funCreatControlsBtn(this, DicBteResultSbox, 4);
                for (int i = 0; i < DesSbox.GetLength(0); i++)
                {
                    // Adds 40 before each box and 20 after it, so successive result rows are 60
                    // units apart.
                    intTop += 40;

                    //Initilaize Dictionary
                    Dictionary<int, Label> DicLblRow = new Dictionary<int, Label>();

                    //Create عناصر السطر
                    clsCreat.funCreatControlsLbl(this, DicLblRow, 1, groupKey, intTop, 0);

                    //نضع contol في Dictionary
                    DicLblSBoxesNew.Add(i, DicLblRow);

                    Label lblRow = new Label();
                    lblRow.BorderStyle = BorderStyle.FixedSingle;
                    lblRow.Location = new System.Drawing.Point(DicLblRow[1].Location.X + DicLblRow[1].Width + 5, DicLblRow[1].Location.Y);
                    // Width reaches from the right edge of label 1 to the first cell of box 0,
                    // less 10.
                    int intWidth = DicSBoxes[0, 0, 0].Location.X - (DicLblRow[1].Location.X + DicLblRow[1].Width);
                    intWidth -= 10;
                    lblRow.Size = new System.Drawing.Size(intWidth, size);
                    lblRow.TextAlign = ContentAlignment.MiddleCenter;
                    lblRow.Font = new System.Drawing.Font("Tahoma", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.Controls.Add(lblRow);
                    lblRow.BringToFront();
                    //نضع label في Dictionary
                    DicLblSBoxesExplainNew.Add(i, lblRow);

                    //Initilaize Dictionary
                    Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
                    //Create عناصر السطر
                    clsCreat.funCreatControlsBtnDirect(this, DicBtn, 2, DicLblSBoxesExplainNew[i].Location.X + DicLblSBoxesExplainNew[i].Width + 20, DicLblSBoxesExplainNew[i].Location.Y);

                    //نضع contol في Dictionary
                    DicBteResultSboxFalse.Add(i, DicBtn);


                    // Puts result buttons resulCount and resulCount+1 over this box's two disabled
                    // placeholders and keeps them on top. Box 0 gets keys 1 and 2; box 1 gets keys
                    // 3 and 4.
                    for (int j = 0; j < ResultBinary.GetLength(1); j++)
                    {
                        DicBteResultSbox[resulCount].Location = DicBtn[j + 1].Location;
                        DicBtn[j + 1].Enabled = false;
                        DicBteResultSbox[resulCount].BringToFront();
                        resulCount++;
                    }
                    intTop += 20;

                }
                // Reset so that funNewBoxes fills keys from 1 again.
                resulCount = 1;
                intTop += 40;
                // Four labels for the final 4-bit output; these are the targets of
                // funMoveSboxsResult.
                clsCreat.funCreatControlsLbl(this, DicLblResultSbox, 4, groupKey, "M", intTop);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Parses each character of text as a base-2 digit and writes it to button i+1 of both sets
        /// and to intKeyLoc[i]; the dictionaries are 1-based and the array is 0-based. text must
        /// have no more characters than there are buttons and array slots (8 here). A character
        /// other than 0 or 1 makes Convert.ToInt32 throw a FormatException, which the caller's
        /// catch reports.
        /// </summary>
        private void funGetKey(string text, Dictionary<int, Button> Dic, Dictionary<int, Button> Dic2, int[] intKeyLoc)
        {
            char[] intChar = text.ToCharArray();
            for (int i = 0; i < intChar.Length; i++)
            {
                Dic[i + 1].Text = Convert.ToInt32(intChar[i].ToString(), 2).ToString();
                Dic[i + 1].Enabled = false;
                Dic2[i + 1].Text = Convert.ToInt32(intChar[i].ToString(), 2).ToString();
                Dic2[i + 1].BringToFront();
                intKeyLoc[i] = Convert.ToInt32(intChar[i].ToString(), 2);
            }
        }

        /// <summary>
        /// Fills, for each S-box b, the row and column taken from its half NorResult[4b..4b+3]
        /// (row: first and last bits, column: the middle two), the box's output as two bits, and
        /// the short texts the explanation labels show.
        /// </summary>
        private void funSBoxes()
        {
            for (int b = 0; b < DesSbox.GetLength(0); b++)
            {
                // Worked example for input 11000110: box 0 takes 1,1,0,0, so row is 2*1+0 = 2 and
                // column is 2*1+0 = 2; cell DesSbox[0,2,2] is 2, giving bits 1 and 0.
                int[] h = { NorResult[4 * b], NorResult[4 * b + 1], NorResult[4 * b + 2], NorResult[4 * b + 3] };
                RowDec[b] = 2 * h[0] + h[3];
                ColumnDec[b] = 2 * h[1] + h[2];
                // Box 1 takes 0,1,1,0, so row is 0 and column is 3; cell DesSbox[1,0,3] is 1,
                // giving bits 0 and 1.
                int v = DesSbox[b, RowDec[b], ColumnDec[b]];
                ResultBinary[b, 0] = v >> 1;
                ResultBinary[b, 1] = v & 1;
                // Digits are appended as strings, so box 0 gives "Row: 10 = 2", "Column: 10 = 2"
                // and "2 = 10".
                RowExplain[b] = "Row: " + h[0] + h[3] + " = " + RowDec[b];
                ColumnExplain[b] = "Column: " + h[1] + h[2] + " = " + ColumnDec[b];
                ResultExplain[b] = v + " = " + ResultBinary[b, 0] + ResultBinary[b, 1];
            }
        }
        private void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer.Stop();
        }

        /// <summary>
        /// Toggles the timer. StepsCount is kept, so pressing Start after Stop resumes at the step
        /// where the run paused.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Each tick runs exactly one branch. Most branches either set lblExplain and let
        /// funExplain move StepsCount to the named next step through its ref argument, or start an
        /// animation helper and poll it on later ticks until it reports finished.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Loads the input bits and computes all S-box results before any animation. The
                // timer is stopped during that work and restarted once StepsCount is 1.
                if (StepsCount == "0")
                {
                    timer.Stop();
                    funGetKey("11000110", DicBtnXor, DicBtnXor2, NorResult);
                    funSBoxes();
                    StepsCount = "1";
                    timer.Start();
                }
                else if (StepsCount == "1")
                {
                    lblExplain.Text = "The substitution function consists of a set of two S-boxes, each of which accepts 4 bits as input and produces 2 bits as output. ";
                    clsFun.funExplain(250, ref StepsCount, "2");
                }
                else if (StepsCount == "2")
                {
                    lblExplain.Text = "If we assume this is the input";
                    clsFun.funExplain(50, ref StepsCount, "3");
                }
                else if (StepsCount == "3")
                {
                    //تحريك العناصر
                    if (clsBlnkMltCon2.isFinished == 0)
                    {
                        // Blinks all eight input bits three times.
                        clsBlnkMltCon2.isFinished = 1;
                        clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        clsBlnkMltCon2.Lbl = DicBtnXor2;

                        clsBlnkMltCon2.FlashEndIsOn = false;
                        clsBlnkMltCon2.CountBlink = 3;
                        clsBlnkMltCon2.funStart();
                    }
                    else if (clsBlnkMltCon2.isFinished == 2)
                    {
                        // Writing 1 and then 0 within one tick leaves the helper at 0, ready for
                        // the next step that uses it.
                        clsBlnkMltCon2.isFinished = 1;
                        StepsCount = "4";
                        clsBlnkMltCon2.isFinished = 0;
                    }
                }

                else if (StepsCount == "4")
                {
                    lblExplain.Text = "And this S-boxes";
                    clsFun.funExplain(50, ref StepsCount, "5");
                }
                else if (StepsCount == "5")
                {
                    //تحريك العناصر
                    if (clsBlnkMltCon.isFinished == 0)
                    {
                        clsBlnkMltCon.isFinished = 1;

                        // Flattens both tables into keys 0..31 in box, row, column order. For
                        // example, box 1, row 2, column 3 gets key 16 + 8 + 3 = 27.
                        Dictionary<int, Label> DicLbl = new Dictionary<int, Label>();
                        int count = 0;
                        for (int s = 0; s < 2; s++)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    DicLbl[count] = DicSBoxes[s, i, j];
                                    count++;
                                }
                            }
                        }
                        clsBlnkMltCon = new clssBlinkMultiControlDic();
                        clsBlnkMltCon.Lbl = DicLbl;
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
                else if (StepsCount == "6")
                {
                    lblExplain.Text = "First we take the first half";
                    clsFun.funExplain(50, ref StepsCount, "7");
                }
                else if (StepsCount == "7")
                {
                    // Blinks buttons 1 to 4 (Count 8 / 2 = 4), the half fed to box 0.
                    funHalfBlink(DicBtnXor2, 1, DicBtnXor2.Count / 2, "8");
                }

                else if (StepsCount == "8")
                {
                    lblExplain.Text = "We take the first and last bits to form a 2-bit binary number to select the row from the first S-boxe";
                    clsFun.funExplain(50, ref StepsCount, "9");
                }
                else if (StepsCount == "9")
                {
                    //تحريك العناصر
                    if (clsBlnkMltCon2.isFinished == 0)
                    {
                        clsBlnkMltCon2.isFinished = 1;

                        Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
                        // These are the outer bits of the current half: buttons 1 and 4 for box 0,
                        // since incrs is 0 here.
                        DicBtn.Add(1, DicBtnXor2[1 + incrs]);
                        DicBtn.Add(2, DicBtnXor2[4 + incrs]);
                        clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                        clsBlnkMltCon2.Lbl = DicBtn;

                        clsBlnkMltCon2.FlashEndIsOn = false;
                        clsBlnkMltCon2.CountBlink = 3;
                        clsBlnkMltCon2.funStart();
                    }
                    else if (clsBlnkMltCon2.isFinished == 2)
                    {
                        clsBlnkMltCon2.isFinished = 1;
                        StepsCount = "10";
                        clsBlnkMltCon2.isFinished = 0;
                    }
                }
                else if (StepsCount == "10")
                {
                    // Row, column and result steps for the first box; curSbox and incrs are both 0
                    // at this point.
                    funRow("0012");
                }

                else if (StepsCount == "0012")
                {
                    lblExplain.Text = "Convert the binary number to decimal number to select the row from the first S-boxe";
                    clsFun.funExplain(50, ref StepsCount, "11");
                }
                else if (StepsCount == "11")
                {
                    //تحريك العناصر
                    funBlinkRow("012");
                }
                else if (StepsCount == "012")
                {
                    lblExplain.Text = "Then we take the middle two bits to select the column from the first S-boxe ";
                    clsFun.funExplain(50, ref StepsCount, "12");
                }
                else if (StepsCount == "12")
                {
                    funColumn("13");
                }
                else if (StepsCount == "13")
                {
                    funBlinkCol("014");
                }
                else if (StepsCount == "014")
                {
                    lblExplain.Text = "The output would be determined by the intersection of the row and the column";
                    clsFun.funExplain(50, ref StepsCount, "14");
                }
                else if (StepsCount == "14")
                {
                    funBlinkResult("015");
                }

                else if (StepsCount == "015")
                {
                    lblExplain.Text = "Then we take the scond half";
                    clsFun.funExplain(50, ref StepsCount, "B1");
                }
                else if (StepsCount == "B1")
                {
                    // Blinks buttons 5 to 8, the half fed to box 1.
                    funHalfBlink(DicBtnXor2, DicBtnXor2.Count / 2 + 1, DicBtnXor2.Count, "B2");
                }

                else if (StepsCount == "B2")
                {
                    lblExplain.Text = "Repeat the process for the other half";
                    clsFun.funExplain(50, ref StepsCount, "15");
                }
                else if (StepsCount == "15")
                {
                    // The second half runs the same helpers without the texts. By now funColumn
                    // has set incrs to 4 and funBlinkResult has set curSbox to 1.
                    funRow("16");
                }
                else if (StepsCount == "16")
                {
                    funBlinkRow("17");
                }
                else if (StepsCount == "17")
                {
                    funColumn("18");
                }
                else if (StepsCount == "18")
                {
                    funBlinkCol("19");
                }
                else if (StepsCount == "19")
                {
                    funBlinkResult("B3");
                }
                else if (StepsCount == "B3")
                {
                    lblExplain.Text = "Then we take the outputs from the S-boxes and then convert them to binary numbers to get the final output   ";
                    clsFun.funExplain(50, ref StepsCount, "20");
                }
                else if (StepsCount == "20")
                {
                    // funNewBoxes stays on step 20 until both boxes are done, then hands over to
                    // step 21.
                    funNewBoxes("21");
                }

                else if (StepsCount == "21")
                {
                    funMoveSboxsResult("22");
                }
                else
                {
                    // Any name with no branch, including "22" set by funMoveSboxsResult, ends the
                    // run and disables the button.
                    timer.Stop();
                    lblExplain.Text = "";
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
        /// Moves the two outer-bit buttons of the current half (1+incrs and 4+incrs) onto the row
        /// labels of box curSbox. It advances to localStepsCount once clsMoveSbx reports 2.
        /// </summary>
        private void funRow(string localStepsCount)
        {
            if (clsMoveSbx.isFinished == 0)
            {
                clsMoveSbx.isFinished = 1;

                Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
                DicBtn.Add(1, DicBtnXor2[1 + incrs]);
                DicBtn.Add(2, DicBtnXor2[4 + incrs]);
                clsMoveSbx = new clssMoveSBox();
                clsMoveSbx.DicBtn = DicBtn;

                clsMoveSbx.DicLbl = DicLblSBoxesRow[curSbox];
                clsMoveSbx.funStart();
            }
            else if (clsMoveSbx.isFinished == 2)
            {
                clsMoveSbx.isFinished = 1;
                StepsCount = localStepsCount;
                clsMoveSbx.isFinished = 0;
            }
        }
        /// <summary>
        /// Shows the row text and blinks the four cells of the selected row. For box 0 with input
        /// 11000110 that is row 2, cells 1, 0, 2, 3.
        /// </summary>
        private void funBlinkRow(string localStepsCount)
        {
            if (clsBlnkMlt.isFinished == 0)
            {
                clsBlnkMlt.isFinished = 1;

                DicLblSBoxesExplainRow[curSbox].Text = RowExplain[curSbox];
                Label[] intLblRow = new Label[4];
                for (int i = 0; i < 4; i++)
                {
                    intLblRow[i] = DicSBoxes[curSbox, RowDec[curSbox], i];
                }
                clsBlnkMlt = new clssBlinkMultiControl();
                clsBlnkMlt.Lbl = intLblRow;
                clsBlnkMlt.CountBlink = 3;
                clsBlnkMlt.funStart();
            }
            else if (clsBlnkMlt.isFinished == 2)
            {
                clsBlnkMlt.isFinished = 1;
                StepsCount = localStepsCount;
                clsBlnkMlt.isFinished = 0;
            }
        }
        /// <summary>
        /// Moves the middle bits (2+incrs and 3+incrs) onto the column labels. On completion it
        /// adds 4 to incrs, so it must be the last step that reads the current half's buttons.
        /// </summary>
        private void funColumn(string localStepsCount)
        {
            if (clsMoveSbx.isFinished == 0)
            {
                clsMoveSbx.isFinished = 1;

                Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
                DicBtn.Add(1, DicBtnXor2[2 + incrs]);
                DicBtn.Add(2, DicBtnXor2[3 + incrs]);
                clsMoveSbx = new clssMoveSBox();
                clsMoveSbx.DicBtn = DicBtn;
                clsMoveSbx.DicLbl = DicLblSBoxesCol[curSbox];
                clsMoveSbx.funStart();
            }
            else if (clsMoveSbx.isFinished == 2)
            {
                clsMoveSbx.isFinished = 1;
                incrs = incrs + 4;
                StepsCount = localStepsCount;
                clsMoveSbx.isFinished = 0;
            }
        }
        /// <summary>
        /// Shows the column text and blinks the four cells of the selected column; for box 0,
        /// column 2 holds 3, 3, 2, 0.
        /// </summary>
        private void funBlinkCol(string localStepsCount)
        {
            if (clsBlnkMlt.isFinished == 0)
            {
                clsBlnkMlt.isFinished = 1;

                DicLblSBoxesExplainCol[curSbox].Text = ColumnExplain[curSbox];
                Label[] intLblRow = new Label[4];
                for (int i = 0; i < 4; i++)
                {
                    intLblRow[i] = DicSBoxes[curSbox, i, ColumnDec[curSbox]];
                }
                clsBlnkMlt = new clssBlinkMultiControl();
                clsBlnkMlt.Lbl = intLblRow;
                clsBlnkMlt.CountBlink = 3;
                clsBlnkMlt.funStart();
            }
            else if (clsBlnkMlt.isFinished == 2)
            {
                clsBlnkMlt.isFinished = 1;
                StepsCount = localStepsCount;
                clsBlnkMlt.isFinished = 0;
            }
        }
        /// <summary>
        /// Blinks the cell where row and column meet, colours it DarkKhaki so it stays marked, and
        /// moves curSbox on. After the last box, curSbox and incrs both go back to 0 so the later
        /// passes start at box 0.
        /// </summary>
        private void funBlinkResult(string localStepsCount)
        {
            if (clsBlnkCon.isFinished == 0)
            {
                clsBlnkCon.isFinished = 1;
                clsBlnkCon = new clssBlinkControl();
                clsBlnkCon.Lbl = DicSBoxes[curSbox, RowDec[curSbox], ColumnDec[curSbox]];
                clsBlnkCon.CountBlink = 3;
                clsBlnkCon.funStart();
            }
            else if (clsBlnkCon.isFinished == 2)
            {
                clsBlnkCon.isFinished = 1;
                DicSBoxes[curSbox, RowDec[curSbox], ColumnDec[curSbox]].BackColor = System.Drawing.Color.DarkKhaki;
                curSbox++;
                StepsCount = localStepsCount;
                if (curSbox == DesSbox.GetLength(0))
                {
                    incrs = 0;
                    curSbox = 0;
                }
                clsBlnkCon.isFinished = 0;
            }
        }
        /// <summary>
        /// Blinks buttons intStart through intEnd of dicBtn, inclusive. The copied entries keep
        /// their original keys, so the second half is keyed 5..8.
        /// </summary>
        private void funHalfBlink(Dictionary<int, Button> dicBtn, int intStart, int intEnd, string localStepsCount)
        {
            if (clsBlnkMltCon2.isFinished == 0)
            {
                clsBlnkMltCon2.isFinished = 1;
                Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
                for (int i = intStart; i <= intEnd; i++)
                {
                    DicBtn[i] = dicBtn[i];
                }
                clsBlnkMltCon2 = new clssBlinkMultiControlDic2();
                clsBlnkMltCon2.Lbl = DicBtn;

                clsBlnkMltCon2.FlashEndIsOn = false;
                clsBlnkMltCon2.CountBlink = 3;
                clsBlnkMltCon2.funStart();
            }
            else if (clsBlnkMltCon2.isFinished == 2)
            {
                clsBlnkMltCon2.isFinished = 1;
                StepsCount = localStepsCount;
                clsBlnkMltCon2.isFinished = 0;
            }
        }
        /// <summary>
        /// Handles one box per animation: a new button copying the chosen cell's value and position
        /// is moved onto that box's label. When it lands, the value text is shown and its two bits
        /// are written to both the result buttons and the placeholders. Incrementing curSbox and
        /// resetting isFinished to 0 let the next tick start the next box; only after the last box
        /// are curSbox and resulCount reset and the step advanced.
        /// </summary>
        private void funNewBoxes(string localStepsCount)
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;

                Dictionary<int, Button> DicBtn = new Dictionary<int, Button>();
                Button btn = new Button();
                btn.Font = new System.Drawing.Font("Tahoma", intFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                btn.UseVisualStyleBackColor = true;
                this.Controls.Add(btn);
                btn.BringToFront();
                Label lblSbox = DicSBoxes[curSbox, RowDec[curSbox], ColumnDec[curSbox]];
                // Sized with the static SizeCon set in the constructor.
                btn.Size = new System.Drawing.Size(clssFixed.SizeCon, clssFixed.SizeCon);
                btn.Location = lblSbox.Location;
                btn.Text = lblSbox.Text;
                DicBtn.Add(1, btn);
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBtn;
                clsMoveLbl.DicLbl = DicLblSBoxesNew[curSbox];
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                DicLblSBoxesExplainNew[curSbox].Text = ResultExplain[curSbox];
                for (int i = 0; i < ResultBinary.GetLength(1); i++)
                {
                    DicBteResultSbox[resulCount].Text = ResultBinary[curSbox, i].ToString();
                    DicBteResultSboxFalse[curSbox][i + 1].Text = ResultBinary[curSbox, i].ToString();
                    resulCount++;
                }
                curSbox++;
                clsMoveLbl.isFinished = 0;
                if (curSbox == DesSbox.GetLength(0))
                {
                    curSbox = 0;
                    resulCount = 1;
                    StepsCount = localStepsCount;
                }
            }
        }

        /// <summary>
        /// Moves all four result buttons, keys 1..4, onto the four final-output labels in a single
        /// animation, then advances when clsMoveLbl reports 2.
        /// </summary>
        private void funMoveSboxsResult(string localStepsCount)
        {
            if (clsMoveLbl.isFinished == 0)
            {
                clsMoveLbl.isFinished = 1;
                clsMoveLbl = new clssMoveToLabel();
                clsMoveLbl.DicBtn = DicBteResultSbox;
                clsMoveLbl.DicLbl = DicLblResultSbox;
                clsMoveLbl.funStart();
            }
            else if (clsMoveLbl.isFinished == 2)
            {
                clsMoveLbl.isFinished = 1;
                StepsCount = localStepsCount;
                clsMoveLbl.isFinished = 0;
            }
        }

    }
}
