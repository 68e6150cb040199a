/*
 * Drives a live FormMain through its menus, toolbar and shortcuts, then checks what it shows and
 * what reaches its data and the stored settings. Each test hands Ui.AnswerDialogs an action and
 * one handler for each dialog it should raise, and reads the dialogs' texts from the result by
 * index. Tests that move the setting file or change stored settings put them back in finally
 * blocks, so later tests start from the same state.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GardaNo._0;
using GardaNo._0.Data;
using GardaNo._0.Properties;
using Xunit;

namespace GardaNo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheFccPlanAndTheStatusPanel()
        {
            using (var main = Ui.StartMain())
            {
                var grid = Ui.Grid(main);
                // The FCC plan has 22 rows; the CE plan checked further down has 16.
                Assert.Equal(22, grid.Rows.Count);
                Assert.Equal("462.56250", grid.Rows[0].Cells[1].Value);
                Assert.Equal("67.0", grid.Rows[0].Cells[3].Value);
                // Row 0 shows a tone value and row 7 a D-prefixed code in the same column.
                Assert.Equal("D243N", grid.Rows[7].Cells[3].Value);
                Assert.Equal("Software Version: V1.1.2", Ui.Get<Label>(main, "label_model").Text);
                Assert.Equal("FRS", Ui.Get<Label>(main, "label_FreqRange").Text);
                // Only items with Available set are compared, so hidden top-level menus are not
                // counted.
                Assert.Equal(new[] { "File", "Edit", "Setting", "Help" },
                    main.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
            }
        }

        [Fact]
        public void StartWithoutSettingFileWarnsAndCloses()
        {
            // The file is moved aside rather than deleted so the finally block can put it back.
            string file = System.AppDomain.CurrentDomain.BaseDirectory + "Setting.xml";
            File.Move(file, file + ".away");
            try
            {
                var main = new FormMain();
                // Mono's Show throws once Load has closed the form.
                var shown = Ui.AnswerDialogs(() => Assert.Throws<System.ObjectDisposedException>(() => main.Show()), Ui.Answer(DialogResult.OK));
                // The warning is the first captured text, and the form ends disposed instead of
                // shown.
                Assert.StartsWith("Warning Setting.xml file is missing!", shown[0]);
                Assert.True(main.IsDisposed);
            }
            finally
            {
                File.Move(file + ".away", file);
            }
        }

        [Fact]
        public void NewAsksBeforeItClearsThePlan()
        {
            using (var main = Ui.StartMain())
            {
                // PowerMode is set to 0 first because clearing the plan sets it back to 1, which
                // makes a clear visible.
                Ui.Get<DataApplication>(main, "dataApplication").dataChannelInfor[0].PowerMode = 0;
                // Answering No must leave the edited value in place.
                Ui.AnswerDialogs(() => Ui.Item(main, "tsBtn_New").PerformClick(), Ui.Answer(DialogResult.No));
                Assert.Equal(0, Ui.Get<DataApplication>(main, "dataApplication").dataChannelInfor[0].PowerMode);
                // Both the toolbar button and the File menu item are exercised.
                var shown = Ui.AnswerDialogs(() => Ui.Item(main, "mS_File_New").PerformClick(), Ui.Answer(DialogResult.Yes));
                Assert.StartsWith("Confirmation All Data will Clear?", shown[0]);
                Assert.Equal(1, Ui.Get<DataApplication>(main, "dataApplication").dataChannelInfor[0].PowerMode);
            }
        }

        [Fact]
        public void RegionShortcutsSwitchBetweenCeAndFcc()
        {
            using (var main = Ui.StartMain())
            {
                // FormMain.Country is static, so the test switches back to FCC to leave it as the
                // other tests expect.
                Ui.Key(main, Keys.Control | Keys.E);
                Assert.Equal("CE", FormMain.Country);
                Assert.Equal(16, Ui.Grid(main).Rows.Count);
                Assert.Equal("446.00625", Ui.Grid(main).Rows[0].Cells[1].Value);
                Ui.Key(main, Keys.Control | Keys.F);
                Assert.Equal("FCC", FormMain.Country);
                Assert.Equal(22, Ui.Grid(main).Rows.Count);
            }
        }
    
        [Fact]
        public void FunctionDialogOkKeepsEditsAndCancelDropsThem()
        {
            using (var main = Ui.StartMain())
            {
                var system = Ui.Get<DataApplication>(main, "dataApplication").dataSysInfor;
                Ui.AnswerDialogs(() => Ui.Item(main, "tsBtn_SysInfo").PerformClick(), f =>
                {
                    // The value is changed and then the dialog is cancelled, so TimeOutTOT must
                    // keep its starting 6.
                    Ui.Get<ComboBox>(f, "cbB_TOT").SelectedValue = 18;
                    Ui.Click(f, "btn_Cancel");
                });
                Assert.Equal(6, system.TimeOutTOT);
                Ui.AnswerDialogs(() => Ui.Item(main, "mS_Edit_SystemInfo").PerformClick(), f =>
                {
                    Ui.Get<ComboBox>(f, "cbB_TOT").SelectedValue = 18;
                    Ui.Get<CheckBox>(f, "BTSwitchCK").Checked = false;
                    Ui.Click(f, "btn_OK");
                });
                // After OK the changes land in the same dataSysInfor object that was read before
                // the dialog opened.
                Assert.Equal(18, system.TimeOutTOT);
                Assert.Equal(0, system.BTEnableSwitch);
                // Vox level OFF turns Vox off, whatever it was.
                Assert.Equal(0, system.VoxEnable);
            }
        }

        [Fact]
        public void CommunicationPortIsShownKeptAndReadAtStart()
        {
            string saved = Settings.Default.comPort;
            // Last throws on an empty list, so this test needs at least one serial port on the
            // machine.
            string port = System.IO.Ports.SerialPort.GetPortNames().Last();
            try
            {
                using (var main = Ui.StartMain())
                {
                    Ui.AnswerDialogs(() => Ui.Item(main, "mS_Setting_CommunicationPort").PerformClick(), f =>
                    {
                        Ui.Get<ComboBox>(f, "cbB_Port").SelectedItem = port;
                        Ui.Click(f, "btn_OK");
                    });
                    Assert.Equal(port, Ui.Get<Label>(main, "label_Port").Text);
                }
                // Reload rereads saved settings, so this shows that the dialog's Save reached
                // storage, not only memory.
                Settings.Default.Reload();
                Assert.Equal(port, Settings.Default.comPort);
                // A fresh main form must read the port back from the settings at start.
                using (var main = Ui.StartMain())
                    Assert.Equal(port, Ui.Get<Label>(main, "label_Port").Text);
            }
            finally
            {
                // Putting back and saving the earlier port keeps the test from altering the stored
                // setting.
                Settings.Default.comPort = saved;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void LanguageDialogRelabelsMenusToolbarAndGrid()
        {
            using (var main = Ui.StartMain())
            {
                try
                {
                    Ui.AnswerDialogs(() => Ui.Item(main, "mS_Setting_LanguageSelect").PerformClick(), f =>
                    {
                        Ui.Get<RadioButton>(f, "rB_Chinese").Checked = true;
                        Ui.Click(f, "btn_OK");
                    });
                    // FormLanguage only sets lang in memory, so finding Chinese after Reload shows
                    // that FormMain saved it after OK.
                    Settings.Default.Reload();
                    Assert.Equal("Chinese", Settings.Default.lang);
                    Assert.Equal(new[] { "文件", "另存为", "读频" }, new[] { "mS_File", "mS_File_SaveAs", "tsBtn_Read" }.Select(n => Ui.Item(main, n).Text));
                    Assert.Equal("接收频率(MHz)", Ui.Grid(main).Columns[1].HeaderText);
                    // Grid cell values are relabelled too, not only the headers.
                    Assert.Equal("高", Ui.Grid(main).Rows[0].Cells[5].Value);
                    Assert.Equal("软件版本: V1.1.2", Ui.Get<Label>(main, "label_model").Text);
                }
                finally
                {
                    // Switching back in finally relabels the form in English even when an
                    // assertion above failed; the checks after it show the relabelling works both
                    // ways.
                    main.changeFormLanguage("English");
                }
                Assert.Equal("Save As", Ui.Item(main, "mS_File_SaveAs").Text);
                Assert.Equal("HIGH", Ui.Grid(main).Rows[0].Cells[5].Value);
            }
        }

        [Fact]
        public void AboutShowsTheModel()
        {
            using (var main = Ui.StartMain())
            {
                var shown = Ui.AnswerDialogs(() => Ui.Item(main, "mS_Help_About").PerformClick(), Ui.Answer(DialogResult.OK));
                // The About text must contain the model name followed by the software version.
                Assert.Contains("RB39 V1.1.2", shown[0]);
            }
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            // No using block is needed here because Exit disposes the form itself.
            var main = Ui.StartMain();
            Ui.Item(main, "mS_File_Exit").PerformClick();
            Assert.True(main.IsDisposed);
        }
    }
}
