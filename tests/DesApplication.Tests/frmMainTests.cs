/*
 * Drives frmMain directly. The tests check that twelve of its buttons each open their mapped form,
 * that the About menu item shows name and version, and that two demo forms run to completion.
 * Their results are read from private fields by reflection through funField, and each dialog is
 * closed by funOpen so the click that opened it returns.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DesApplication.Tests.clssUi;

namespace DesApplication.Tests
{
    public class frmMainTests
    {
        [Fact]
        public void MainWindowButtonsOpenTheirForms()
        {
            funRun(frm =>
            {
                Assert.StartsWith("DES Algorithm Teacher", frm.Text);
                string[,] map =
                {
                    { "btnAlgorithm", "frmAlgorithmControls" }, { "btnSingalAlgorithm", "frmAlgorithmControlsRounds" },
                    { "btnFullAlgorithm", "frmAlgorithm" }, { "btnExample", "frmDesNormalNewPanel" },
                    { "btnPermutation", "frmPermutation" }, { "btnPermutationExpansion", "frmPermutationExpansion" },
                    { "btnPermutationContraction", "frmPermutationContraction" }, { "btnXor", "frmXor" },
                    { "btnSubstitution", "frmSubstitution" }, { "btnShift", "frmShift" },
                    { "btnEmail", "frmEmail" }, { "btnRating", "frmRating" },
                };
                // Each row pairs a button field with the form type name it must show. The dialog
                // is pumped for 100 ms and then closed, so the next click can run.
                for (int i = 0; i < map.GetLength(0); i++)
                    funOpen(frm, map[i, 0], map[i, 1], f => funPump(100));
            });
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            funRun(frm =>
            {
                ToolStripItem about = funField<ToolStripItem>(frm, "ToolAbout");
                // The button overload of funOpen reads a Button field, so the ToolStripItem is
                // clicked through the overload that takes an open action.
                funOpen("frmAbout", f =>
                {
                    Assert.Equal("DES Explain", funField<Label>(f, "lblName").Text);
                    Assert.Equal("Version 1.1", funField<Label>(f, "lblVersion").Text);
                }, () => about.PerformClick());
            });
        }

        [Fact]
        public void SubstitutionRunsToItsResult()
        {
            funRun(frm => funOpen(frm, "btnSubstitution", "frmSubstitution", f =>
            {
                funRunToDone(f, 20);
                var result = funField<System.Collections.Generic.Dictionary<int, Button>>(f, "DicBteResultSbox");
                // Result buttons are ordered by key before their texts are joined.
                Assert.Equal("1001", string.Concat(result.OrderBy(k => k.Key).Select(k => k.Value.Text)));
            }));
        }

        [Fact]
        public void FullExampleGivesKeysAndCiphertext()
        {
            funRun(frm => funOpen(frm, "btnExample", "frmDesNormalNewPanel", f =>
            {
                // Speed is raised to at least 50 for the longer full example. It stays set for
                // later tests.
                funRunToDone(f, 50);
                int[,] keys = funField<int[,]>(f, "VarSubKeys2");
                string k1 = "", k2 = "";
                // Row 0 and row 1 of VarSubKeys2 each give eight bits, joined into a string.
                for (int i = 0; i < 8; i++) { k1 += keys[0, i]; k2 += keys[1, i]; }
                Assert.Equal("11101001", k1);
                Assert.Equal("10100111", k2);
                // string.Concat on an int array joins the digits with no separator.
                Assert.Equal("10001010", string.Concat(funField<int[]>(f, "VarIP_1")));
            }));
        }
    }
}
