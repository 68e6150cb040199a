/*
 * Round-trips a channel plan through the XML plan file, both through FormMain's menus with Ui
 * answering the dialogs and directly through FileTools save and read. Plans are compared as
 * Ui.Describe text of every channel and system property, so equal strings mean every value came
 * back. Other tests check that opening a file of the other region switches FormMain.Country and
 * the grid, that the language setting changes element names but not what reads back, and that a
 * file lacking channel fields reads as null. FormMain.Country is static and shared, so each test
 * sets it before use.
 */
using System.IO;
using System.Windows.Forms;
using GardaNo._0;
using GardaNo._0.Data;
using GardaNo._0.Properties;
using Xunit;

namespace GardaNo.Tests
{
    public class PlanFileTests
    {
        /// <summary>
        /// A new GUID name in the temp folder keeps tests from sharing a plan file.
        /// </summary>
        static string NewPath()
        {
            return Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".xml");
        }

        [Fact]
        public void SaveAsThenOpenGivesBackThePlan()
        {
            string path = NewPath();
            using (var main = Ui.StartMain())
            {
                var plan = Ui.Get<DataApplication>(main, "dataApplication");
                // These edits make the plan differ from what New gives, so the NotEqual check
                // below proves New really replaced the values.
                plan.dataChannelInfor[2].RxCtsDcs = 5;
                plan.dataChannelInfor[2].RxByCtcOrDcsFlag = true;
                plan.dataChannelInfor[3].BusyLock = 1;
                plan.dataSysInfor.TimeOutTOT = 18;
                string saved = Ui.Describe(plan);
                Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_SaveAs").PerformClick(), Ui.ChooseFile(path));
                Assert.Contains("<DataChannelInfo>", File.ReadAllText(path));

                // New asks first, and Yes lets it go on; the field is fetched again after each
                // command, so the checks see whatever object the form holds then.
                Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_New").PerformClick(), Ui.Answer(DialogResult.Yes));
                Assert.NotEqual(saved, Ui.Describe(Ui.Get<DataApplication>(main, "dataApplication")));
                Ui.AnswerDialogs(() => Ui.Item(main, "tsBtn_Open").PerformClick(), Ui.ChooseFile(path));
                Assert.Equal(saved, Ui.Describe(Ui.Get<DataApplication>(main, "dataApplication")));
                // The grid must also show the reopened values, not only the data object.
                Assert.Equal("D032N", Ui.Grid(main).Rows[2].Cells[3].Value);
            }
        }
    
        [Fact]
        public void ChinesePlanUsesChineseNamesAndOpensTheSame()
        {
            string path = NewPath();
            // FileTools runs here without a form, so the region is set on the static directly.
            FormMain.Country = "FCC";
            var plan = new DataApplication();
            plan.dataChannelInfor[5].PowerMode = 0;
            plan.dataSysInfor.VoxLevel = 4;
            // Settings.Default is global, so the language is restored in finally even if save
            // throws, keeping later tests unaffected.
            string lang = Settings.Default.lang;
            Settings.Default.lang = "Chinese";
            try
            {
                // Disposing the stream flushes and closes it before the file is read back.
                using (var stream = File.Create(path))
                    Assert.True(new FileTools().save(stream, plan));
            }
            finally
            {
                Settings.Default.lang = lang;
            }
            Assert.Contains("<信道参数列表>", File.ReadAllText(path));
            // read is called after the language is restored, so it must accept the Chinese element
            // names whatever the current setting.
            Assert.Equal(Ui.Describe(plan), Ui.Describe(new FileTools().read(path)));
        }

        [Fact]
        public void OpeningAFileOfTheOtherRegionSwitchesToIt()
        {
            string ce = NewPath();
            string fcc = NewPath();
            using (var main = Ui.StartMain())
            {
                var grid = Ui.Grid(main);
                Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_SaveAs").PerformClick(), Ui.ChooseFile(fcc));
                // Ctrl+E puts the program in the CE region, as the root element of the next saved
                // file shows.
                Ui.Key(main, Keys.Control | Keys.E);
                Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_SaveAs").PerformClick(), Ui.ChooseFile(ce));
                Assert.StartsWith("<CE>", File.ReadAllLines(ce)[1]);

                // Switching back to FCC first means the open itself must change the region.
                Ui.Key(main, Keys.Control | Keys.F);
                Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_Open").PerformClick(), Ui.ChooseFile(ce));
                Assert.Equal("CE", FormMain.Country);
                Assert.Equal(16, grid.Rows.Count);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "mS_Program_Read").Checked);

                Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_Open").PerformClick(), Ui.ChooseFile(fcc));
                Assert.Equal("FCC", FormMain.Country);
                Assert.Equal(22, grid.Rows.Count);
                Assert.Equal("462.72500", grid.Rows[21].Cells[1].Value);
            }
        }

        [Fact]
        public void UnreadableFileGivesNoPlan()
        {
            string path = NewPath();
            // Root and container elements are right, but the channel has no fields beyond its ID;
            // read must return null rather than throw or give a partial plan.
            File.WriteAllText(path, "<FCC><DataChannelInfo><ChannelInfo ChannelID=\"0\" /></DataChannelInfo></FCC>");
            Assert.Null(new FileTools().read(path));
        }
    }
}
