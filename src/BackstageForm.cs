/*
 * Runs the back-office main window: six tabs of large and small buttons, each opening a modal
 * dialog for one area of the inventory system. When the form is first shown, it puts the logged-in
 * staff name in the title and the corporate name in the header. For non-administrators, it then
 * sets each button's Enabled state from a flag in GlobalVar._power. Focus is pinned to the tab
 * control, and the Tab key cycles through the pages. Shared mouse handlers recolour button text on
 * hover. Header buttons start the separate POS executable, run a one-off data sync or open help.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using InventoryLib;
using InventoryWinPro.manage;
using InventoryLib.dao;
using InventoryLib.huiyuan;
using InventoryWinPro.business;
using InventoryWinPro.setting;
using InventoryWinPro.reports;
using System.Diagnostics;
using InventoryWinPro.posreports;
using InventoryWinPro.Properties;

namespace InventoryWinPro
{
    public partial class BackstageForm : System.Windows.Forms.Form
    {
        public BackstageForm()
        {
            // InitializeComponent creates tabControl1 and every button, so it must run before the
            // focus call and the event subscription below.
            InitializeComponent();
            tabControl1.Focus();
            // Whenever the tab control loses focus it takes it straight back, so keyboard input
            // keeps going to the tab strip even after a button has been clicked.
            tabControl1.LostFocus += new EventHandler(tabControl_LostFocus);
        }
        private void tabControl_LostFocus(object sender, EventArgs e)
        {
            tabControl1.Focus();
        }
        /// <summary>
        /// Raised once, when the form is first displayed; the title gains a suffix with
        /// GlobalVar._staff_name.
        /// </summary>
        private void BackstageForm_Shown(object sender, EventArgs e)
        {
            this.Text = this.Text + " [当前登录：" + GlobalVar._staff_name + "]";

            // The header text set in the designer is replaced by the value from GlobalFunc. The
            // same call runs again after the system settings dialog closes.
            label_head.Text = GlobalFunc.getCorporateName();
            // Administrators skip this block, so every button keeps the designer default of
            // Enabled = true. Everyone else gets one flag per button.
            if (!GlobalVar._login_administrator)
            {
                button_goodsmanage.Enabled = GlobalVar._power.goods;
                button_huiyuanmanage.Enabled = GlobalVar._power.huiyuan;
                // The goods category button reuses the goods flag rather than a flag of its own,
                // so the two buttons are always enabled or disabled together.
                button_gftypemanage.Enabled = GlobalVar._power.goods;
                button_customermanage.Enabled = GlobalVar._power.customer;
                button_suppliermanage.Enabled = GlobalVar._power.supplier;
                button_unit.Enabled = GlobalVar._power.unit;
                button_settleaccount.Enabled = GlobalVar._power.settleaccount;
                button_workermanage.Enabled = GlobalVar._power.worker;
                button_salebill.Enabled = GlobalVar._power.salebill;
                button_saleback.Enabled = GlobalVar._power.saleback;
                button_buybill.Enabled = GlobalVar._power.buybill;
                button_buyback.Enabled = GlobalVar._power.buyback;
                button_pandian.Enabled = GlobalVar._power.pandian;
                button_salebillsmanage.Enabled = GlobalVar._power.salebillmanage;
                button_salebacksmanage.Enabled = GlobalVar._power.salebackmanage;
                button_buybillsmanage.Enabled = GlobalVar._power.buybillmanage;
                button_buybacksmanage.Enabled = GlobalVar._power.buybackmanage;
                button_pandianbill.Enabled = GlobalVar._power.pandianmanage;
                button_receviable.Enabled = GlobalVar._power.receviable;
                button_recebill.Enabled = GlobalVar._power.receviablebills;
                button_payment.Enabled = GlobalVar._power.payment;
                button_paybill.Enabled = GlobalVar._power.paymentbills;
                button_shouzhi.Enabled = GlobalVar._power.dayshouzhi;
                button_salereport.Enabled = GlobalVar._power.salereport;
                button_buyreport.Enabled = GlobalVar._power.buyreport;
                button_jingyingzkuang.Enabled = GlobalVar._power.jinyingzhuangkuang;
                button_profitreport.Enabled = GlobalVar._power.profitreport;
                button_yejireport.Enabled = GlobalVar._power.yejireport;
                button_moneywaterreport.Enabled = GlobalVar._power.moneywaterreport;
                button_pos_salereport.Enabled = GlobalVar._power.pos_salereport;
                button_pos_jingyingzkuang.Enabled = GlobalVar._power.pos_jinyingzhuangkuang;
                button_pos_yejireport.Enabled = GlobalVar._power.pos_yejireport;
                button_pos_shouyingreport.Enabled = GlobalVar._power.pos_shouyingreport;

                button_systemset.Enabled = GlobalVar._power.systembaseinfo;
                // Password management is disabled for every non-administrator whatever their flags
                // are, and its click handler repeats the administrator check.
                button_passchange.Enabled = false;
                button_pos_paytype.Enabled = GlobalVar._power.pospaytype;
                // Only the POS launch button in the header is gated; the sync and help buttons
                // stay enabled for all users.
                button_goto_pos.Enabled = GlobalVar._power.poswork;
            }
        }

        /// <summary>
        /// Wired to MouseEnter on every main button. It casts the sender with as Button, so it
        /// relies on being attached only to buttons.
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.White;
        }

        /// <summary>
        /// Restores the red text used by the large 118x126 buttons. Whichever leave handler a
        /// button uses must match the ForeColor set for it in the designer, or hovering will
        /// permanently change its colour.
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.Red;
        }

        /// <summary>
        /// Leave handler for the smaller buttons, whose designer ForeColor is DodgerBlue.
        /// </summary>
        private void button_MouseLeave_Blue(object sender, EventArgs e)
        {
            (sender as Button).ForeColor = Color.DodgerBlue;
        }

        /// <summary>
        /// Tab is intercepted here, before any child control sees it, so it switches pages instead
        /// of moving focus between buttons. Only plain Tab matches; Shift+Tab gives a different
        /// keyData and falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                int position = tabControl1.SelectedIndex + 1;
                // Wraps past the last page. With six pages and SelectedIndex 5, position becomes
                // 6, which is not less than TabCount, so it resets to 0.
                if (position >= tabControl1.TabCount)
                {
                    position = 0;
                }
                tabControl1.SelectedIndex = position;
                tabControl1.Focus();
                // Returning true marks the key as handled, so the default focus navigation does
                // not also run.
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Each button handler builds a new dialog instance on every click and blocks in ShowDialog
        /// until the user closes it. No form state is kept between clicks.
        /// </summary>
        private void button_goodsmanage_Click(object sender, EventArgs e)
        {
            GoodsManage goodsForm = new GoodsManage();
            goodsForm.ShowDialog();
        }

        private void button_huiyuanmanage_Click(object sender, EventArgs e)
        {
            HuiyuanForm huiyuanForm = new HuiyuanForm(false);
            huiyuanForm.ShowDialog();
        }

        private void button_gftypemanage_Click(object sender, EventArgs e)
        {
            GoodsTypeForm goodstypeForm = new GoodsTypeForm();
            goodstypeForm.ShowDialog();
        }

        private void button_customermanage_Click(object sender, EventArgs e)
        {
            CustomerManage customerForm = new CustomerManage();
            customerForm.ShowDialog();
        }

        private void button_suppliermanage_Click(object sender, EventArgs e)
        {
            SupplierManage supplierForm = new SupplierManage();
            supplierForm.ShowDialog();
        }

        private void button_unit_Click(object sender, EventArgs e)
        {
            UnitsForm unitForm = new UnitsForm();
            unitForm.ShowDialog();
        }
        private void button_settleaccount_Click(object sender, EventArgs e)
        {
            SettleAccountsForm settleForm = new SettleAccountsForm();
            settleForm.ShowDialog();
        }
        private void button_workermanage_Click(object sender, EventArgs e)
        {
            WorkersForm workerForm = new WorkersForm();
            workerForm.ShowDialog();
        }

        private void button_pandian_Click(object sender, EventArgs e)
        {
            PandianForm pdForm = new PandianForm();
            pdForm.ShowDialog();
        }
        private void button_salebillsmanage_Click(object sender, EventArgs e)
        {
            SaleBillsForm sbForm = new SaleBillsForm(false);
            sbForm.ShowDialog();
        }
        private void button_buybillsmanage_Click(object sender, EventArgs e)
        {
            BuyBillsForm bbForm = new BuyBillsForm(false);
            bbForm.ShowDialog();
        }
        private void button_salebacksmanage_Click(object sender, EventArgs e)
        {
            SaleBacksForm sbForm = new SaleBacksForm();
            sbForm.ShowDialog();
        }
        private void button_buybacksmanage_Click(object sender, EventArgs e)
        {
            BuyBacksForm bbForm = new BuyBacksForm();
            bbForm.ShowDialog();
        }
        private void button_salebill_Click(object sender, EventArgs e)
        {
            SaleForm sbForm = new SaleForm();
            sbForm.ShowDialog();
        }
        private void button_saleback_Click(object sender, EventArgs e)
        {
            SaleBack sbForm = new SaleBack();
            sbForm.ShowDialog();
        }

        private void button_buybill_Click(object sender, EventArgs e)
        {
            BuyForm bbForm = new BuyForm();
            bbForm.ShowDialog();
        }

        private void button_buyback_Click(object sender, EventArgs e)
        {
            BuyBack bbForm = new BuyBack();
            bbForm.ShowDialog();
        }
        private void button_pandianbill_Click(object sender, EventArgs e)
        {
            PandianBillsForm pdForm = new PandianBillsForm();
            pdForm.ShowDialog();
        }

        private void button_shouzhi_Click(object sender, EventArgs e)
        {
            DailyShouzhiForm shouzhiForm = new DailyShouzhiForm();
            shouzhiForm.ShowDialog();

        }
        private void button_receviable_Click(object sender, EventArgs e)
        {
            // The receipt form and the payment form below are both constructed with -1.
            ReceivableForm recevForm = new ReceivableForm(-1);
            recevForm.ShowDialog();
        }

        private void button_payment_Click(object sender, EventArgs e)
        {
            PaymentForm payForm = new PaymentForm(-1);
            payForm.ShowDialog();
        }

        private void button_recebill_Click(object sender, EventArgs e)
        {
            ReceivableBillsForm rbForm = new ReceivableBillsForm();
            rbForm.ShowDialog();
        }

        private void button_paybill_Click(object sender, EventArgs e)
        {
            PaymentBillsForm pbForm = new PaymentBillsForm();
            pbForm.ShowDialog();
        }
        private void button_salereport_Click(object sender, EventArgs e)
        {
            ReportsSaleForm salerForm = new ReportsSaleForm();
            salerForm.ShowDialog();
        }

        private void button_buyreport_Click(object sender, EventArgs e)
        {
            ReportsBuyForm buyerForm = new ReportsBuyForm();
            buyerForm.ShowDialog();
        }
        private void button_jingyingzkuang_Click(object sender, EventArgs e)
        {
            JinYinZhuangKuangForm jinYinZhuangKuangForm = new JinYinZhuangKuangForm();
            jinYinZhuangKuangForm.ShowDialog();
        }

        private void button_profitreport_Click(object sender, EventArgs e)
        {
            ProfitForm pForm = new ProfitForm();
            pForm.ShowDialog();
        }

        private void button_yejireport_Click(object sender, EventArgs e)
        {
            WorkerYejiForm wyjForm = new WorkerYejiForm();
            wyjForm.ShowDialog();
        }

        private void button_moneywaterreport_Click(object sender, EventArgs e)
        {
            AccountWaterForm awForm = new AccountWaterForm();
            awForm.ShowDialog();
        }
        private void button_pos_salereport_Click(object sender, EventArgs e)
        {
            POSReportsSaleForm posrsForm = new POSReportsSaleForm();
            posrsForm.ShowDialog();
        }

        private void button_pos_jingyingzkuang_Click(object sender, EventArgs e)
        {
            POSJinYinZhuangKuangForm pjyzkForm = new POSJinYinZhuangKuangForm();
            pjyzkForm.ShowDialog();
        }
        private void button_pos_yejireport_Click(object sender, EventArgs e)
        {
            POSWorkerYejiForm pwyjForm = new POSWorkerYejiForm();
            pwyjForm.ShowDialog();
        }

        private void button_pos_shouyingreport_Click(object sender, EventArgs e)
        {
            POSWorkerShouyinForm pwsForm = new POSWorkerShouyinForm();
            pwsForm.ShowDialog();

        }

        
        /// <summary>
        /// Starts InventoryPos.exe by a relative path, which is resolved against the process's
        /// current working directory. Any exception, such as a missing file, is caught and reported
        /// in a message box. Process.Start can return null when no new process is started, so the
        /// exit hook is attached only when a Process object comes back.
        /// </summary>
        private void button_pos_Click(object sender, EventArgs e)
        {
            try
            {
                Process p = Process.Start(".\\InventoryPos.exe");
                if (p != null)
                {
                    // Exited is raised only after EnableRaisingEvents has been set to true, so
                    // this must come before the subscription is useful.
                    p.EnableRaisingEvents = true;
                    p.Exited += new EventHandler(proc_Exited);
                }
            }
            catch { MessageBox.Show("进入POS收银失败?", "错误"); }

        }
        
        /// <summary>
        /// Runs when the POS process ends. It writes a console line and disposes the Process object
        /// passed as sender, and touches no form controls.
        /// </summary>
        private void proc_Exited(object sender, EventArgs e)
        {
            Console.WriteLine("inventorypos is exited!");
            ((Process)sender).Dispose();
        }
        private void button_systemset_Click(object sender, EventArgs e)
        {
            SystemSetForm sssForm = new SystemSetForm();
            sssForm.ShowDialog();
            // Re-reads the corporate name after the settings dialog closes, so the header picks up
            // any new value.
            label_head.Text = GlobalFunc.getCorporateName();
        }

        private void button_passchange_Click(object sender, EventArgs e)
        {
            // Only administrators reach the password dialog; others get a message instead. This
            // matters because a disabled button cannot be clicked, but the handler is still
            // guarded.
            if (GlobalVar._login_administrator)
            {
                ChangePasswordForm pForm = new ChangePasswordForm();
                pForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("管理员密码只能管理员修改！");
            }
        }

        private void button_pos_paytype_Click(object sender, EventArgs e)
        {
            PosPayType payForm = new PosPayType();
            payForm.ShowDialog();

        }

        private void button_goto_pos_Click(object sender, EventArgs e)
        {
            // Reuses the POS launch logic. That handler ignores both of its arguments, so passing
            // this and null is harmless.
            button_pos_Click(this, null);
        }

        private void button_syncdatas_Click(object sender, EventArgs e)
        {
            // The completion message appears only when the sync returns true; a false result shows
            // nothing from this handler.
            if (GlobalFunc.syncServerDataOnce())
            {
                MessageBox.Show("同步完成");
            }
        }

        private void button_help_Click(object sender, EventArgs e)
        {
            HelpForm hForm = new HelpForm();
            hForm.ShowDialog();
        }



    }
}
