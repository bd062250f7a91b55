using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace arduino.Tests
{
    /// <summary>
    /// Form1 as Program creates and shows it, with its private members reached by reflection, and
    /// a temporary folder for the test's files.
    /// </summary>
    public class Ui : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly Form1 Form;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public Ui()
        {
            Directory.CreateDirectory(Folder);
            Form = new Form1();
            Form.Show();
        }

        public T Get<T>(string field)
        {
            return Field<T>(Form, field);
        }

        public static T Field<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        public void Set(string field, object value)
        {
            typeof(Form1).GetField(field, Private).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(Form1).GetMethod(method, Private).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public List<string> Log()
        {
            return Get<ListBox>("lbLog").Items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        public static object Settings(string name)
        {
            Type settings = typeof(Form1).Assembly.GetType("arduino.Properties.Settings");
            object instance = settings.GetProperty("Default").GetValue(null);
            return settings.GetProperty(name).GetValue(instance);
        }

        /// <summary>Handles window events until the condition holds, for up to five seconds.</summary>
        public static bool Until(Func<bool> condition)
        {
            for (int i = 0; i < 250 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Runs the action, closing each message box it opens; returns how many it closed.</summary>
        public static int ClosingMessageBoxes(Action action)
        {
            return Answering("MessageBoxForm", f => f.Close(), action);
        }

        /// <summary>
        /// Runs the action, answering each file dialog it opens with the path and its "Open" button;
        /// returns how many it answered.
        /// </summary>
        public static int AnsweringFileDialogs(string path, Action action)
        {
            return Answering("DialogForm", f =>
            {
                List<Control> controls = Controls(f);
                // Of the two combo boxes, the file name's is above the file type's.
                controls.Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.PointToScreen(Point.Empty).Y).First().Text = path;
                ((Button)controls.First(c => c is Button && c.Text == "Open")).PerformClick();
            }, action);
        }

        // Runs the action, answering once each form of that type name that shows meanwhile.
        private static int Answering(string formType, Action<Form> answer, Action action)
        {
            var answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == formType && f.Visible && answered.Add(f)) answer(f);
                };
                timer.Start();
                action();
            }
            return answered.Count;
        }

        private static List<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c))).ToList();
        }

        public void Dispose()
        {
            Form.Close();
            Get<oscill>("fOscill").Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
