/*
 * Helpers for UI tests. GetField and CallPrivate reach members by name through reflection.
 * WaitUntil polls a condition while pumping the Windows Forms loop. MsgBoxAnswerer uses a
 * UI-thread timer to click through MsgBox dialogs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PANDA.Tests
{
    static class TestUtil
    {
        public static T GetField<T>(object owner, string name)
        {
            // If no field has this name, GetField returns null and the call throws
            // NullReferenceException. A wrong T throws InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object CallPrivate(object owner, string name, params object[] args)
        {
            // Only non-public instance methods are searched, so a public method is not found.
            // Exceptions thrown by the method arrive wrapped in TargetInvocationException.
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        public static string CreateTempDirectory()
        {
            string path = Path.Combine(Path.GetTempPath(), "panda_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Pumps the message loop until the condition holds; fails after the timeout.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, int timeoutMilliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before the timeout, so a condition that is already true
            // returns at once without pumping.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMilliseconds)
                {
                    throw new TimeoutException("condition not met in time");
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// Answers every MsgBox that opens while it lives by clicking the button with the given text,
    /// and keeps the texts the boxes showed.
    /// </summary>
    class MsgBoxAnswerer : IDisposable
    {
        private System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer();
        public List<string> Texts = new List<string>();

        public MsgBoxAnswerer(string buttonText)
        {
            // This timer ticks only while messages are pumped on this thread, such as inside a
            // modal dialog loop or WaitUntil.
            m_timer.Interval = 50;
            m_timer.Tick += delegate
            {
                // Open forms are copied first because a click can close a form and change the
                // collection while it is being enumerated.
                List<Form> forms = new List<Form>();
                foreach (Form form in Application.OpenForms)
                {
                    forms.Add(form);
                }
                foreach (Form form in forms)
                {
                    if (form is Utility.MsgBox && form.Visible)
                    {
                        // The box is taken to hold its text in its first control and its buttons
                        // inside its second.
                        Texts.Add(form.Controls[0].Text);
                        foreach (Control button in form.Controls[1].Controls)
                        {
                            if (button.Text == buttonText)
                            {
                                ((Button)button).PerformClick();
                            }
                        }
                    }
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
