// PLACEHOLDER until its own issue is done.
using System.Collections.Generic;
using System.Windows.Forms;
using InventoryLib.utils.Structs;

namespace InventoryWinPro.reports
{
    public class JinYinZhuangKuangForm : Form
    {
        public JinYinZhuangKuangForm()
        {
            Text = "JinYinZhuangKuangForm";
        }
    }
}
