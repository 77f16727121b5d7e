using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using VeltaFen._2_MirotecGlassProgram.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MirotecGlassProgram.Tests
{
    /// Runs test bodies on one UI thread, as the program runs its forms: message boxes are closed
    /// as they show, their texts kept in Messages; a modal dialog is answered by the action that
    /// the test registered for its type.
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
