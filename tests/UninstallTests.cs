/*
 * Runs the Uninstall program's private Main through reflection with a preset dialog answer.
 * Returns whatever the launched installer wrote to the log file named in MSIEXEC_LOG.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class UninstallTests
    {
        private static string RunMain(DialogResult answer)
        {
            string log = Path.GetTempFileName();
            // Set before Main runs, so the process it starts inherits the variable and knows where
            // to write.
            Environment.SetEnvironmentVariable("MSIEXEC_LOG", log);
            Dialogs.Answer(answer);
            // Passing true makes a missing type or assembly throw instead of returning null.
            Type program = Type.GetType("Uninstall.Program, Uninstall", true);
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            // The stand-in runs as its own process; give it a moment to write.
            for (int i = 0; i < 50 && new FileInfo(log).Length == 0; i++)
                Thread.Sleep(100);
            // The wait is at most 50 × 100 ms = 5 seconds. The file is still empty if no process
            // wrote to it.
            string started = File.ReadAllText(log);
            File.Delete(log);
            return started;
        }

        [Fact]
        public void YesStartsTheInstallerWithTheRemoveArguments_NoStartsNothing()
        {
            Assert.Equal("/x {3479FEC5-D730-4A51-A75B-0EFCA82DB4A8} /qr\n", RunMain(DialogResult.Yes));
            // Expecting an empty log means this case always waits the full five seconds.
            Assert.Equal("", RunMain(DialogResult.No));
        }
    }
}
