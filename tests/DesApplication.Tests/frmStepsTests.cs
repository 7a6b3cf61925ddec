/*
 * Each test clicks a named button on the main window to open a teaching form, runs funRunToDone on
 * it, then checks what the form shows. The clssUi helpers do the opening and running, so each test
 * only names the button, the form and the final check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DesApplication.Tests.clssUi;

namespace DesApplication.Tests
{
    /// <summary>The teaching forms, each opened from the main window and run to "Done".</summary>
    public class frmStepsTests
    {
        static void funRunStep(string strButton, string strForm, Action<Form> check)
        {
            // The check runs inside the funOpen callback after funRunToDone returns, so it works
            // on the same form instance.
            funRun(frm => funOpen(frm, strButton, strForm, f =>
            {
                funRunToDone(f, 20);
                check(f);
            }));
        }

        static string funOutput(Form f)
        {
            // The label is looked up by the name lblExplain, so renaming it breaks every test
            // using this helper.
            return funField<Label>(f, "lblExplain").Text;
        }

        [Fact]
        public void PermutationGivesP10()
        {
            // Only the end of the text is compared, so the explanation before the quoted result
            // may change freely.
            funRunStep("btnPermutation", "frmPermutation", f => Assert.EndsWith("\"eehsMeTgas\"", funOutput(f)));
        }

        [Fact]
        public void ExpansionGivesEP()
        {
            funRunStep("btnPermutationExpansion", "frmPermutationExpansion", f => Assert.EndsWith("\"tTexextT\"", funOutput(f)));
        }

        [Fact]
        public void ContractionGivesP8()
        {
            funRunStep("btnPermutationContraction", "frmPermutationContraction", f => Assert.EndsWith("\"sesMaeeg\"", funOutput(f)));
        }

        [Fact]
        public void XorGivesBitwiseXor()
        {
            funRunStep("btnXor", "frmXor", f =>
            {
                var xor = funField<Dictionary<int, Button>>(f, "DicBtnXor");
                // Dictionary order is not guaranteed, so the entries are sorted by key before the
                // button texts are joined into one string.
                Assert.Equal("11001010", string.Concat(xor.OrderBy(k => k.Key).Select(k => k.Value.Text)));
            });
        }

        [Fact]
        public void ShiftRotatesEachHalf()
        {
            funRunStep("btnShift", "frmShift", f => Assert.EndsWith("\"heMeTsages\"", funOutput(f)));
        }
    }
}
