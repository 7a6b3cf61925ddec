/*
 * Opens each of the three diagram forms from the main window and raises a hover on one box. It
 * then checks the start of the explanation in lblExplain and opens the linked demo form from
 * inside the first dialog's modal loop. The nested funOpen calls work because each one installs
 * its own timer, and the inner form is closed before the outer drive returns.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static DesApplication.Tests.clssUi;

namespace DesApplication.Tests
{
    /// <summary>The three diagram forms: a hovered box explains itself, a click opens its demo.</summary>
    public class frmDiagramTests
    {
        static void funHover(Form f, string strBox)
        {
            // OnMouseHover is protected on Control, so reflection raises it directly instead of
            // moving a real mouse.
            typeof(Control).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(funField<Button>(f, strBox), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void GeneralAlgorithmExplainsAndOpensPermutation()
        {
            funRun(frm => funOpen(frm, "btnAlgorithm", "frmAlgorithmControls", f =>
            {
                funHover(f, "lbl_IP");
                Assert.StartsWith("First, the 8-bit plaintext passes through an initial permutation", funField<Label>(f, "lblExplain").Text);
                funOpen(f, "btnExplain", "frmPermutation", p => { });
            }));
        }

        [Fact]
        public void SingleRoundExplainsAndOpensSubstitution()
        {
            funRun(frm => funOpen(frm, "btnSingalAlgorithm", "frmAlgorithmControlsRounds", f =>
            {
                funHover(f, "lbl_Sub");
                Assert.StartsWith("The 8-bit result passes through a substitution function", funField<Label>(f, "lblExplain").Text);
                // Here the box lbl_Sub is itself clicked to open the demo, while the other two
                // tests click btnExplain.
                funOpen(f, "lbl_Sub", "frmSubstitution", p => { });
            }));
        }

        [Fact]
        public void FullAlgorithmExplainsAndOpensExpansion()
        {
            funRun(frm => funOpen(frm, "btnFullAlgorithm", "frmAlgorithm", f =>
            {
                funHover(f, "lbl_Ex");
                Assert.StartsWith("The R input is expanded to 8 bits", funField<Label>(f, "lblExplain").Text);
                funOpen(f, "btnExplain", "frmPermutationExpansion", p => { });
            }));
        }
    }
}
