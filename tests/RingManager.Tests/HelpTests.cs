using System.IO;
using System.Windows.Forms;
using RingManagerGUI;
using Xunit;

namespace RingManager.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpFileOfEachLanguageIsBesideTheProgram()
        {
            // Under the test host Application.StartupPath is the host's folder, so the path the
            // program computes is taken relative to it and looked up beside the built program.
            string program = Path.GetDirectoryName(new System.Uri(typeof(RingManager_MainForm).Assembly.CodeBase).LocalPath);
            using (RingManager_MainForm form = new RingManager_MainForm(""))
            {
                foreach (string language in new[] { "english", "italiano" })
                {
                    GuiTests.Field<ToolStripMenuItem>(form, language + "ToolStripMenuItem").PerformClick();
                    string help = GuiTests.Field<HelpProvider>(form, "helpProvider").HelpNamespace;
                    Assert.StartsWith(Application.StartupPath, help);
                    Assert.EndsWith("-" + language.Substring(0, 2) + ".chm", help);
                    string file = program + help.Substring(Application.StartupPath.Length).Replace('\\', Path.DirectorySeparatorChar);
                    Assert.True(File.Exists(file), file);
                }
            }
        }
    }
}
