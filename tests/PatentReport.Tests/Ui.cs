using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace PatentReport.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: calls their handlers, reads their controls, and
    /// answers the modal dialogs (message boxes, ShowDialog forms) they open, from a timer.
    /// </summary>
    static class Ui
    {
        /// <summary>Texts of the message boxes shown during the last Run.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs action. Each modal form it opens is handed to answer, which returns the result to
        /// close it with (None leaves it open, after answer has driven it itself). A message box
        /// that answer leaves alone is closed with OK. When answer throws (a failed assertion), every
        /// dialog still open is cancelled so that action returns, and Run throws what answer threw.
        /// </summary>
        public static void Run(Action action, Func<Form, DialogResult> answer = null)
        {
            Messages.Clear();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> seen = new HashSet<Form>(before);
            Exception failed = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                    if (failed != null)
                    {
                        f.DialogResult = DialogResult.Cancel;
                        continue;
                    }
                    if (!seen.Add(f)) continue;
                    bool box = f.GetType().Name == "MessageBoxForm";
                    if (box) Messages.Add((string)Get(f, "msgbox_text"));
                    DialogResult r = DialogResult.None;
                    try
                    {
                        if (answer != null) r = answer(f);
                    }
                    catch (Exception ex)
                    {
                        failed = ex;
                        r = DialogResult.Cancel;
                    }
                    if (r == DialogResult.None && box) r = DialogResult.OK;
                    if (r != DialogResult.None && !f.IsDisposed) f.DialogResult = r;
                }
                timer.Start();
            };
            timer.Start();
            try
            {
                action();
            }
            catch (Exception) when (failed != null)
            {
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failed != null) ExceptionDispatchInfo.Capture(failed).Throw();
        }

        /// <summary>A field of a form or control, private ones too.</summary>
        public static object Get(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        /// <summary>Picks file in a file dialog, f being the form that shows it, as typing its name and clicking the button does.</summary>
        public static void PickFile(Form f, string file)
        {
            object dialog = Get(f, "owner");
            Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Calls an event handler of the form, e.g. "btnLogin_Click", as a click does.</summary>
        public static void Call(object target, string handler, EventArgs e = null)
        {
            MethodInfo m = target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                m.Invoke(target, new object[] { target, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
