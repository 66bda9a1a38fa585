using System;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using InventoryLib.web;

namespace InventoryLib.dialog
{
    /// <summary>
    /// A small dialog of labelled rows above one button (the account screens, renewal, system
    /// settings, help): the subclasses add the rows and act on the button in submit.
    /// </summary>
    public abstract class RowsForm : DialogForm
    {
        protected Button button_ok = new Button();
        private int rows = 0;

        protected RowsForm(string title, string ok)
        {
            Text = title;
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            button_ok.Text = ok;
            button_ok.Click += (s, e) => submit();
            Controls.Add(button_ok);
            AcceptButton = button_ok;
        }

        protected abstract void submit();

        /// <summary>
        /// Disposed once closed: Mono leaves an undisposed dialog and the message boxes it owns to the
        /// finalizer, whose layout of them crashes the program.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            BeginInvoke(new MethodInvoker(Dispose));
        }

        /// <summary>
        /// Adds a row: the label, then the control named name; the control's Tag is the label's word.
        /// </summary>
        protected T addRow<T>(string label, string name, T control) where T : Control
        {
            int y = 15 + rows * 36;
            Controls.Add(new Label { Text = label + "：", TextAlign = ContentAlignment.MiddleRight, Bounds = new Rectangle(10, y, 100, 24) });
            control.Name = name;
            control.Tag = label;
            control.SetBounds(115, y, 250, 24);
            Controls.Add(control);
            rows++;
            ClientSize = new Size(385, 75 + rows * 36);
            button_ok.SetBounds(142, 25 + rows * 36, 100, 32);
            return control;
        }

        protected Label addLabel(string label, string name, string text)
        {
            return addRow(label, name, new Label { Text = text, TextAlign = ContentAlignment.MiddleLeft });
        }

        protected TextBox addText(string label, string name, string text = "")
        {
            return addRow(label, name, new TextBox { Text = text });
        }

        /// <summary>
        /// A password box that takes digits only, as the login's password box does.
        /// </summary>
        protected TextBox addPassword(string label, string name)
        {
            TextBox box = addText(label, name);
            box.PasswordChar = '*';
            box.KeyPress += digitsOnly;
            return box;
        }

        /// <summary>
        /// False, after saying which, when a box is empty.
        /// </summary>
        protected bool filled(params TextBox[] boxes)
        {
            foreach (TextBox box in boxes)
            {
                if (box.Text.Trim().Length == 0)
                {
                    MessageBox.Show(box.Tag + "不能为空?", "错误");
                    box.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// False, after saying so, when the two password boxes differ.
        /// </summary>
        protected bool same(TextBox a, TextBox b)
        {
            if (a.Text == b.Text)
            {
                return true;
            }
            MessageBox.Show("两次输入的密码不一致?", "错误");
            return false;
        }

        /// <summary>
        /// Posts "code=...&amp;name=value..." (values URL-encoded) while the wait window shows and says
        /// what the reply means: done on "success" (true), the text paired with a known reply, else a failure.
        /// </summary>
        protected bool post(string url, string done, string[] known, string code, params string[] pairs)
        {
            StringBuilder sb = new StringBuilder("code=" + code);
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                sb.Append("&" + pairs[i] + "=" + HttpUtility.UrlEncode(pairs[i + 1].Trim(), Encoding.UTF8));
            }
            WebAsyncTaskDlg task = new WebAsyncTaskDlg("正在提交，请稍候...", 0);
            task.Do(url, sb.ToString());
            string result = task.getResult();
            if (result == "success")
            {
                MessageBox.Show(done, "提示");
                return true;
            }
            int k = Array.IndexOf(known, result);
            MessageBox.Show(k >= 0 && k % 2 == 0 ? known[k + 1] : Text + "失败?", "错误");
            return false;
        }
    }
}
