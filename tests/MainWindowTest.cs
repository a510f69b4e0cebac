using System;
using System.IO;
using System.Windows.Forms;
using TORDATOR;

namespace Tests
{
    /// <summary>
    /// Starts the main window as Program.Main does, in a new empty working directory, with the MIDI
    /// stand-in's output captured in midi.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        private readonly string home = Environment.CurrentDirectory;
        private readonly TextWriter stdout = Console.Out;
        protected readonly StringWriter midi = new StringWriter();
        protected readonly MainForm form;

        protected MainWindowTest()
        {
            Ui.NewWorkingDirectory();
            Console.SetOut(midi);
            form = new MainForm();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (!form.IsDisposed)
                form.Close();
            Console.SetOut(stdout);
            Environment.CurrentDirectory = home;
        }
    }
}
