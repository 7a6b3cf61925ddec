using Microsoft.Win32;
using System.Windows.Forms;

namespace DesApplication
{
    /// <summary>
    /// Interface language choices.
    /// </summary>
    public enum Lang 
    {
         en, ar
    }
    /// <summary>
    /// Ways a running step can be interrupted.
    /// </summary>
    public enum InterruptClass
    {
        Nothing, Cancel, EndFast
    }
}
