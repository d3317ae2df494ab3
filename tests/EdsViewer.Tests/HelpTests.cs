/*
 * Checks that the Help menu hands the .chm file beside the program to the help viewer. The viewer
 * is a shell script that writes its first argument into a file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EDS.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpHandsTheHelpFileBesideTheProgramToTheHelpViewer()
        {
            // Mono's Help.ShowHelp starts the program named in MONO_HELP_VIEWER; this one records
            // what it was given.
            string shown = EdsFiles.Write("shown.txt", "");
            string viewer = EdsFiles.Write("viewer.sh", "#!/bin/sh\necho \"$1\" > " + shown + "\n");
            // The script must be executable to be started as a program.
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            Ui.Run(() =>
            {
                using (frmMainGUI frm = new frmMainGUI(null))
                {
                    frm.Show();
                    Ui.Click(frm, "mnuHelp");
                }
            });

            // The viewer runs as its own process, so the test pumps messages until the file has
            // text.
            Assert.True(Ui.PumpUntil(() => File.ReadAllText(shown).Length > 0));
            // The argument is the file: form of the path under Application.StartupPath.
            Assert.Equal("file:" + Path.Combine(Application.StartupPath, "EdsHelp.chm"), File.ReadAllText(shown).Trim());
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(frmMainGUI).Assembly.Location), "EdsHelp.chm")));
        }
    }
}
