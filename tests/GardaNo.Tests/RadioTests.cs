/*
 * Drives full read and write transfers over a pseudo-terminal made by socat, whose other end runs
 * RadioStandIn.exe under mono with a region, a model string and a private copy of that region's
 * sample memory. Each test starts FormMain with its private portName set to the pty link, then
 * Transfer presses a toolbar button and answers the progress dialog and the closing message box.
 * xunit builds a new instance per test, so every test gets fresh paths, and Dispose kills socat
 * and deletes the memory copy. One test skips the cable and calls WriFreq's frame check through
 * reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GardaNo._0;
using GardaNo._0.Data;
using Xunit;

namespace GardaNo.Tests
{
    /// <summary>
    /// Reads and writes through FormMain, FormProgressBar and WriFreq over a virtual cable (socat)
    /// to the radio stand-in, whose memory starts as the sample of its region.
    /// </summary>
    public class RadioTests : IDisposable
    {
        /// <summary>
        /// The sample memory files and RadioStandIn.exe are looked up next to the test assembly.
        /// </summary>
        readonly string folder = AppDomain.CurrentDomain.BaseDirectory;
        readonly string cableEnd = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tty");
        /// <summary>
        /// A per-test copy, so a write never alters the sample.
        /// </summary>
        readonly string memory = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mem");
        Process cable;

        FormMain StartWithRadio(string radioRegion, string programRegion)
        {
            // File.Copy throws if the target exists, so StartWithRadio can run only once per test
            // instance.
            File.Copy(Path.Combine(folder, radioRegion.ToLower() + ".mem"), memory);
            string model = radioRegion == "FCC" ? "AU147_US.V1.3.5" : "AU148_US.V1.3.5";
            // raw and echo=0 pass bytes through unchanged and send none back to the program; the
            // quotes keep the whole EXEC command one socat address.
            cable = Process.Start(new ProcessStartInfo("socat", "pty,link=" + cableEnd + ",raw,echo=0 \"EXEC:mono "
                + Path.Combine(folder, "RadioStandIn.exe") + " " + radioRegion + " " + model + " " + memory + "\"") { UseShellExecute = false });
            // socat makes the link after it starts, so the form must not open the port before the
            // link appears.
            while (!File.Exists(cableEnd))
                Thread.Sleep(50);
            // The program's region may differ from the radio's, which
            // RadioOfTheOtherRegionIsRefused relies on.
            var main = Ui.StartMain(programRegion);
            Ui.Set(main, "portName", cableEnd);
            return main;
        }

        public void Dispose()
        {
            // cable is still null if StartWithRadio never reached Process.Start.
            cable?.Kill();
            File.Delete(memory);
        }

        /// <summary>
        /// Presses a toolbar button, Start in the progress dialog and OK in the message box that
        /// ends the transfer, then Cancel once the progress dialog, if still open, allows it.
        /// Returns the message.
        /// </summary>
        static string Transfer(FormMain main, string button)
        {
            // Captured by the first answer so the second answer's timer can reach the progress
            // form.
            Form progress = null;
            var shown = Ui.AnswerDialogs(() => Ui.Item(main, button).PerformClick(),
                f =>
                {
                    progress = f;
                    Ui.Click(f, "pB_btnStart");
                },
                f =>
                {
                    // The second dialog is the message box that ends the transfer; closing it
                    // returns control to the progress form.
                    f.DialogResult = DialogResult.OK;
                    // The progress form's Cancel stays disabled for a while, so this timer polls
                    // every 50 ms, stops once Cancel is enabled, and clicks it only if the form is
                    // still open, letting the button's click and AnswerDialogs return.
                    var close = new System.Windows.Forms.Timer { Interval = 50 };
                    close.Tick += (s, e) =>
                    {
                        if (!Ui.Get<Button>(progress, "pB_btnCancel").Enabled)
                            return;
                        close.Stop();
                        if (progress.Visible)
                            Ui.Click(progress, "pB_btnCancel");
                    };
                    close.Start();
                });
            // shown[0] is the progress form's text, shown[1] the message box's.
            return shown[1];
        }

        [Fact]
        public void ReadShowsWhatTheRadioHolds()
        {
            using (var main = StartWithRadio("FCC", "FCC"))
            {
                Assert.StartsWith("Tip Complete", Transfer(main, "tsBtn_Read"));
                var plan = Ui.Get<DataApplication>(main, "dataApplication");
                var channel = plan.dataChannelInfor[1];
                // These channel 1 values come from the FCC sample memory the radio started with.
                Assert.Equal(new object[] { "462.58750", 31, true, 1, 0, 1 },
                    new object[] { channel.RxFreq, channel.TxCtsDcs, channel.TxByCtcOrDcsFlag, channel.PowerMode, channel.BusyLock, channel.ChannelEnable });
                Assert.False(plan.dataChannelInfor[0].RxByCtcOrDcsFlag);
                Assert.Equal(new[] { 12, 3, 4, 0, 1 }, new[] { plan.dataSysInfor.TimeOutTOT, plan.dataSysInfor.VoxLevel,
                    plan.dataSysInfor.VoxDelayTime, plan.dataSysInfor.VoiceAnnunciation, plan.dataSysInfor.ProgramKeyType });
                // The label shows the version part of the model string passed to RadioStandIn.exe.
                Assert.Equal("Software Version: V1.3.5", Ui.Get<Label>(main, "label_model").Text);
                Assert.Equal("D165N", Ui.Grid(main).Rows[1].Cells[4].Value);
            }
        }

        [Theory]
        [InlineData("FCC")]
        [InlineData("CE")]
        public void WrittenPlanIsReadBack(string region)
        {
            using (var main = StartWithRadio(region, region))
            {
                var plan = Ui.Get<DataApplication>(main, "dataApplication");
                // The last channel index depends on the region's channel count.
                int last = plan.dataChannelInfor.Length - 1;
                plan.dataChannelInfor[2].RxCtsDcs = 150;
                plan.dataChannelInfor[2].RxByCtcOrDcsFlag = true;
                plan.dataChannelInfor[last].BusyLock = 1;
                plan.dataChannelInfor[last].ChannelEnable = 0;
                plan.dataSysInfor.TimeOutTOT = 18;
                plan.dataSysInfor.BTEnableSwitch = 0;
                string written = Ui.Describe(plan);
                Assert.StartsWith("Tip Complete", Transfer(main, "tsBtn_Write"));
                // Checks the memory file itself, not only the program's view, after the write.
                Assert.StartsWith("12 ", File.ReadAllLines(memory).Last());

                // New resets the plan, so only the following read can bring the written values
                // back.
                Ui.AnswerDialogs(() => Ui.Item(main, "tsBtn_New").PerformClick(), Ui.Answer(DialogResult.Yes));
                Assert.StartsWith("Tip Complete", Transfer(main, "tsBtn_Read"));
                Assert.Equal(written, Ui.Describe(Ui.Get<DataApplication>(main, "dataApplication")));
            }
        }

        [Fact]
        public void AFrameTooShortForItsFieldsIsAskedAgain()
        {
            // The port is never opened; only the private frame check is exercised.
            var transfer = new WriFreq(new MySerialPort(), new DataApplication(), WRIFREQ_DIR.DIR_READ);
            // The checksum 04 is right, but the frame has no sub-command and no payload.
            Assert.False((bool)Ui.Call(transfer, "ReturnCheckNumBool", new byte[] { 0xAA, 0x04, 0x04, 0xBB }));
        }

        [Fact]
        public void RadioOfTheOtherRegionIsRefused()
        {
            using (var main = StartWithRadio("CE", "FCC"))
            {
                Assert.StartsWith("Tip Model Error!", Transfer(main, "tsBtn_Read"));
                // A refused read leaves the plan as it was before the read.
                Assert.Equal("462.56250", Ui.Get<DataApplication>(main, "dataApplication").dataChannelInfor[0].RxFreq);
            }
        }
    }
}
