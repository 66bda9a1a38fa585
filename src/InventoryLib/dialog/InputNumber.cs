using System.Windows.Forms;

namespace InventoryLib.dialog
{
    /// <summary>
    /// Asks for a number; text that is not a number is refused.
    /// </summary>
    public class InputNumber : InputForm
    {
        public InputNumber(string prompt, string text) : base(prompt, false)
        {
            textBox1.Text = text;
        }

        protected override bool isValid()
        {
            float value;
            if (!float.TryParse(textBox1.Text.Trim(), out value))
            {
                MessageBox.Show("请输入数字?", "错误");
                return false;
            }
            return true;
        }

        public float getFloatData()
        {
            return float.Parse(textBox1.Text.Trim());
        }
    }
}
