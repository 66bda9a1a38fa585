/*
 * Builds an add or edit dialog from a list of Field descriptions. Each field becomes a text box
 * with a label, a check box, or a group of flag check boxes, stacked top to bottom. Each control
 * is prefilled from the edited record, or from the field's default when adding. 确定 checks the
 * values; getValues then reads them back from the same controls as name/value pairs, in field
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace InventoryLib.dialog
{
    public enum FieldKind { Key, Text, Optional, Password, Number, Check, Flags }

    /// <summary>
    /// One value of a FieldsForm, sent under its name. Key: required, fixed when editing;
    /// Check: 1 / 0; Flags: the checked flag names joined by commas (flags: name, text, name, text ...).
    /// </summary>
    public class Field
    {
        public string name, label, value;
        public FieldKind kind;
        /// <summary>
        /// Starts as an empty array, so a Flags field with no flags gets an empty group.
        /// </summary>
        public string[] flags = new string[0];

        public Field(string name, string label, FieldKind kind = FieldKind.Text, string value = "")
        {
            this.name = name;
            this.label = label;
            this.kind = kind;
            this.value = value;
        }
    }

    /// <summary>
    /// The add / edit dialog of a record: one row per field (controls textBox_NAME, checkBox_NAME,
    /// checkBox_FLAG), checked on 确定; getValues gives the name / value pairs for WebDao.post.
    /// </summary>
    public class FieldsForm : DialogForm
    {
        private readonly Field[] fields;
        private readonly Dictionary<string, Control> boxes = new Dictionary<string, Control>();
        protected Button button_ok = new Button();
        protected Button button_cancel = new Button();

        /// <param name="row">the record edited, or null for a new one</param>
        public FieldsForm(string title, Field[] fields, JObject row)
        {
            this.fields = fields;
            Text = title;
            Font = new Font("宋体", 10F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // The dialog is made wider when any field is a Flags field, so its four check-box
            // columns fit.
            int width = fields.Any(f => f.kind == FieldKind.Flags) ? 620 : 380;
            int y = 15;
            foreach (Field f in fields)
            {
                // When editing, a field missing from the record shows as "".
                string value = row == null ? f.value : text(row[f.name]);
                if (f.kind == FieldKind.Flags)
                {
                    GroupBox group = new GroupBox { Text = f.label };
                    // The stored value is a comma list; a flag is checked only when its name
                    // matches one entry exactly.
                    string[] on = value.Split(',');
                    for (int i = 0; i + 1 < f.flags.Length; i += 2)
                    {
                        // Flags are laid out in rows of four, 146 px apart and 24 px down. For
                        // example, the sixth flag (n = 5) sits in column 1, row 1, at x 156, y 46.
                        int n = i / 2;
                        group.Controls.Add(new CheckBox { Name = "checkBox_" + f.flags[i], Text = f.flags[i + 1], Checked = on.Contains(f.flags[i]),
                            Bounds = new Rectangle(10 + n % 4 * 146, 22 + n / 4 * 24, 144, 22) });
                    }
                    // The group is 30 px plus 24 per row, with rows rounded up. For example, 10
                    // flag entries make 5 pairs, so (5 + 3) / 4 = 2 rows and a height of 78.
                    group.SetBounds(15, y, width - 30, 30 + (f.flags.Length / 2 + 3) / 4 * 24);
                    boxes[f.name] = group;
                    y += group.Height + 10;
                }
                else if (f.kind == FieldKind.Check)
                {
                    // Only a stored "1" checks the box; any other value leaves it unchecked.
                    boxes[f.name] = new CheckBox { Name = "checkBox_" + f.name, Text = f.label, Checked = value == "1", Bounds = new Rectangle(110, y, 200, 24) };
                    y += 30;
                }
                else
                {
                    Controls.Add(new Label { Text = f.label + "：", Bounds = new Rectangle(15, y + 3, 95, 20) });
                    // A Key box is read-only only when editing, so the key that names the record
                    // cannot change.
                    boxes[f.name] = new TextBox { Name = "textBox_" + f.name, Text = value, Bounds = new Rectangle(110, y, 250, 24),
                        UseSystemPasswordChar = f.kind == FieldKind.Password, ReadOnly = f.kind == FieldKind.Key && row != null };
                    if (f.kind == FieldKind.Password) boxes[f.name].KeyPress += digitsOnly;
                    y += 32;
                }
                Controls.Add(boxes[f.name]);
            }
            button_ok.Text = "确定";
            button_ok.SetBounds(width - 190, y + 8, 80, 28);
            button_ok.Click += button_ok_Click;
            button_cancel.Text = "取消";
            button_cancel.SetBounds(width - 100, y + 8, 80, 28);
            button_cancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { button_ok, button_cancel });
            AcceptButton = button_ok;
            CancelButton = button_cancel;
            ClientSize = new Size(width, y + 50);
            // Focus goes to the first editable text box. It is null when there is none.
            ActiveControl = boxes.Values.OfType<TextBox>().FirstOrDefault(t => !t.ReadOnly);
        }

        /// <summary>
        /// A stored value as shown: numbers with at most two decimals.
        /// </summary>
        public static string text(JToken value)
        {
            if (value == null) return "";
            // Float values are shown with at most two decimals, so 3.50 shows as "3.5" and 2.0 as
            // "2". Other token types use their plain text.
            return value.Type == JTokenType.Float ? GlobalFunc.getSmartF2(value.Value<float>()) : value.ToString();
        }

        private string value(Field f)
        {
            Control box = boxes[f.name];
            if (f.kind == FieldKind.Check) return ((CheckBox)box).Checked ? "1" : "0";
            if (f.kind == FieldKind.Flags)
            {
                // Flag names are taken back from the check box names by removing the "checkBox_"
                // prefix, in the order the boxes were added.
                return string.Join(",", box.Controls.OfType<CheckBox>().Where(c => c.Checked).Select(c => c.Name.Substring("checkBox_".Length)));
            }
            // Text values are trimmed, so a box holding only spaces counts as empty.
            return box.Text.Trim();
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            foreach (Field f in fields)
            {
                float number;
                string v = value(f);
                // Key, Text and Password must not be empty; Optional may be. Checking stops at the
                // first bad field, and the dialog stays open.
                if ((f.kind == FieldKind.Key || f.kind == FieldKind.Text || f.kind == FieldKind.Password) && v.Length == 0)
                {
                    MessageBox.Show(f.label + "不能为空?", "错误");
                    return;
                }
                // Numbers are parsed with the invariant culture, so "1.5" passes while "1,5" and
                // an empty box are refused. Check and Flags fields are never refused.
                if (f.kind == FieldKind.Number && !float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    MessageBox.Show(f.label + "必须是数字?", "错误");
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The entered values as name, value, name, value ...
        /// </summary>
        public object[] getValues()
        {
            // Gives one name and value per field in array order; for example, fields name and
            // price give ["name", "apple", "price", "2"].
            return fields.SelectMany(f => new object[] { f.name, value(f) }).ToArray();
        }
    }
}
