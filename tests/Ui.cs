using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace zenvoVik.Tests
{
    /// <summary>
    /// Drives the program's windows: answers the dialogs that an action opens, from a WinForms timer.
    /// </summary>
    internal static class Ui
    {
        /// <summary>The program's product name, as it reads it for the mutex and the captions.</summary>
        public static readonly string Product = typeof(MainForm).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        /// <summary>
        /// Runs action; every modal dialog it opens is recorded as "caption|message", handed to
        /// answer (when given and the dialog is not a message box) and otherwise closed.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            var shown = new List<string>();
            var handled = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(form.Text + "|" + (text != null ? (string)text.GetValue(form) : ""));
                        if (answer != null && text == null) answer(form); else form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>The control of that name on the form.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>The main window, shown and loaded, with the dialogs of its start answered.</summary>
        public static MainForm ShowMainForm(List<string> shown = null)
        {
            var form = new MainForm();
            var dialogs = Answer(() => { form.Show(); Application.DoEvents(); });
            shown?.AddRange(dialogs);
            return form;
        }

        /// <summary>The grid's rows as text, one string a row, columns joined by '|'.</summary>
        public static List<string> Rows(MainForm form)
        {
            var grid = Find<DataGridView>(form, "dataGridViewResult");
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }
    }
}
