/*
 * Checks the password change dialog and the login dialog shown at start. Change fills
 * FormModifyMM's three boxes, presses OK and returns the stored password. LogIn returns a handler
 * that types into the login box and presses OK. Dispose restores and saves the stored password
 * read when the instance was built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GardaNo._0;
using GardaNo._0.Properties;
using Xunit;

namespace GardaNo.Tests
{
    public class PasswordTests : IDisposable
    {
        /// <summary>
        /// Read once per test, since xUnit builds a new instance for each test.
        /// </summary>
        readonly string saved = Settings.Default.passWord;

        public void Dispose()
        {
            Settings.Default.passWord = saved;
            Settings.Default.Save();
        }

        /// <summary>
        /// Fills FormModifyMM and presses OK; returns the stored password after it.
        /// </summary>
        static string Change(Form dialog, string old, string password, string repeat)
        {
            Ui.Get<TextBox>(dialog, "tB_CurMM").Text = old;
            Ui.Get<TextBox>(dialog, "tB_ModifyMM").Text = password;
            Ui.Get<TextBox>(dialog, "tB_CheckedMM").Text = repeat;
            Ui.Click(dialog, "btn_OK");
            return Settings.Default.passWord;
        }

        static Action<Form> LogIn(string password)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "tB_MM").Text = password;
                Ui.Click(f, "btn_OK");
            };
        }

        [Fact]
        public void PasswordMenuKeepsTheNewPasswordOnlyAfterTheOldOneAndTheSameRepeat()
        {
            // An empty stored password makes the empty string count as the old one, which the
            // third change relies on.
            Settings.Default.passWord = "";
            var stored = new List<string>();
            using (var main = Ui.StartMain())
            {
                var shown = Ui.AnswerDialogs(() => Ui.Item(main, "mS_Setting_Password").PerformClick(),
                    f =>
                    {
                        stored.Add(Change(f, "wrong", "abc", "abc"));
                        stored.Add(Change(f, "", "abc", "abd"));
                        stored.Add(Change(f, "", "abc", "abc"));
                    },
                    Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.OK), Ui.Answer(DialogResult.OK));
                // A wrong old password and a mismatched repeat both leave the stored value empty;
                // index 0 of shown belongs to the password dialog, so the messages start at 1.
                Assert.Equal(new[] { "", "" }, stored.Take(2));
                // The stored value must not contain the plain text.
                Assert.DoesNotContain("abc", stored[2]);
                Assert.Contains("Old password doesn't match!", shown[1]);
                Assert.Contains("New password doesn't match !", shown[2]);
                Assert.Contains("Successful!", shown[3]);
            }
            Settings.Default.Reload();
            Assert.Equal(stored[2], Settings.Default.passWord);
            // A fresh start must raise the login dialog and accept abc against the newly stored
            // value.
            Ui.AnswerDialogs(() => Ui.StartMain().Dispose(), LogIn("abc"));
        }

        [Fact]
        public void StartAsksForTheStoredPassword()
        {
            // The stored value is made with the same HashPassword call that the login check uses.
            Settings.Default.passWord = FormModifyMM.HashPassword("abc", "");
            var shown = Ui.AnswerDialogs(() => Ui.StartMain().Dispose(),
                f =>
                {
                    LogIn("abd")(f);
                    LogIn("abc")(f);
                },
                Ui.Answer(DialogResult.OK));
            // After the wrong try the dialog stays open for the second one, and its message is the
            // second captured text.
            Assert.Contains("Wrong password!", shown[1]);

            var main = new FormMain();
            // Cancelling the login closes the main form before it shows, so Show throws and the
            // form ends up disposed.
            Ui.AnswerDialogs(() => Assert.Throws<ObjectDisposedException>(() => main.Show()), Ui.Answer(DialogResult.Cancel));
            Assert.True(main.IsDisposed);

            Settings.Default.passWord = "";
            // No dialog handler is passed, because with an empty stored password the start is
            // expected to go straight to the main form.
            Ui.AnswerDialogs(() => Ui.StartMain().Dispose());
        }
    }
}
