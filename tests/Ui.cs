/*
 * Test driver for Form_xem_gio. The constructor switches the process's working folder, starts a
 * timer that closes modal dialogs, and then shows the form. The helpers reach the form's private
 * controls by field name through reflection and call their protected On… methods to act as the
 * user would, pumping messages after each step. The working folder is process-wide, which is why
 * the assembly attribute turns off parallel tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xem_gio;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Xem_gio.Tests
{
    /// <summary>
    /// Opens Form_xem_gio as Program does (in a fresh working folder, which holds config.sys) and
    /// answers every message box: the next queued answer, else OK. Messages keeps caption and text.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly Form_xem_gio Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Whichever modal box appears next takes the answer at the head of the queue. Answers that
        /// are not used stay queued.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, including inside a modal box's own message
        /// loop. That is what lets it close boxes shown with ShowDialog or MessageBox while the
        /// form's code is blocked.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 20 };

        static Ui()
        {
            Egw.Settings();
        }

        public Ui(string folder = null)
        {
            Directory.SetCurrentDirectory(folder ?? NewFolder());
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The record is the caption plus the value of every private string field of
                    // the box, joined by spaces. This is how message text becomes visible to Said.
                    Messages.Add(box.Text + ": " + string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    // Setting DialogResult on a modal form closes it and hands that result back to
                    // the code that showed it.
                    box.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                }
            };
            // The timer starts before the form is built, so boxes raised while the form is
            // constructed or shown are answered too.
            timer.Start();
            Form = new Form_xem_gio();
            Form.Show();
            Application.DoEvents();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "xem_gio_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt name fails with
        /// NullReferenceException. A wrong T fails with InvalidCastException.
        /// </summary>
        public T Get<T>(string name) => (T)typeof(Form_xem_gio).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public Control this[string name] => Get<Control>(name);

        /// <summary>Raises a control's event as the user's action would (OnClick, OnKeyDown, ...).</summary>
        public void Raise(string name, string on, EventArgs e)
        {
            object control = Get<object>(name);
            // The On… method is looked up on the control's own type with e's type as its single
            // parameter, and then invoked. DoEvents afterwards runs any messages that the handler
            // queued.
            control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>Selects the control's tab, as the user does before clicking it, then clicks it.</summary>
        public void Click(string name)
        {
            // Every enclosing TabPage, innermost first, is selected in its parent TabControl.
            for (Control c = this[name]; c != null; c = c.Parent)
            {
                if (c is TabPage)
                {
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
            }
            Raise(name, "OnClick", EventArgs.Empty);
        }

        public void MouseClick(string name) => Raise(name, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        public void RowHeader(string grid, int row) => Raise(grid, "OnRowHeaderMouseClick", new DataGridViewCellMouseEventArgs(-1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

        public void Pick(string combo, string item)
        {
            ComboBox box = Get<ComboBox>(combo);
            // An item not in the list gives IndexOf -1, which clears the selection instead of
            // throwing.
            box.SelectedIndex = box.Items.IndexOf(item);
            Application.DoEvents();
        }

        /// <summary>
        /// The password is the day of the month, the hour and the minute. At 14:07 on the 9th, for
        /// example, it is 091407.
        /// </summary>
        public void Admin() => this["txt_admin_password"].Text = DateTime.Now.ToString("ddHHmm");

        /// <summary>
        /// Values come from the DataTable behind the grid in table order, with DBNull read as an
        /// empty string. DataSource must be a DataTable.
        /// </summary>
        public string[] Column(string grid, string column) => ((System.Data.DataTable)Get<DataGridView>(grid).DataSource).Rows.Cast<System.Data.DataRow>().Select(r => r[column].ToString()).ToArray();

        public void Enter(string name) => Raise(name, "OnKeyDown", new KeyEventArgs(Keys.Enter));

        /// <summary>
        /// Matches a substring of any message recorded so far, caption included.
        /// </summary>
        public bool Said(string text) => Messages.Any(m => m.Contains(text));

        public void Dispose()
        {
            Form.Close();
            // Pumping messages after Close lets the form's closing handlers run before the timer
            // is disposed.
            Application.DoEvents();
            timer.Dispose();
        }
    }
}
