/*
 * Steps one control toward another control's location by at most Move pixels on each axis, and
 * reports whether it had already arrived. Callers invoke funMove once per timer tick until it
 * returns true.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DesApplication
{
    public class clssDes
    {
        public bool funMove(int Move , Control Btn ,Control Lbl)
        {
            bool boo = false;
            bool boo1 = false;

            // Each axis moves on its own, and an overshoot is clamped to the target. For example,
            // X 100 heading to 103 with Move 5 becomes 105, then is set to 103.
            if (Btn.Location.X < Lbl.Location.X)
            {
                Btn.Location = new Point(Btn.Location.X + Move , Btn.Location.Y);
                Btn.BringToFront();

                if (Btn.Location.X > Lbl.Location.X)
                {
                    Btn.Location = new Point(Lbl.Location.X , Btn.Location.Y);
                }
            }

            else if (Btn.Location.X > Lbl.Location.X)
            {
                Btn.Location = new Point(Btn.Location.X - Move, Btn.Location.Y);
                Btn.BringToFront();

                if (Btn.Location.X < Lbl.Location.X)
                {
                    Btn.Location = new Point(Lbl.Location.X , Btn.Location.Y);
                }
            }
            else
            {
                boo = true;
            }

            if (Btn.Location.Y < Lbl.Location.Y)
            {
                Btn.Location = new Point(Btn.Location.X , Btn.Location.Y + Move);
                Btn.BringToFront();

                if (Btn.Location.Y > Lbl.Location.Y)
                {
                    Btn.Location = new Point(Btn.Location.X , Lbl.Location.Y);
                }
            }

            else if (Btn.Location.Y > Lbl.Location.Y)
            {
                Btn.Location = new Point(Btn.Location.X , Btn.Location.Y - Move);
                Btn.BringToFront();

                if (Btn.Location.Y < Lbl.Location.Y)
                {
                    Btn.Location = new Point(Btn.Location.X , Lbl.Location.Y);
                }
            }
            else
            {
                boo1 = true;
            }

            // boo and boo1 are set only where an axis was already equal before this call, so true
            // comes one call after the final step lands. A Move of 0 never arrives unless the
            // control is already there.
            if (boo && boo1)
            {
                return true;
            }

            else
            {
                return false;
            }
        }
    }
}
