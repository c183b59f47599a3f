/*
 * Shows modal error and information message boxes with only an OK button, each titled with the
 * program's assembly title.
 */
using System.Windows.Forms;

namespace SubsReTimer
{
    public static class UtilsMsg
    {
        public static void showErrMsg(string msg)
        {
            MessageBox.Show(msg, UtilsAssembly.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }



        public static void showInfoMsg(string msg)
        {
            MessageBox.Show(msg, UtilsAssembly.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
