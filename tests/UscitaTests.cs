using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Tris.Tests
{
    /// <summary>
    /// Quitting ends the process, so it is tried on Tris.exe run as a child, with Ctrl+Q sent to its
    /// window by xdotool. The in-process tests show no window, so the child's is the one shown.
    /// </summary>
    public class UscitaTests
    {
        /// <summary>
        /// A folder in the place of tris.ini cannot be written, as in a program folder that is
        /// not writable: the settings are lost, but the program still ends.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CtrlQ_SaysGoodbye_SavesTheSettingsBesideTheExe_AndEnds(bool iniNonScrivibile)
        {
            string exe = typeof(Form1).Assembly.Location;
            string ini = Path.Combine(Path.GetDirectoryName(exe), "tris.ini");
            if (iniNonScrivibile)
                Directory.CreateDirectory(ini);
            else
                File.WriteAllText(ini, "SKIPINTRO=True\nLEVEL=2\n");
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            StringBuilder uscita = new StringBuilder();
            Func<string> scritto = () => { lock (uscita) return uscita.ToString(); };

            using (Process tris = Process.Start(info))
            {
                try
                {
                    tris.OutputDataReceived += (s, e) => { lock (uscita) uscita.AppendLine(e.Data); };
                    tris.BeginOutputReadLine();
                    for (int i = 0; i < 300 && !scritto().Contains("Tocca a te"); i++)
                        Thread.Sleep(100);
                    Xdotool("key --window " + Xdotool("search --sync --onlyvisible --name ^Tris$").Split('\n')[0] + " ctrl+q");

                    Assert.True(tris.WaitForExit(30000), scritto());
                    tris.WaitForExit();
                    Assert.Equal(0, tris.ExitCode);
                    Assert.Contains("[voce] Esci dal gioco", scritto());
                    if (!iniNonScrivibile)
                        Assert.Equal(new[] { "SILENT=False", "SKIPINTRO=True", "LEVEL=2" }, File.ReadAllLines(ini));
                }
                finally
                {
                    if (!tris.HasExited)
                        tris.Kill();
                    if (iniNonScrivibile)
                        Directory.Delete(ini);
                    else
                        File.Delete(ini);
                }
            }
        }

        private static string Xdotool(string argomenti)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", argomenti);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process xdotool = Process.Start(info))
            {
                string risposta = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return risposta;
            }
        }
    }
}
