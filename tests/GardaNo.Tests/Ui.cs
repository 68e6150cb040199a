using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GardaNo._0;
using GardaNo._0.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GardaNo.Tests
{
    /// <summary>
    /// Reaches the forms' private parts and answers the modal dialogs they open, from a WinForms
    /// timer that runs inside the dialog's own message loop.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// xunit's AppDomain under Mono has no trailing separator on its base directory, where
        /// FormMain looks for Setting.xml as BaseDirectory + "Setting.xml".
        /// </summary>
        static Ui()
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", Any).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
        }

        public static FormMain StartMain(string country = "FCC")
        {
            FormMain.Country = country;
            var main = new FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static ToolStripItem Item(FormMain main, string name)
        {
            return Get<ToolStripItem>(main, name);
        }

        public static DataGridView Grid(FormMain main)
        {
            return Get<FormChannelInfo>(main, "instanceFormChInfo").dGV;
        }

        /// <summary>
        /// Every value of every channel and of the system block, for comparing two plans.
        /// </summary>
        public static string Describe(DataApplication plan)
        {
            var values = plan.dataChannelInfor.Cast<object>().Concat(new object[] { plan.dataSysInfor })
                .SelectMany(o => o.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(o)));
            return string.Join(" ", values);
        }

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>
        /// A key press on the form, as its message loop hands it to the form's command keys.
        /// </summary>
        public static void Key(Form form, Keys keys)
        {
            Call(form, "ProcessCmdKey", Message.Create(form.Handle, 0x100, IntPtr.Zero, IntPtr.Zero), keys);
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Answers, in turn, each modal dialog that opens while action runs; a dialog beyond the
        /// answers is cancelled and fails the test. Returns the texts the dialogs showed.
        /// </summary>
        public static string[] AnswerDialogs(Action action, params Action<Form>[] answers)
        {
            var shown = new System.Collections.Generic.List<string>();
            var known = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !known.Contains(f));
                if (dialog == null)
                    return;
                known.Add(dialog);
                // Mono's message box draws its text itself and keeps it in msgbox_text.
                var message = dialog.GetType().GetField("msgbox_text", Any);
                shown.Add(string.Join(" ", new[] { dialog.Text, (string)message?.GetValue(dialog) }.Concat(Controls(dialog).Select(c => c.Text))));
                if (shown.Count > answers.Length)
                    dialog.DialogResult = DialogResult.Cancel;
                else
                {
                    // Answered after this tick, since Mono holds a timer's ticks while one runs
                    // and an answer may open the next dialog.
                    var answer = answers[shown.Count - 1];
                    dialog.BeginInvoke(new Action(() => answer(dialog)));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            Assert.Equal(answers.Length, shown.Count);
            return shown.ToArray();
        }

        /// <summary>
        /// Types the path into an open or save dialog's file name box and presses its Open or Save
        /// button.
        /// </summary>
        public static Action<Form> ChooseFile(string path)
        {
            return f =>
            {
                var all = Controls(f).ToList();
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }
    }
}
