using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;
using Timer = System.Windows.Forms.Timer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MirotecGlassProgram.Tests
{
    /// Runs test bodies on one UI thread, as the program runs its forms: message boxes are closed
    /// as they show, their texts kept in Messages; a modal dialog is answered by the action that
    /// the test registered for its type. Below Run, the steps that the station tests share.
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly List<KeyValuePair<Type, Action<Form>>> answers = new List<KeyValuePair<Type, Action<Form>>>();
        private static readonly HashSet<Form> handled = new HashSet<Form>();
        private static readonly FieldInfo messageText =
            typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        static Ui()
        {
            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => CloseDialogs();
                timer.Start();
                foreach (var action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                Messages.Clear();
                answers.Clear();
                try { body(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    handled.Clear();
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromMinutes(3))) throw new TimeoutException("the test body did not end");
            error?.Throw();
        }

        /// Opens the main window, clicks the station's button and returns the station form it opened.
        public static T OpenStation<T>(string anaFormButton) where T : Form
        {
            var main = new AnaForm();
            main.Show();
            main.Press(anaFormButton);
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Last();
        }

        public static void Answer<T>(Action<T> answer) where T : Form
        {
            answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
        }

        public static T Get<T>(this Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Press(this Control root, string name)
        {
            var control = root.Get<Control>(name);
            if (control is RadioButton radio) radio.PerformClick();
            else ((Button)control).PerformClick();
        }

        /// Brings the tab pages that hold the named control to the front, as a user reaches it, and returns the control.
        public static T Show<T>(this Control root, string name) where T : Control
        {
            var control = root.Get<T>(name);
            for (Control c = control; c != null; c = c.Parent)
                if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            return control;
        }

        public static void ShowAndPress(this Control root, string name)
        {
            root.Show<Control>(name);
            root.Press(name);
        }

        /// Opens the station and logs in through the given boxes; a switch button is pressed first.
        public static T LogIn<T>(string anaFormButton, string userBox, string passwordBox, string loginButton, string user, string password, string switchButton = null) where T : Form
        {
            var f = OpenStation<T>(anaFormButton);
            if (switchButton != null) f.Press(switchButton);
            f.Get<TextBox>(userBox).Text = user;
            f.Get<TextBox>(passwordBox).Text = password;
            f.Press(loginButton);
            return f;
        }

        /// Types an entry of the Otoklav and Vakum stations: work order (unless null), counts, and the first fire code when there is fire.
        public static void Fill(Form f, string isemri, string uretim, string fire = "")
        {
            if (isemri != null) f.Get<TextBox>("isemri").Text = isemri;
            f.Get<TextBox>("uretimadedi").Text = uretim;
            f.Get<TextBox>("fireadedi").Text = fire;
            var kod = f.Get<ComboBox>("firekodu");
            kod.Text = fire == "" ? "" : (string)kod.Items[0];
        }

        public static void Select(DataGridView grid, params int[] rows)
        {
            grid.ClearSelection();
            foreach (int i in rows) grid.Rows[i].Selected = true;
        }

        public static IEnumerable<DataGridViewRow> DataRows(DataGridView grid) => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);

        /// Answers the next permission dialog as the supervisor "sef" with the given password.
        public static void Permit(string password) => Answer<PermissionForm>(p =>
        {
            p.Get<TextBox>("yetkilika").Text = "sef";
            p.Get<TextBox>("yetkilipw").Text = password;
            p.Press("onayla");
        });

        public static void PressEveryHelpButton(Form f)
        {
            foreach (var b in new[] { "button16", "button17", "button18", "button19", "button20", "button21", "button22", "button23" }) f.ShowAndPress(b);
        }

        public static Timer UpdateTimer(Form f) => (Timer)f.GetType().GetField("UpdateTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        public static void Tick(Timer timer) => typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });

        private static void CloseDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || handled.Contains(form)) continue;
                if (messageText.DeclaringType.IsInstanceOfType(form))
                {
                    handled.Add(form);
                    Messages.Add((string)messageText.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                    continue;
                }
                if (!form.Modal) continue;
                handled.Add(form);
                int i = answers.FindIndex(a => a.Key.IsInstanceOfType(form));
                if (i < 0)
                {
                    Messages.Add("unanswered dialog " + form.GetType().Name);
                    form.DialogResult = DialogResult.Cancel;
                    continue;
                }
                var answer = answers[i].Value;
                answers.RemoveAt(i);
                form.BeginInvoke(new Action(() => answer(form))); // outside the timer's Tick, which doesn't re-enter
            }
        }
    }
}
