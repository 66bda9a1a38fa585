/*
 * A small modal dialog that asks for one line of text. 确定 closes it only when the virtual isValid
 * check passes, and subclasses can replace that check. getContent returns the text with its
 * surrounding spaces removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// Asks for one line of text; an empty line is refused.
    /// </summary>
    public class InputForm : DialogForm
    {
        protected Label label_prompt = new Label();
        protected TextBox textBox1 = new TextBox();
        protected Button button_ok = new Button();
        protected Button button_cancel = new Button();

        public InputForm(string prompt, bool password)
        {
            Text = "输入";
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 120);
            label_prompt.Text = prompt;
            label_prompt.SetBounds(15, 12, 290, 20);
            textBox1.SetBounds(15, 38, 290, 24);
            // Password mode hides the typed characters.
            textBox1.UseSystemPasswordChar = password;
            button_ok.Text = "确定";
            button_ok.SetBounds(130, 80, 80, 28);
            button_ok.Click += button_ok_Click;
            button_cancel.Text = "取消";
            button_cancel.SetBounds(225, 80, 80, 28);
            button_cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { label_prompt, textBox1, button_ok, button_cancel });
            AcceptButton = button_ok;
            CancelButton = button_cancel;
        }

        /// <summary>
        /// The base check refuses text that is empty or only spaces, showing a message. An override
        /// replaces this check rather than adding to it.
        /// </summary>
        protected virtual bool isValid()
        {
            if (textBox1.Text.Trim().Length == 0)
            {
                MessageBox.Show("内容不能为空?", "错误");
                return false;
            }
            return true;
        }

        /// <summary>
        /// DialogResult is set only when the check passes, so a refused entry keeps the dialog
        /// open.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            if (isValid())
            {
                DialogResult = DialogResult.OK;
            }
        }

        public string getContent()
        {
            // The text is trimmed on every read, so it matches what isValid judged.
            return textBox1.Text.Trim();
        }

        /// <summary>
        /// The text is set as given, not trimmed; later reads trim it.
        /// </summary>
        public void setConent(string content)
        {
            textBox1.Text = content;
        }
    }
}
