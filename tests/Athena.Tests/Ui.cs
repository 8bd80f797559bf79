/*
 * Drives Athena's forms through modal dialogs. Answering starts a 50 ms Windows Forms timer, which
 * keeps ticking inside the dialogs' own message loops. On each tick it passes the topmost visible
 * form to the next Answer whose Matches accepts it. Answers are used strictly in order, so one
 * that never matches leaves the rest unused and the final assert fails. Field, Call and All reach
 * private members and nested controls by name, and Pump drains queued messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Athena.Tests
{
    // Drives Athena's forms as a user would: dialogs are answered while the code that opened them waits.
    static class Ui
    {
        // A dialog that an answer recognises, and what the user does in it.
        public class Answer
        {
            public Func<Form, bool> Matches;
            public Action<Form> Act;
        }

        // Runs action; each answer in turn handles the next dialog on top that it recognises.
        public static void Answering(Action action, params Answer[] answers)
        {
            // next indexes the answer to hand out. queued keeps a second answer from starting
            // while one is still waiting in BeginInvoke.
            int next = 0;
            bool queued = false;
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The last visible entry in OpenForms is taken as the form on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (queued || next >= answers.Length || top == null || !answers[next].Matches(top))
                {
                    return;
                }
                Answer answer = answers[next++];
                queued = true;
                // acted on outside the timer, so that dialogs it opens are answered too
                top.BeginInvoke((MethodInvoker)delegate
                {
                    // queued is cleared before Act runs, so a dialog that Act opens and waits on
                    // can be answered on later ticks.
                    queued = false;
                    try
                    {
                        answer.Act(top);
                    }
                    catch (Exception e)
                    {
                        // Only the first failure is kept. Closing the form ends its modal loop, so
                        // the action can return instead of hanging.
                        failure = failure ?? e;
                        top.Close();
                    }
                });
            };
            timer.Start();
            try
            {
                action();
                // After the action returns, pumping continues for at most 100 rounds, about five
                // seconds, while answers remain or one is queued.
                for (int i = 0; i < 100 && (next < answers.Length || queued); i++)
                {
                    Pump();
                }
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("answering a dialog failed", failure);
            }
            Assert.Equal(answers.Length, next);
        }

        // The message box with this caption: click button.
        public static Answer MessageBox(string caption, string button)
        {
            return new Answer
            {
                Matches = form => form.GetType().Name == "MessageBoxForm" && form.Text == caption,
                Act = form => Click(form, button)
            };
        }

        // The open or save dialog: take file.
        public static Answer FileDialog(string file)
        {
            return new Answer
            {
                Matches = form => form.GetType().Name == "DialogForm",
                Act = form =>
                {
                    // The file name box is the plain, editable ComboBox. Open is tried first, and
                    // Save when the dialog has no Open button.
                    All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    if (!Click(form, "Open"))
                    {
                        Click(form, "Save");
                    }
                }
            };
        }

        public static Answer Dialog<T>(Action<T> act) where T : Form
        {
            return new Answer { Matches = form => form is T, Act = form => act((T)form) };
        }

        public static bool Click(Control parent, string text)
        {
            // Mnemonic ampersands are stripped, so "&OK" matches "OK". Click returns false when no
            // button matches.
            Button button = All(parent).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == text);
            if (button == null)
            {
                return false;
            }
            button.PerformClick();
            return true;
        }

        /// <summary>
        /// The walk is depth-first, each control before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Only non-public instance fields are searched, so a public or misspelled name gives a
            // null field and the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            // A failure inside the invoked method comes back wrapped in a
            // TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public static void Pump()
        {
            // Five rounds of DoEvents with 10 ms sleeps take about 50 ms, the answer timer's
            // interval, so a pending tick or BeginInvoke usually runs within one Pump.
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
