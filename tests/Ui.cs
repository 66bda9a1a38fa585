using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace InventoryTests
{
    /// <summary>
    /// Drives the real forms: reads and sets their private controls, clicks buttons, and answers
    /// the modal dialogs they open (queued handlers; a message box with no handler is read and closed).
    /// </summary>
    public static class Ui
    {
        static readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();
        public static readonly List<string> Messages = new List<string>();
        static System.Windows.Forms.Timer timer;
        static readonly HashSet<Form> seen = new HashSet<Form>();

        /// <summary>
        /// The next modal dialog that is not a wait window is handed to this handler.
        /// </summary>
        public static void OnDialog(Action<Form> handler)
        {
            dialogs.Enqueue(handler);
        }

        static void Start()
        {
            if (timer != null) return;
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (top == null || top.GetType().Name == "WebAsyncTaskDlg") return;
                seen.Add(top);
                if (top.GetType().Name == "MessageBoxForm")
                {
                    // Every message box is answered with OK, confirmations included.
                    Messages.Add(Field<string>(top, "msgbox_text") ?? top.Text);
                    top.DialogResult = DialogResult.OK;
                }
                else if (dialogs.Count > 0)
                {
                    dialogs.Dequeue()(top);
                }
                else
                {
                    Messages.Add("unexpected dialog " + top.GetType().Name);
                    top.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Shows a form and lets it run its Shown handlers.
        /// </summary>
        public static T Show<T>(T form) where T : Form
        {
            Start();
            Messages.Clear();
            form.Show();
            Pump(200);
            return form;
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps messages until the condition holds (at most 10 s).
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static FieldInfo FindField(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f;
            }
            return null;
        }

        public static T Field<T>(object obj, string name)
        {
            FieldInfo f = FindField(obj.GetType(), name);
            return f == null ? default(T) : (T)f.GetValue(obj);
        }

        public static T Control<T>(Form form, string name) where T : Control
        {
            return Field<T>(form, name) ?? (T)form.Controls.Find(name, true).FirstOrDefault();
        }

        public static void Set(Form form, string name, string text)
        {
            Control<Control>(form, name).Text = text;
        }

        /// <summary>
        /// Clicks a button as a user does; a dialog it opens is answered by the queued handlers.
        /// </summary>
        public static void Click(Form form, string name)
        {
            Start();
            Control<Button>(form, name).PerformClick();
            Pump(50);
        }

        /// <summary>
        /// Calls a form's private method, such as a handler that is not wired to a button.
        /// </summary>
        public static object Call(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        /// <summary>
        /// The grid's cells as text, row by row.
        /// </summary>
        public static List<string[]> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToList();
        }
    }
}
