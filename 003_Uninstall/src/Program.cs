/*
 * Asks the user to confirm, and only on Yes starts Windows Installer to uninstall a package.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Uninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            if (MessageBox.Show("确定要卸载 \"优效识谱EMH\"吗?", "卸载程序", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The /x switch uninstalls and /qr shows reduced UI; the process is not awaited.
                Process.Start(Environment.SystemDirectory + "\\msiexec.exe", "/x {3479FEC5-D730-4A51-A75B-0EFCA82DB4A8} /qr");
            }
        }
    }
}
