using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers or uses the next modal dialog (a MessageBox or a dialog form) that the code under
    /// test opens on this thread, as a user would, from inside the dialog's modal loop.
    /// </summary>
    public static class Dialogs
    {
        public static void Answer(DialogResult answer, Func<Form, bool> which = null)
        {
            Use(dialog => dialog.DialogResult = answer, which);
        }

        public static Timer Use(Action<Form> act, Func<Form, bool> which = null)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && (which == null || which(f)));
                if (dialog == null)
                    return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens a modal dialog with open and uses it with act; a failure in act closes the dialog
        /// and is thrown here, once the dialog is gone.
        /// </summary>
        public static void Use(Action open, Action<Form> act, Func<Form, bool> which = null)
        {
            ExceptionDispatchInfo failure = null;
            using (Use(dialog =>
            {
                try { act(dialog); }
                catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); dialog.Close(); }
            }, which))
                open();
            if (failure != null)
                failure.Throw();
        }
    }
}
