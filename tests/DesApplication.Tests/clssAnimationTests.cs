/*
 * Exercises the animation classes on a bare form that funOnForm builds inside funRun, so every
 * test runs on the main window's STA thread, with messages pumped by funWait or funCountBoxes.
 * funCountBoxes polls the open forms with a WinForms timer while it pumps, so a message box raised
 * from an animation is counted and closed rather than left blocking the loop. The tests check
 * three things: that each partly wired animation raises exactly one box within 600 ms, that
 * clssShift can be started twice on one instance, and that clssMoveScroll reaches its finished
 * state when already scrolled to the bottom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DesApplication.Tests.clssUi;

namespace DesApplication.Tests
{
    /// <summary>The animation classes that the Full Example drives, on a form of their own.</summary>
    public class clssAnimationTests
    {
        /// <summary>Runs act on the UI thread with a shown form of n buttons, each on its label.</summary>
        static void funOnForm(int n, Action<Form, Dictionary<int, Button>, Dictionary<int, Label>> act)
        {
            // funRun supplies the UI thread and ignores the main window it passes, and the using
            // block disposes the test form before funRun hides the main window.
            funRun(main =>
            {
                using (Form frm = new Form { ClientSize = new Size(400, 200) })
                {
                    var buttons = new Dictionary<int, Button>();
                    var labels = new Dictionary<int, Label>();
                    for (int i = 1; i <= n; i++)
                    {
                        // Each label and its button share one 30 by 20 box, spaced 40 pixels per
                        // index, so index 3 sits at x 120, y 100.
                        labels[i] = new Label { Location = new Point(40 * i, 100), Size = new Size(30, 20) };
                        buttons[i] = new Button { Location = new Point(40 * i, 100), Size = new Size(30, 20), Text = i.ToString() };
                        frm.Controls.Add(labels[i]);
                        frm.Controls.Add(buttons[i]);
                    }
                    // The form is shown before act runs, so the controls are created and placed on
                    // screen when the animations start.
                    frm.Show();
                    act(frm, buttons, labels);
                }
            });
        }

        /// <summary>Runs start, then pumps for ms, closing each message box that opens; returns how many did.</summary>
        static int funCountBoxes(Action start, int ms)
        {
            int count = 0;
            // A closed box can stay in OpenForms until later messages are handled, so seen stops
            // it from being counted twice.
            HashSet<Form> seen = new HashSet<Form>();
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            Timer tm = new Timer { Interval = 20 };
            tm.Tick += (s, e) =>
            {
                // Forms are matched by type name, not by type, and ToList copies the list first
                // because Close removes a form from OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    if (seen.Add(box)) { count++; box.Close(); }
            };
            tm.Start();
            // The timer is already running when start is called, so a box that start opens modally
            // is still closed from inside that box's own loop. With ms at 0 the loop below never
            // runs, and only boxes raised during start are counted.
            start();
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
            // Disposing the timer stops it, so no later box in the test is closed by this helper.
            tm.Dispose();
            return count;
        }

        [Fact]
        public void AnimationsStopAfterAFailedTick()
        {
            funOnForm(3, (frm, buttons, labels) =>
            {
                // A button with no label, a button key gap, a missing blink label.
                clssMoveToLabel move = new clssMoveToLabel();
                // All three buttons are added but only label 1, so buttons 2 and 3 have no
                // matching label.
                foreach (var b in buttons) move.DicBtn[b.Key] = b.Value;
                move.DicLbl[1] = labels[1];
                Assert.Equal(1, funCountBoxes(move.funStart, 600));

                clssPermute permute = new clssPermute();
                // Keys 1 and 3 leave a gap at 2 in the button keys.
                permute.DicBtn[1] = buttons[1];
                permute.DicBtn[3] = buttons[3];
                permute.DicLbl[1] = labels[1];
                permute.DicLbl[2] = labels[2];
                Assert.Equal(1, funCountBoxes(permute.funStart, 600));

                clssPermuteBlink blink = new clssPermuteBlink();
                blink.DicBtn[1] = buttons[1];
                blink.DicLbl[1] = labels[1];
                Assert.Equal(1, funCountBoxes(blink.funStart, 600));
            });
        }

        [Fact]
        public void ShiftRunsAgainOnTheSameInstance()
        {
            funOnForm(4, (frm, buttons, labels) =>
            {
                clssShift shift = new clssShift();
                foreach (var b in buttons) { shift.DicBtnShift[b.Key] = b.Value; shift.DicLblShift[b.Key] = labels[b.Key]; }
                // Speed is raised to at least 20 and kept if it was already higher. It is static,
                // so the value carries into later tests.
                clssFixed.Speed = Math.Max(clssFixed.Speed, 20);
                shift.funStart(1, 4, 2);
                funWait(() => shift.isFinished == 2, 30);
                Assert.Equal("3", buttons[1].Tag);
                // funCountBoxes with 0 ms calls funStart once without pumping, so this checks that
                // the restart raises no box synchronously.
                Assert.Equal(0, funCountBoxes(() => shift.funStart(1, 4, 1), 0));
                funWait(() => shift.isFinished == 2, 30);
                // Tags are compared as strings: button 1 reads "3" after the run with last
                // argument 2, then "2" after the run with 1.
                Assert.Equal("2", buttons[1].Tag);
            });
        }

        [Fact]
        public void ScrollStopsAtTheBottom()
        {
            funOnForm(1, (frm, buttons, labels) =>
            {
                frm.AutoScroll = true;
                // A label at y 600 lies below the 200 pixel client area and so gives the form a
                // scroll range. Setting a position past that range is clamped by WinForms to the
                // bottom.
                Label far = new Label { Location = new Point(10, 600), Size = new Size(30, 20) };
                frm.Controls.Add(far);
                frm.AutoScrollPosition = new Point(0, 1000);
                clssMoveScroll scroll = new clssMoveScroll { frm = frm, ConMax = far, SpaceBefor = 10 };
                scroll.funStart();
                // The test passes only if isFinished reaches 2 within 10 seconds from that bottom
                // position.
                funWait(() => scroll.isFinished == 2, 10);
            });
        }
    }
}
