using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the next modal dialog (a MessageBox or a dialog form) that the code under test opens
    /// on this thread, as a user would, by setting its DialogResult.
    /// </summary>
    public static class Dialogs
    {
        public static void Answer(DialogResult answer, Func<Form, bool> which = null)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && (which == null || which(f)));
                if (dialog == null)
                    return;
                timer.Dispose();
                dialog.DialogResult = answer;
            };
            timer.Start();
        }
    }
}
