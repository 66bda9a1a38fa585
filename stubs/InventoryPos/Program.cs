// Stand-in for the till program InventoryPos.exe, which is not part of this source: a plain
// window, so that 进入POS收银 has something to start and to see exit.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InventoryPos
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "POS收银（替身）", ClientSize = new Size(420, 160), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new Label { Text = "收银程序不在此处，这是它的替身窗口。关闭即退出。", Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter, Font = new Font("宋体", 11F) });
            Application.Run(form);
        }
    }
}
