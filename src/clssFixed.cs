/*
 * Holds application-wide settings as static fields and offers helpers that apply one operation to
 * every button in a dictionary. Each helper walks keys 1 to Count in order, so the dictionaries
 * must be keyed from 1 with no gaps. The funCopy overloads copy text from an array, or location
 * from other controls, and the remaining helpers change visibility, z-order, focus or the enabled
 * state.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DesApplication
{
    public class clssFixed
    {
        public static bool IsAppUpdate;
        public static string AppUpdate;
        public static string AppUpdateWebSite;

        public static int AppNo = 1;
        /// <summary>
        /// Reads the dbDesAlgo entry from the application configuration. The null-conditional and
        /// coalescing operators fall back to the built-in string when that entry is absent, instead
        /// of throwing.
        /// </summary>
        public static string dbConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["dbDesAlgo"]?.ConnectionString ?? "workstation id=sql.example;packet size=4096;user id=YOUR_DB_USER;pwd=YOUR_DB_PASSWORD;data source=sql.example;persist security info=False;initial catalog=dbDesAlgo";

        public static string ApplicationName;
        public static string ApplicationVersion;

        public static string InfoCountry;

        /// <summary>
        /// Step size passed to clsDes.funMove by clssExpandBlink. Because it is static, a value set
        /// by one form (frmShift sets 2) applies everywhere.
        /// </summary>
        public static int Speed;

        public static int SizeCon;
        public static int intFontSize;
        public static int zoom;
        public static bool isTest;

        /// <summary>
        /// Element i goes to button i+1, so the array needs at least DicBtn.Count items.
        /// </summary>
        public void funCopy(Dictionary<int, Button> DicBtn, int[] intArry, bool isToFront)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].Text = intArry[i].ToString();

                if (isToFront)
                    DicBtn[i + 1].BringToFront();
            }
        }

        public void funCopy(Dictionary<int, Button> DicBtn, string[] intArry, bool isToFront)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].Text = intArry[i].ToString();

                if (isToFront)
                    DicBtn[i + 1].BringToFront();
            }
        }

        /// <summary>
        /// Each label's Tag names the button to place on it, so label 2 with Tag 7 moves button 7
        /// onto label 2. The loop runs over the label count, and every Tag must be a key of DicBtn.
        /// A null Tag converts to 0.
        /// </summary>
        public void funCopy(Dictionary<int, Button> DicBtn, Dictionary<int, Label> DicLbl, bool isToFront)
        {
            for (int i = 0; i < DicLbl.Count; i++)
            {
                int LabelNumber = Convert.ToInt16(DicLbl[i + 1].Tag);

                DicBtn[LabelNumber].Location = DicLbl[i + 1].Location;

                if (isToFront)
                    DicBtn[LabelNumber].BringToFront();
            }
        }

        /// <summary>
        /// Iterates by DicBtn2.Count, so DicBtn must hold at least that many keys.
        /// </summary>
        public void funCopy(Dictionary<int, Button> DicBtn, Dictionary<int, Button> DicBtn2, bool isToFront)
        {
            for (int i = 0; i < DicBtn2.Count; i++)
            {
                DicBtn[i + 1].Location = DicBtn2[i + 1].Location;

                if (isToFront)
                    DicBtn[i + 1].BringToFront();
            }
        }
        /// <summary>
        /// Copies text only, and it also iterates by DicBtn2's count.
        /// </summary>
        public void funCopyText(Dictionary<int, Button> DicBtn, Dictionary<int, Button> DicBtn2)
        {
            for (int i = 0; i < DicBtn2.Count; i++)
            {
                DicBtn[i + 1].Text = DicBtn2[i + 1].Text;
            }
        }
        public void funDisable(Dictionary<int, Button> DicBtn)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].Enabled = false;
            }
        }

        public void funShow(Dictionary<int, Button> DicBtn)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].Show();
                DicBtn[i + 1].BringToFront();
            }
        }

        /// <summary>
        /// Each button is focused in turn, which leaves focus on the button with the highest key.
        /// </summary>
        public void funShow2(Dictionary<int, Button> DicBtn)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].Show();
                DicBtn[i + 1].BringToFront();
                DicBtn[i + 1].Focus();
            }
        }

        public void funHide(Dictionary<int, Button> DicBtn)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].Hide();
            }
        }

        public void funToFront(Dictionary<int, Button> DicBtn)
        {
            for (int i = 0; i < DicBtn.Count; i++)
            {
                DicBtn[i + 1].BringToFront();
            }
        }
    }

    public enum Lang 
    {
         en, ar
    }
    public enum InterruptClass
    {
        Nothing, Cancel, EndFast
    }
}
