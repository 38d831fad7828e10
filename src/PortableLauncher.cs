using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class PortableLauncher
{
    /// <summary>
    /// Exit codes: 1 when the target file is missing, 0 when the --check probe passes or the launch
    /// is started, 2 when starting throws.
    /// </summary>
    [STAThread]
    private static int Main(string[] args)
    {
        // Paths are built from the launcher's own folder rather than the current directory, so a
        // shortcut run from elsewhere still finds the Program subfolder.
        string root = AppDomain.CurrentDomain.BaseDirectory;
        string programDir = Path.Combine(root, "Program");
        string target = Path.Combine(programDir, "Better HSR-Currency Wars V11.exe");
        if (!File.Exists(target))
        {
            // With --check as the first argument, a missing target returns 1 without showing a
            // dialog.
            if (args.Length == 0 || !string.Equals(args[0], "--check", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("没有找到程序文件：\r\n" + target + "\r\n\r\n请完整解压整个压缩包后再启动，不要只复制或单独运行这个 EXE。",
                    "Better HSR-Currency Wars V12.4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return 1;
        }
        // --check only tests that the target exists and never starts it.
        if (args.Length > 0 && string.Equals(args[0], "--check", StringComparison.OrdinalIgnoreCase))
        {
            return 0;
        }
        try
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = target;
            // Setting the working directory to the Program folder lets the target resolve its
            // relative file paths from there.
            startInfo.WorkingDirectory = programDir;
            startInfo.UseShellExecute = true;
            Process.Start(startInfo);
            return 0;
        }
        catch (Exception ex)
        {
            MessageBox.Show("启动失败：\r\n" + ex.Message, "Better HSR-Currency Wars V12.4", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 2;
        }
    }
}
