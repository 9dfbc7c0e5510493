// Stand-in for the AutoClosingMessageBox NuGet package, which is not served here: a small message
// box that closes itself after the timeout and then answers defaultResult. Only Show is written,
// as Form_xem_gio calls it. Its namespace is the package's, System.Windows.Forms.
using System.Drawing;

namespace System.Windows.Forms
{
    public static class AutoClosingMessageBox
    {
        public static DialogResult Show(string text, string caption, int timeout, MessageBoxButtons buttons = MessageBoxButtons.OK, DialogResult defaultResult = DialogResult.None)
        {
            using (Form form = new Form())
            using (Timer timer = new Timer())
            {
                form.Text = caption;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.ClientSize = new Size(300, 90);
                form.Controls.Add(new Label { Text = text, Location = new Point(10, 10), Size = new Size(280, 40) });
                DialogResult[] ket_qua = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
                for (int i = 0; i < ket_qua.Length; i++)
                {
                    form.Controls.Add(new Button { Text = ket_qua[i].ToString(), DialogResult = ket_qua[i], Location = new Point(10 + 90 * i, 55) });
                }
                timer.Interval = timeout > 0 ? timeout : 1;
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    form.DialogResult = defaultResult;
                    form.Close();
                };
                timer.Start();
                DialogResult ket_qua_chon = form.ShowDialog();
                return timer.Enabled ? ket_qua_chon : defaultResult;
            }
        }
    }
}
