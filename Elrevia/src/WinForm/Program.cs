using System;
using System.Windows.Forms;

namespace WinForm
{
    class Program
    {
        [STAThread]
        static void Main()
        {
            // The form reads its argument through ParamStr, lists and saves, then closes on load.
            Application.Run(new TWinForm());
        }
    }
}
