/*
 * Serves as the main menu window: each button opens one business, report or settings window as a
 * modal dialog, and one button starts the separate till program as its own process. Every dialog
 * handler follows the same path: it builds a fresh window and calls ShowDialog, which blocks this
 * form until the dialog closes, so only one of them is open at a time. Login state is read from
 * GlobalVar, for the caption and the administrator check, and the data sync goes through
 * GlobalFunc. Two overrides change window-wide behaviour: the Enter key is taken over to start the
 * till program, and the title bar is repainted green after each activation change.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Timers;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using InventoryLib;

namespace InventoryWinPro
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Frees a device context obtained with GetWindowDC; every successful GetWindowDC in
        /// WndProc must be paired with one call here.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Returns a device context for the whole window, title bar and borders included, so
        /// drawing at (0,0) starts at the window's outer corner rather than the client area.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// Message sent when the title bar and border need repainting.
        /// </summary>
        private const int WM_NCPAINT = 0x85;
        /// <summary>
        /// Message sent when the window becomes active or inactive; this is the only message
        /// WndProc reacts to.
        /// </summary>
        private const int WM_NCACTIVATE = 0x86;
        private const int WM_NCLBUTTONDOWN = 0xA1;

        public MainForm()
        {
            // Builds the panel, group boxes and buttons, and hooks the Click, Shown and
            // SizeChanged handlers to this class's methods.
            InitializeComponent();
        }

        /// <summary>
        /// Runs before the focused control sees the key, so an Enter press anywhere on the form
        /// starts the till program instead of clicking the focused button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                // The null EventArgs is harmless here because button_pos_Click never reads e.
                this.button_pos_Click(this, null);
                // Returning true marks the key as handled, so it never reaches the focused button
                // or any default-button logic.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void button_goodsmanage_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.GoodsManage form = new InventoryWinPro.manage.GoodsManage();
            // This call blocks until the dialog closes; the same holds for every ShowDialog call
            // below.
            form.ShowDialog();
        }

        private void button_goodstype_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.GoodsTypeForm form = new InventoryWinPro.manage.GoodsTypeForm();
            form.ShowDialog();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Overwrites the caption set in the designer once the window first appears, so the
            // logged-in staff name from GlobalVar is shown instead.
            Text = "当前登录：" + GlobalVar._staff_name;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Centers the panel horizontally using the outer window width, borders included; for
            // example, a width of 1920 with the 1010-wide panel gives left = (1920 - 1010) / 2 =
            // 455.
            int left = (this.Width - panel1.Width) / 2;
            // Same calculation vertically; a height of 1080 with the 548-high panel gives top =
            // 266. If the window is smaller than the panel, the result is negative and the panel
            // shifts up or left past the edge.
            int top = (this.Height - panel1.Height) / 2;
            panel1.Location = new Point(left, top);
        }

        private void button_unitset_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.UnitsForm form = new InventoryWinPro.manage.UnitsForm();
            form.ShowDialog();
        }

        private void button_customermanage_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.CustomerManage form = new InventoryWinPro.manage.CustomerManage();
            form.ShowDialog();
        }

        private void button_customertype_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.CustomerTypeForm form = new InventoryWinPro.manage.CustomerTypeForm();
            form.ShowDialog();
        }

        private void button_suppliermanage_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.SupplierManage form = new InventoryWinPro.manage.SupplierManage();
            form.ShowDialog();
        }

        private void button_suppliertype_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.SupplierTypeForm form = new InventoryWinPro.manage.SupplierTypeForm();
            form.ShowDialog();
        }

        private void button_workermanage_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.WorkersForm form = new InventoryWinPro.manage.WorkersForm();
            form.ShowDialog();
        }

        private void button_sale_Click(object sender, EventArgs e)
        {
            // Passes false to the bill list, as the purchase list and member window below do.
            InventoryWinPro.business.SaleBillsForm form = new InventoryWinPro.business.SaleBillsForm(false);
            form.ShowDialog();
        }

        private void button_add_salebill_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.SaleForm form = new InventoryWinPro.business.SaleForm();
            form.ShowDialog();
        }

        private void button_help_Click(object sender, EventArgs e)
        {
            InventoryWinPro.setting.HelpForm form = new InventoryWinPro.setting.HelpForm();
            form.ShowDialog();
        }
        /// <summary>
        /// 结算账户
        /// </summary>
        private void button_settleaccount_Click(object sender, EventArgs e)
        {
            InventoryWinPro.manage.SettleAccountsForm form = new InventoryWinPro.manage.SettleAccountsForm();
            form.ShowDialog();
        }
        /// <summary>
        /// 会员管理
        /// </summary>
        private void button_huiyuan_Click(object sender, EventArgs e)
        {
            InventoryLib.huiyuan.HuiyuanForm form = new InventoryLib.huiyuan.HuiyuanForm(false);
            form.ShowDialog();
        }
        /// <summary>
        /// 进货
        /// </summary>
        private void button_buy_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.BuyBillsForm form = new InventoryWinPro.business.BuyBillsForm(false);
            form.ShowDialog();
        }
        /// <summary>
        /// 快捷进货开单
        /// </summary>
        private void button_add_buybill_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.BuyForm form = new InventoryWinPro.business.BuyForm();
            form.ShowDialog();
        }

        private void button_saleback_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.SaleBacksForm form = new InventoryWinPro.business.SaleBacksForm();
            form.ShowDialog();
        }

        private void button_add_saleback_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.SaleBack form = new InventoryWinPro.business.SaleBack();
            form.ShowDialog();
        }

        private void button_buyback_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.BuyBacksForm form = new InventoryWinPro.business.BuyBacksForm();
            form.ShowDialog();
        }
        /// <summary>
        /// 快捷进货退货开单
        /// </summary>
        private void button_add_buyback_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.BuyBack form = new InventoryWinPro.business.BuyBack();
            form.ShowDialog();
        }
        /// <summary>
        /// 日常收支
        /// </summary>
        private void button_shouzhi_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.DailyShouzhiForm form = new InventoryWinPro.business.DailyShouzhiForm();
            form.ShowDialog();
        }
        /// <summary>
        /// 客户应收款
        /// </summary>
        private void button_receivable_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.ReceivableBillsForm form = new InventoryWinPro.business.ReceivableBillsForm();
            form.ShowDialog();
        }
        /// <summary>
        /// 快捷客户应收款
        /// </summary>
        private void button_add_receivable_Click(object sender, EventArgs e)
        {
            // Passes -1 to the receivable form, matching the -1 given to the payment form further
            // down.
            InventoryWinPro.business.ReceivableForm form = new InventoryWinPro.business.ReceivableForm(-1);
            form.ShowDialog();
        }

        /// <summary>
        /// 供应商应付款
        /// </summary>
        private void button_payment_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.PaymentBillsForm form = new InventoryWinPro.business.PaymentBillsForm();
            form.ShowDialog();
        }
        /// <summary>
        /// 快捷供应商应付款
        /// </summary>
        private void button_add_payment_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.PaymentForm form = new InventoryWinPro.business.PaymentForm(-1);
            form.ShowDialog();
        }

        private void button_pandian_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.PandianBillsForm form = new InventoryWinPro.business.PandianBillsForm();
            form.ShowDialog();
        }

        private void button_add_pandian_Click(object sender, EventArgs e)
        {
            InventoryWinPro.business.PandianForm form = new InventoryWinPro.business.PandianForm();
            form.ShowDialog();
        }

        private void button_sync_Click(object sender, EventArgs e)
        {
            // A confirmation is shown only when the sync reports success; on a false result this
            // handler shows nothing.
            if (GlobalFunc.syncServerDataOnce())
            {
                MessageBox.Show("同步完成");
            }
        }

        private void button_sale_reports_Click(object sender, EventArgs e)
        {
            InventoryWinPro.reports.ReportsSaleForm form = new InventoryWinPro.reports.ReportsSaleForm();
            form.ShowDialog();
        }

        private void button_buy_reports_Click(object sender, EventArgs e)
        {
            InventoryWinPro.reports.ReportsBuyForm form = new InventoryWinPro.reports.ReportsBuyForm();
            form.ShowDialog();
        }

        private void button_jinyingzhuangkuang_Click(object sender, EventArgs e)
        {
            InventoryWinPro.reports.JinYinZhuangKuangForm form = new InventoryWinPro.reports.JinYinZhuangKuangForm();
            form.ShowDialog();
        }

        private void button_profit_Click(object sender, EventArgs e)
        {
            InventoryWinPro.reports.ProfitForm form = new InventoryWinPro.reports.ProfitForm();
            form.ShowDialog();
        }

        private void button_workeryeji_Click(object sender, EventArgs e)
        {
            InventoryWinPro.reports.WorkerYejiForm form = new InventoryWinPro.reports.WorkerYejiForm();
            form.ShowDialog();
        }

        private void button_accountwater_Click(object sender, EventArgs e)
        {
            InventoryWinPro.reports.AccountWaterForm form = new InventoryWinPro.reports.AccountWaterForm();
            form.ShowDialog();
        }

        private void button_changepass_Click(object sender, EventArgs e)
        {
            // Only an administrator login may open the password form; any other login gets a
            // refusal message and no dialog.
            if (GlobalVar._login_administrator == true)
            {
                InventoryWinPro.setting.ChangePasswordForm form = new InventoryWinPro.setting.ChangePasswordForm();
                form.ShowDialog();
            }
            else
                MessageBox.Show("管理员密码只能管理员修改！");
        }

        private void button_pos_Click(object sender, EventArgs e)
        {
            try
            {
                // The relative file name is resolved against the process's working directory
                // rather than this program's folder, so starting from elsewhere can fail; a
                // missing file throws and falls into the catch below.
                System.Diagnostics.Process proc = System.Diagnostics.Process.Start(@"InventoryPos.exe");
                // Process.Start can return null when no new process was started, so the exit hook
                // is attached only when a process object came back.
                if (proc != null)
                {
                    // Exited is raised only when EnableRaisingEvents is true, so this line must
                    // come before the handler can ever run.
                    proc.EnableRaisingEvents = true;        // Use the new event
                    proc.Exited += new EventHandler(proc_Exited);
                }
            }
            catch
            {
                // Any exception from starting the process ends here, including a missing
                // executable, and is shown as a generic error.
                MessageBox.Show("进入POS收银失败?", "错误");
            }
        }
        /// <summary>
        /// Runs once the till program ends; it writes to the console and releases the process, with no
        /// effect on this form.
        /// </summary>
        void proc_Exited(object sender,EventArgs e)
        {
            // With no SynchronizingObject set, Exited is raised on a worker thread rather than the
            // UI thread.
            Console.WriteLine("inventorypos is exited!");
            ((System.Diagnostics.Process)sender).Dispose();
        }
        
        private void button_possale_reports_Click(object sender, EventArgs e)
        {
            InventoryWinPro.posreports.POSReportsSaleForm form = new InventoryWinPro.posreports.POSReportsSaleForm();
            form.ShowDialog();
        }

        private void button_posjinyingzhuangkuang_Click(object sender, EventArgs e)
        {
            InventoryWinPro.posreports.POSJinYinZhuangKuangForm form = new InventoryWinPro.posreports.POSJinYinZhuangKuangForm();
            form.ShowDialog();
        }

        private void button_posworkeryeji_Click(object sender, EventArgs e)
        {
            InventoryWinPro.posreports.POSWorkerYejiForm form = new InventoryWinPro.posreports.POSWorkerYejiForm();
            form.ShowDialog();
        }

        private void button_shouyingreport_Click(object sender, EventArgs e)
        {
            InventoryWinPro.posreports.POSWorkerShouyinForm form = new InventoryWinPro.posreports.POSWorkerShouyinForm();
            form.ShowDialog();
        }

        private void button_pospaytypeset_Click(object sender, EventArgs e)
        {

            InventoryWinPro.setting.PosPayType form = new InventoryWinPro.setting.PosPayType();
            form.ShowDialog();
        }
        protected override void WndProc(ref Message m)
        {
            // Default processing runs first so Windows draws the standard title bar, and the green
            // fill below then paints over it.
            base.WndProc(ref m);
            if (m.Msg == WM_NCACTIVATE)
            {
                // GetWindowDC returns a zero handle on failure, and in that case nothing is drawn
                // or released.
                IntPtr hDC = GetWindowDC(m.HWnd);
                if (hDC != IntPtr.Zero)
                {
                    Graphics g = Graphics.FromHdc(hDC);
                    // Covers the full window width and the caption height plus 3 pixels, measured
                    // from the outer top-left corner of the window.
                    Rectangle rect = new Rectangle(0, 0, this.Width, SystemInformation.CaptionHeight + 3);
                    g.FillRectangle(Brushes.Green, rect);
                    g.Flush();
                    // The Graphics object is disposed before ReleaseDC so that the device context
                    // is no longer in use when it is handed back.
                    g.Dispose();
                    ReleaseDC(m.HWnd, hDC);
                }
               
            }
        }

        private void button_systemset_Click(object sender, EventArgs e)
        {
            // Unlike the other dialogs, this form is referenced without a namespace prefix, so it
            // is found through this file's own namespace or its using directives.
            SystemSetForm form = new SystemSetForm();
            form.ShowDialog();   
        }
    }
}
