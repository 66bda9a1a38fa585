namespace InventoryWinPro
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.button_systemset = new System.Windows.Forms.Button();
            this.button_sync = new System.Windows.Forms.Button();
            this.button_changepass = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_receivable = new System.Windows.Forms.Button();
            this.button_add_payment = new System.Windows.Forms.Button();
            this.button_payment = new System.Windows.Forms.Button();
            this.button_add_receivable = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_add_pandian = new System.Windows.Forms.Button();
            this.button_add_buyback = new System.Windows.Forms.Button();
            this.button_add_buybill = new System.Windows.Forms.Button();
            this.button_add_saleback = new System.Windows.Forms.Button();
            this.button_add_salebill = new System.Windows.Forms.Button();
            this.button_shouzhi = new System.Windows.Forms.Button();
            this.button_pandian = new System.Windows.Forms.Button();
            this.button_buyback = new System.Windows.Forms.Button();
            this.button_buy = new System.Windows.Forms.Button();
            this.button_saleback = new System.Windows.Forms.Button();
            this.button_sale = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_pos = new System.Windows.Forms.Button();
            this.button_shouyingreport = new System.Windows.Forms.Button();
            this.button_pospaytypeset = new System.Windows.Forms.Button();
            this.button_posworkeryeji = new System.Windows.Forms.Button();
            this.button_possale_reports = new System.Windows.Forms.Button();
            this.button_posjinyingzhuangkuang = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button_accountwater = new System.Windows.Forms.Button();
            this.button_workeryeji = new System.Windows.Forms.Button();
            this.button_profit = new System.Windows.Forms.Button();
            this.button_jinyingzhuangkuang = new System.Windows.Forms.Button();
            this.button_buy_reports = new System.Windows.Forms.Button();
            this.button_sale_reports = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_huiyuan = new System.Windows.Forms.Button();
            this.button_settleaccount = new System.Windows.Forms.Button();
            this.button_workermanage = new System.Windows.Forms.Button();
            this.button_unitset = new System.Windows.Forms.Button();
            this.button_suppliertype = new System.Windows.Forms.Button();
            this.button_suppliermanage = new System.Windows.Forms.Button();
            this.button_customertype = new System.Windows.Forms.Button();
            this.button_customermanage = new System.Windows.Forms.Button();
            this.button_goodstype = new System.Windows.Forms.Button();
            this.button_goodsmanage = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightCyan;
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(43, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1010, 548);
            this.panel1.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.button_systemset);
            this.groupBox6.Controls.Add(this.button_sync);
            this.groupBox6.Controls.Add(this.button_changepass);
            this.groupBox6.Controls.Add(this.button_help);
            this.groupBox6.ForeColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(512, 355);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(483, 152);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "通用配置";
            // 
            // button_systemset
            // 
            this.button_systemset.BackColor = System.Drawing.Color.SteelBlue;
            this.button_systemset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_systemset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_systemset.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_systemset.ForeColor = System.Drawing.Color.White;
            this.button_systemset.Location = new System.Drawing.Point(26, 38);
            this.button_systemset.Name = "button_systemset";
            this.button_systemset.Size = new System.Drawing.Size(182, 30);
            this.button_systemset.TabIndex = 1;
            this.button_systemset.Text = "系统设置";
            this.button_systemset.UseVisualStyleBackColor = false;
            this.button_systemset.Click += new System.EventHandler(this.button_systemset_Click);
            // 
            // button_sync
            // 
            this.button_sync.BackColor = System.Drawing.Color.SteelBlue;
            this.button_sync.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_sync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_sync.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_sync.ForeColor = System.Drawing.Color.White;
            this.button_sync.Location = new System.Drawing.Point(275, 74);
            this.button_sync.Name = "button_sync";
            this.button_sync.Size = new System.Drawing.Size(182, 30);
            this.button_sync.TabIndex = 1;
            this.button_sync.Text = "同步数据";
            this.button_sync.UseVisualStyleBackColor = false;
            this.button_sync.Click += new System.EventHandler(this.button_sync_Click);
            // 
            // button_changepass
            // 
            this.button_changepass.BackColor = System.Drawing.Color.SteelBlue;
            this.button_changepass.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_changepass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_changepass.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_changepass.ForeColor = System.Drawing.Color.White;
            this.button_changepass.Location = new System.Drawing.Point(26, 74);
            this.button_changepass.Name = "button_changepass";
            this.button_changepass.Size = new System.Drawing.Size(182, 30);
            this.button_changepass.TabIndex = 1;
            this.button_changepass.Text = "密码管理";
            this.button_changepass.UseVisualStyleBackColor = false;
            this.button_changepass.Click += new System.EventHandler(this.button_changepass_Click);
            // 
            // button_help
            // 
            this.button_help.BackColor = System.Drawing.Color.SteelBlue;
            this.button_help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_help.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_help.ForeColor = System.Drawing.Color.White;
            this.button_help.Location = new System.Drawing.Point(275, 38);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(182, 30);
            this.button_help.TabIndex = 1;
            this.button_help.Text = "使用帮助";
            this.button_help.UseVisualStyleBackColor = false;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.button_receivable);
            this.groupBox5.Controls.Add(this.button_add_payment);
            this.groupBox5.Controls.Add(this.button_payment);
            this.groupBox5.Controls.Add(this.button_add_receivable);
            this.groupBox5.ForeColor = System.Drawing.Color.Red;
            this.groupBox5.Location = new System.Drawing.Point(263, 355);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox5.Size = new System.Drawing.Size(234, 152);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "财务";
            // 
            // button_receivable
            // 
            this.button_receivable.BackColor = System.Drawing.Color.SteelBlue;
            this.button_receivable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_receivable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_receivable.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_receivable.ForeColor = System.Drawing.Color.White;
            this.button_receivable.Location = new System.Drawing.Point(25, 38);
            this.button_receivable.Name = "button_receivable";
            this.button_receivable.Size = new System.Drawing.Size(148, 30);
            this.button_receivable.TabIndex = 1;
            this.button_receivable.Text = "客户应收款";
            this.button_receivable.UseVisualStyleBackColor = false;
            this.button_receivable.Click += new System.EventHandler(this.button_receivable_Click);
            // 
            // button_add_payment
            // 
            this.button_add_payment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_payment.BackColor = System.Drawing.Color.Transparent;
            this.button_add_payment.FlatAppearance.BorderSize = 0;
            this.button_add_payment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_payment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_payment.ForeColor = System.Drawing.Color.White;
            this.button_add_payment.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_payment.Location = new System.Drawing.Point(179, 72);
            this.button_add_payment.Name = "button_add_payment";
            this.button_add_payment.Size = new System.Drawing.Size(32, 32);
            this.button_add_payment.TabIndex = 64;
            this.button_add_payment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_payment.UseVisualStyleBackColor = false;
            this.button_add_payment.Click += new System.EventHandler(this.button_add_payment_Click);
            // 
            // button_payment
            // 
            this.button_payment.BackColor = System.Drawing.Color.SteelBlue;
            this.button_payment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_payment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_payment.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_payment.ForeColor = System.Drawing.Color.White;
            this.button_payment.Location = new System.Drawing.Point(25, 74);
            this.button_payment.Name = "button_payment";
            this.button_payment.Size = new System.Drawing.Size(148, 30);
            this.button_payment.TabIndex = 1;
            this.button_payment.Text = "供应商应付款";
            this.button_payment.UseVisualStyleBackColor = false;
            this.button_payment.Click += new System.EventHandler(this.button_payment_Click);
            // 
            // button_add_receivable
            // 
            this.button_add_receivable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_receivable.BackColor = System.Drawing.Color.Transparent;
            this.button_add_receivable.FlatAppearance.BorderSize = 0;
            this.button_add_receivable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_receivable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_receivable.ForeColor = System.Drawing.Color.White;
            this.button_add_receivable.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_receivable.Location = new System.Drawing.Point(179, 38);
            this.button_add_receivable.Name = "button_add_receivable";
            this.button_add_receivable.Size = new System.Drawing.Size(32, 32);
            this.button_add_receivable.TabIndex = 63;
            this.button_add_receivable.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_receivable.UseVisualStyleBackColor = false;
            this.button_add_receivable.Click += new System.EventHandler(this.button_add_receivable_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_add_pandian);
            this.groupBox2.Controls.Add(this.button_add_buyback);
            this.groupBox2.Controls.Add(this.button_add_buybill);
            this.groupBox2.Controls.Add(this.button_add_saleback);
            this.groupBox2.Controls.Add(this.button_add_salebill);
            this.groupBox2.Controls.Add(this.button_shouzhi);
            this.groupBox2.Controls.Add(this.button_pandian);
            this.groupBox2.Controls.Add(this.button_buyback);
            this.groupBox2.Controls.Add(this.button_buy);
            this.groupBox2.Controls.Add(this.button_saleback);
            this.groupBox2.Controls.Add(this.button_sale);
            this.groupBox2.Location = new System.Drawing.Point(263, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(234, 298);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "进销存";
            // 
            // button_add_pandian
            // 
            this.button_add_pandian.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_pandian.BackColor = System.Drawing.Color.Transparent;
            this.button_add_pandian.FlatAppearance.BorderSize = 0;
            this.button_add_pandian.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_pandian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_pandian.ForeColor = System.Drawing.Color.White;
            this.button_add_pandian.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_pandian.Location = new System.Drawing.Point(179, 189);
            this.button_add_pandian.Name = "button_add_pandian";
            this.button_add_pandian.Size = new System.Drawing.Size(32, 32);
            this.button_add_pandian.TabIndex = 65;
            this.button_add_pandian.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_pandian.UseVisualStyleBackColor = false;
            this.button_add_pandian.Click += new System.EventHandler(this.button_add_pandian_Click);
            // 
            // button_add_buyback
            // 
            this.button_add_buyback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_buyback.BackColor = System.Drawing.Color.Transparent;
            this.button_add_buyback.FlatAppearance.BorderSize = 0;
            this.button_add_buyback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_buyback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_buyback.ForeColor = System.Drawing.Color.White;
            this.button_add_buyback.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_buyback.Location = new System.Drawing.Point(179, 142);
            this.button_add_buyback.Name = "button_add_buyback";
            this.button_add_buyback.Size = new System.Drawing.Size(32, 32);
            this.button_add_buyback.TabIndex = 62;
            this.button_add_buyback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_buyback.UseVisualStyleBackColor = false;
            this.button_add_buyback.Click += new System.EventHandler(this.button_add_buyback_Click);
            // 
            // button_add_buybill
            // 
            this.button_add_buybill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_buybill.BackColor = System.Drawing.Color.Transparent;
            this.button_add_buybill.FlatAppearance.BorderSize = 0;
            this.button_add_buybill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_buybill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_buybill.ForeColor = System.Drawing.Color.White;
            this.button_add_buybill.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_buybill.Location = new System.Drawing.Point(179, 104);
            this.button_add_buybill.Name = "button_add_buybill";
            this.button_add_buybill.Size = new System.Drawing.Size(32, 32);
            this.button_add_buybill.TabIndex = 61;
            this.button_add_buybill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_buybill.UseVisualStyleBackColor = false;
            this.button_add_buybill.Click += new System.EventHandler(this.button_add_buybill_Click);
            // 
            // button_add_saleback
            // 
            this.button_add_saleback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_saleback.BackColor = System.Drawing.Color.Transparent;
            this.button_add_saleback.FlatAppearance.BorderSize = 0;
            this.button_add_saleback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_saleback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_saleback.ForeColor = System.Drawing.Color.White;
            this.button_add_saleback.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_saleback.Location = new System.Drawing.Point(179, 70);
            this.button_add_saleback.Name = "button_add_saleback";
            this.button_add_saleback.Size = new System.Drawing.Size(32, 32);
            this.button_add_saleback.TabIndex = 60;
            this.button_add_saleback.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_saleback.UseVisualStyleBackColor = false;
            this.button_add_saleback.Click += new System.EventHandler(this.button_add_saleback_Click);
            // 
            // button_add_salebill
            // 
            this.button_add_salebill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add_salebill.BackColor = System.Drawing.Color.Transparent;
            this.button_add_salebill.FlatAppearance.BorderSize = 0;
            this.button_add_salebill.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SlateGray;
            this.button_add_salebill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_salebill.ForeColor = System.Drawing.Color.White;
            this.button_add_salebill.Image = global::InventoryWinPro.Properties.Resources.plus;
            this.button_add_salebill.Location = new System.Drawing.Point(179, 34);
            this.button_add_salebill.Name = "button_add_salebill";
            this.button_add_salebill.Size = new System.Drawing.Size(32, 32);
            this.button_add_salebill.TabIndex = 59;
            this.button_add_salebill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_salebill.UseVisualStyleBackColor = false;
            this.button_add_salebill.Click += new System.EventHandler(this.button_add_salebill_Click);
            // 
            // button_shouzhi
            // 
            this.button_shouzhi.BackColor = System.Drawing.Color.SteelBlue;
            this.button_shouzhi.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_shouzhi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_shouzhi.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_shouzhi.ForeColor = System.Drawing.Color.White;
            this.button_shouzhi.Location = new System.Drawing.Point(25, 240);
            this.button_shouzhi.Name = "button_shouzhi";
            this.button_shouzhi.Size = new System.Drawing.Size(148, 30);
            this.button_shouzhi.TabIndex = 1;
            this.button_shouzhi.Text = "日常收支";
            this.button_shouzhi.UseVisualStyleBackColor = false;
            this.button_shouzhi.Click += new System.EventHandler(this.button_shouzhi_Click);
            // 
            // button_pandian
            // 
            this.button_pandian.BackColor = System.Drawing.Color.SteelBlue;
            this.button_pandian.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_pandian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_pandian.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_pandian.ForeColor = System.Drawing.Color.White;
            this.button_pandian.Location = new System.Drawing.Point(25, 191);
            this.button_pandian.Name = "button_pandian";
            this.button_pandian.Size = new System.Drawing.Size(148, 30);
            this.button_pandian.TabIndex = 1;
            this.button_pandian.Text = "库存盘点";
            this.button_pandian.UseVisualStyleBackColor = false;
            this.button_pandian.Click += new System.EventHandler(this.button_pandian_Click);
            // 
            // button_buyback
            // 
            this.button_buyback.BackColor = System.Drawing.Color.SteelBlue;
            this.button_buyback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_buyback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_buyback.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_buyback.ForeColor = System.Drawing.Color.White;
            this.button_buyback.Location = new System.Drawing.Point(25, 144);
            this.button_buyback.Name = "button_buyback";
            this.button_buyback.Size = new System.Drawing.Size(148, 30);
            this.button_buyback.TabIndex = 1;
            this.button_buyback.Text = "进货退货";
            this.button_buyback.UseVisualStyleBackColor = false;
            this.button_buyback.Click += new System.EventHandler(this.button_buyback_Click);
            // 
            // button_buy
            // 
            this.button_buy.BackColor = System.Drawing.Color.SteelBlue;
            this.button_buy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_buy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_buy.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_buy.ForeColor = System.Drawing.Color.White;
            this.button_buy.Location = new System.Drawing.Point(25, 108);
            this.button_buy.Name = "button_buy";
            this.button_buy.Size = new System.Drawing.Size(148, 30);
            this.button_buy.TabIndex = 1;
            this.button_buy.Text = "进货";
            this.button_buy.UseVisualStyleBackColor = false;
            this.button_buy.Click += new System.EventHandler(this.button_buy_Click);
            // 
            // button_saleback
            // 
            this.button_saleback.BackColor = System.Drawing.Color.SteelBlue;
            this.button_saleback.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_saleback.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_saleback.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_saleback.ForeColor = System.Drawing.Color.White;
            this.button_saleback.Location = new System.Drawing.Point(25, 72);
            this.button_saleback.Name = "button_saleback";
            this.button_saleback.Size = new System.Drawing.Size(148, 30);
            this.button_saleback.TabIndex = 1;
            this.button_saleback.Text = "销售退货";
            this.button_saleback.UseVisualStyleBackColor = false;
            this.button_saleback.Click += new System.EventHandler(this.button_saleback_Click);
            // 
            // button_sale
            // 
            this.button_sale.BackColor = System.Drawing.Color.SteelBlue;
            this.button_sale.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_sale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_sale.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_sale.ForeColor = System.Drawing.Color.White;
            this.button_sale.Location = new System.Drawing.Point(25, 36);
            this.button_sale.Name = "button_sale";
            this.button_sale.Size = new System.Drawing.Size(148, 30);
            this.button_sale.TabIndex = 1;
            this.button_sale.Text = "销售";
            this.button_sale.UseVisualStyleBackColor = false;
            this.button_sale.Click += new System.EventHandler(this.button_sale_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_pos);
            this.groupBox4.Controls.Add(this.button_shouyingreport);
            this.groupBox4.Controls.Add(this.button_pospaytypeset);
            this.groupBox4.Controls.Add(this.button_posworkeryeji);
            this.groupBox4.Controls.Add(this.button_possale_reports);
            this.groupBox4.Controls.Add(this.button_posjinyingzhuangkuang);
            this.groupBox4.Location = new System.Drawing.Point(761, 49);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(234, 298);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "POS";
            // 
            // button_pos
            // 
            this.button_pos.BackColor = System.Drawing.Color.SteelBlue;
            this.button_pos.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_pos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_pos.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_pos.ForeColor = System.Drawing.Color.White;
            this.button_pos.Location = new System.Drawing.Point(26, 36);
            this.button_pos.Name = "button_pos";
            this.button_pos.Size = new System.Drawing.Size(182, 30);
            this.button_pos.TabIndex = 1;
            this.button_pos.Text = "前台POS销售";
            this.button_pos.UseVisualStyleBackColor = false;
            this.button_pos.Click += new System.EventHandler(this.button_pos_Click);
            // 
            // button_shouyingreport
            // 
            this.button_shouyingreport.BackColor = System.Drawing.Color.SteelBlue;
            this.button_shouyingreport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_shouyingreport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_shouyingreport.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_shouyingreport.ForeColor = System.Drawing.Color.White;
            this.button_shouyingreport.Location = new System.Drawing.Point(26, 238);
            this.button_shouyingreport.Name = "button_shouyingreport";
            this.button_shouyingreport.Size = new System.Drawing.Size(182, 30);
            this.button_shouyingreport.TabIndex = 1;
            this.button_shouyingreport.Text = "POS收银报表";
            this.button_shouyingreport.UseVisualStyleBackColor = false;
            this.button_shouyingreport.Click += new System.EventHandler(this.button_shouyingreport_Click);
            // 
            // button_pospaytypeset
            // 
            this.button_pospaytypeset.BackColor = System.Drawing.Color.SteelBlue;
            this.button_pospaytypeset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_pospaytypeset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_pospaytypeset.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_pospaytypeset.ForeColor = System.Drawing.Color.White;
            this.button_pospaytypeset.Location = new System.Drawing.Point(26, 72);
            this.button_pospaytypeset.Name = "button_pospaytypeset";
            this.button_pospaytypeset.Size = new System.Drawing.Size(182, 30);
            this.button_pospaytypeset.TabIndex = 1;
            this.button_pospaytypeset.Text = "前台收银支付方式";
            this.button_pospaytypeset.UseVisualStyleBackColor = false;
            this.button_pospaytypeset.Click += new System.EventHandler(this.button_pospaytypeset_Click);
            // 
            // button_posworkeryeji
            // 
            this.button_posworkeryeji.BackColor = System.Drawing.Color.SteelBlue;
            this.button_posworkeryeji.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_posworkeryeji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_posworkeryeji.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_posworkeryeji.ForeColor = System.Drawing.Color.White;
            this.button_posworkeryeji.Location = new System.Drawing.Point(26, 202);
            this.button_posworkeryeji.Name = "button_posworkeryeji";
            this.button_posworkeryeji.Size = new System.Drawing.Size(182, 30);
            this.button_posworkeryeji.TabIndex = 1;
            this.button_posworkeryeji.Text = "POS业绩报表";
            this.button_posworkeryeji.UseVisualStyleBackColor = false;
            this.button_posworkeryeji.Click += new System.EventHandler(this.button_posworkeryeji_Click);
            // 
            // button_possale_reports
            // 
            this.button_possale_reports.BackColor = System.Drawing.Color.SteelBlue;
            this.button_possale_reports.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_possale_reports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_possale_reports.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_possale_reports.ForeColor = System.Drawing.Color.White;
            this.button_possale_reports.Location = new System.Drawing.Point(26, 130);
            this.button_possale_reports.Name = "button_possale_reports";
            this.button_possale_reports.Size = new System.Drawing.Size(182, 30);
            this.button_possale_reports.TabIndex = 1;
            this.button_possale_reports.Text = "POS销售报表";
            this.button_possale_reports.UseVisualStyleBackColor = false;
            this.button_possale_reports.Click += new System.EventHandler(this.button_possale_reports_Click);
            // 
            // button_posjinyingzhuangkuang
            // 
            this.button_posjinyingzhuangkuang.BackColor = System.Drawing.Color.SteelBlue;
            this.button_posjinyingzhuangkuang.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_posjinyingzhuangkuang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_posjinyingzhuangkuang.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_posjinyingzhuangkuang.ForeColor = System.Drawing.Color.White;
            this.button_posjinyingzhuangkuang.Location = new System.Drawing.Point(26, 166);
            this.button_posjinyingzhuangkuang.Name = "button_posjinyingzhuangkuang";
            this.button_posjinyingzhuangkuang.Size = new System.Drawing.Size(182, 30);
            this.button_posjinyingzhuangkuang.TabIndex = 1;
            this.button_posjinyingzhuangkuang.Text = "POS经营状况报表";
            this.button_posjinyingzhuangkuang.UseVisualStyleBackColor = false;
            this.button_posjinyingzhuangkuang.Click += new System.EventHandler(this.button_posjinyingzhuangkuang_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button_accountwater);
            this.groupBox3.Controls.Add(this.button_workeryeji);
            this.groupBox3.Controls.Add(this.button_profit);
            this.groupBox3.Controls.Add(this.button_jinyingzhuangkuang);
            this.groupBox3.Controls.Add(this.button_buy_reports);
            this.groupBox3.Controls.Add(this.button_sale_reports);
            this.groupBox3.Location = new System.Drawing.Point(512, 49);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(234, 298);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "报表";
            // 
            // button_accountwater
            // 
            this.button_accountwater.BackColor = System.Drawing.Color.SteelBlue;
            this.button_accountwater.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_accountwater.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_accountwater.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_accountwater.ForeColor = System.Drawing.Color.White;
            this.button_accountwater.Location = new System.Drawing.Point(26, 238);
            this.button_accountwater.Name = "button_accountwater";
            this.button_accountwater.Size = new System.Drawing.Size(182, 30);
            this.button_accountwater.TabIndex = 1;
            this.button_accountwater.Text = "资金流水报表";
            this.button_accountwater.UseVisualStyleBackColor = false;
            this.button_accountwater.Click += new System.EventHandler(this.button_accountwater_Click);
            // 
            // button_workeryeji
            // 
            this.button_workeryeji.BackColor = System.Drawing.Color.SteelBlue;
            this.button_workeryeji.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_workeryeji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_workeryeji.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_workeryeji.ForeColor = System.Drawing.Color.White;
            this.button_workeryeji.Location = new System.Drawing.Point(26, 202);
            this.button_workeryeji.Name = "button_workeryeji";
            this.button_workeryeji.Size = new System.Drawing.Size(182, 30);
            this.button_workeryeji.TabIndex = 1;
            this.button_workeryeji.Text = "业绩报表";
            this.button_workeryeji.UseVisualStyleBackColor = false;
            this.button_workeryeji.Click += new System.EventHandler(this.button_workeryeji_Click);
            // 
            // button_profit
            // 
            this.button_profit.BackColor = System.Drawing.Color.SteelBlue;
            this.button_profit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_profit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_profit.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_profit.ForeColor = System.Drawing.Color.White;
            this.button_profit.Location = new System.Drawing.Point(26, 166);
            this.button_profit.Name = "button_profit";
            this.button_profit.Size = new System.Drawing.Size(182, 30);
            this.button_profit.TabIndex = 1;
            this.button_profit.Text = "利润报表";
            this.button_profit.UseVisualStyleBackColor = false;
            this.button_profit.Click += new System.EventHandler(this.button_profit_Click);
            // 
            // button_jinyingzhuangkuang
            // 
            this.button_jinyingzhuangkuang.BackColor = System.Drawing.Color.SteelBlue;
            this.button_jinyingzhuangkuang.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_jinyingzhuangkuang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_jinyingzhuangkuang.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_jinyingzhuangkuang.ForeColor = System.Drawing.Color.White;
            this.button_jinyingzhuangkuang.Location = new System.Drawing.Point(26, 130);
            this.button_jinyingzhuangkuang.Name = "button_jinyingzhuangkuang";
            this.button_jinyingzhuangkuang.Size = new System.Drawing.Size(182, 30);
            this.button_jinyingzhuangkuang.TabIndex = 1;
            this.button_jinyingzhuangkuang.Text = "经营状况报表";
            this.button_jinyingzhuangkuang.UseVisualStyleBackColor = false;
            this.button_jinyingzhuangkuang.Click += new System.EventHandler(this.button_jinyingzhuangkuang_Click);
            // 
            // button_buy_reports
            // 
            this.button_buy_reports.BackColor = System.Drawing.Color.SteelBlue;
            this.button_buy_reports.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_buy_reports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_buy_reports.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_buy_reports.ForeColor = System.Drawing.Color.White;
            this.button_buy_reports.Location = new System.Drawing.Point(26, 72);
            this.button_buy_reports.Name = "button_buy_reports";
            this.button_buy_reports.Size = new System.Drawing.Size(182, 30);
            this.button_buy_reports.TabIndex = 1;
            this.button_buy_reports.Text = "进货报表";
            this.button_buy_reports.UseVisualStyleBackColor = false;
            this.button_buy_reports.Click += new System.EventHandler(this.button_buy_reports_Click);
            // 
            // button_sale_reports
            // 
            this.button_sale_reports.BackColor = System.Drawing.Color.SteelBlue;
            this.button_sale_reports.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_sale_reports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_sale_reports.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_sale_reports.ForeColor = System.Drawing.Color.White;
            this.button_sale_reports.Location = new System.Drawing.Point(26, 36);
            this.button_sale_reports.Name = "button_sale_reports";
            this.button_sale_reports.Size = new System.Drawing.Size(182, 30);
            this.button_sale_reports.TabIndex = 1;
            this.button_sale_reports.Text = "销售报表";
            this.button_sale_reports.UseVisualStyleBackColor = false;
            this.button_sale_reports.Click += new System.EventHandler(this.button_sale_reports_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_huiyuan);
            this.groupBox1.Controls.Add(this.button_settleaccount);
            this.groupBox1.Controls.Add(this.button_workermanage);
            this.groupBox1.Controls.Add(this.button_unitset);
            this.groupBox1.Controls.Add(this.button_suppliertype);
            this.groupBox1.Controls.Add(this.button_suppliermanage);
            this.groupBox1.Controls.Add(this.button_customertype);
            this.groupBox1.Controls.Add(this.button_customermanage);
            this.groupBox1.Controls.Add(this.button_goodstype);
            this.groupBox1.Controls.Add(this.button_goodsmanage);
            this.groupBox1.Location = new System.Drawing.Point(14, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 458);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础数据";
            // 
            // button_huiyuan
            // 
            this.button_huiyuan.BackColor = System.Drawing.Color.SteelBlue;
            this.button_huiyuan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_huiyuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_huiyuan.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_huiyuan.ForeColor = System.Drawing.Color.White;
            this.button_huiyuan.Location = new System.Drawing.Point(25, 381);
            this.button_huiyuan.Name = "button_huiyuan";
            this.button_huiyuan.Size = new System.Drawing.Size(182, 30);
            this.button_huiyuan.TabIndex = 1;
            this.button_huiyuan.Text = "会员管理";
            this.button_huiyuan.UseVisualStyleBackColor = false;
            this.button_huiyuan.Click += new System.EventHandler(this.button_huiyuan_Click);
            // 
            // button_settleaccount
            // 
            this.button_settleaccount.BackColor = System.Drawing.Color.SteelBlue;
            this.button_settleaccount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_settleaccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_settleaccount.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_settleaccount.ForeColor = System.Drawing.Color.White;
            this.button_settleaccount.Location = new System.Drawing.Point(25, 344);
            this.button_settleaccount.Name = "button_settleaccount";
            this.button_settleaccount.Size = new System.Drawing.Size(182, 30);
            this.button_settleaccount.TabIndex = 1;
            this.button_settleaccount.Text = "结算账户";
            this.button_settleaccount.UseVisualStyleBackColor = false;
            this.button_settleaccount.Click += new System.EventHandler(this.button_settleaccount_Click);
            // 
            // button_workermanage
            // 
            this.button_workermanage.BackColor = System.Drawing.Color.SteelBlue;
            this.button_workermanage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_workermanage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_workermanage.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_workermanage.ForeColor = System.Drawing.Color.White;
            this.button_workermanage.Location = new System.Drawing.Point(25, 288);
            this.button_workermanage.Name = "button_workermanage";
            this.button_workermanage.Size = new System.Drawing.Size(182, 30);
            this.button_workermanage.TabIndex = 1;
            this.button_workermanage.Text = "员工管理";
            this.button_workermanage.UseVisualStyleBackColor = false;
            this.button_workermanage.Click += new System.EventHandler(this.button_workermanage_Click);
            // 
            // button_unitset
            // 
            this.button_unitset.BackColor = System.Drawing.Color.SteelBlue;
            this.button_unitset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_unitset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_unitset.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_unitset.ForeColor = System.Drawing.Color.White;
            this.button_unitset.Location = new System.Drawing.Point(25, 252);
            this.button_unitset.Name = "button_unitset";
            this.button_unitset.Size = new System.Drawing.Size(182, 30);
            this.button_unitset.TabIndex = 1;
            this.button_unitset.Text = "单位设置";
            this.button_unitset.UseVisualStyleBackColor = false;
            this.button_unitset.Click += new System.EventHandler(this.button_unitset_Click);
            // 
            // button_suppliertype
            // 
            this.button_suppliertype.BackColor = System.Drawing.Color.SteelBlue;
            this.button_suppliertype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_suppliertype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_suppliertype.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_suppliertype.ForeColor = System.Drawing.Color.White;
            this.button_suppliertype.Location = new System.Drawing.Point(25, 216);
            this.button_suppliertype.Name = "button_suppliertype";
            this.button_suppliertype.Size = new System.Drawing.Size(182, 30);
            this.button_suppliertype.TabIndex = 1;
            this.button_suppliertype.Text = "供应商分类";
            this.button_suppliertype.UseVisualStyleBackColor = false;
            this.button_suppliertype.Click += new System.EventHandler(this.button_suppliertype_Click);
            // 
            // button_suppliermanage
            // 
            this.button_suppliermanage.BackColor = System.Drawing.Color.SteelBlue;
            this.button_suppliermanage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_suppliermanage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_suppliermanage.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_suppliermanage.ForeColor = System.Drawing.Color.White;
            this.button_suppliermanage.Location = new System.Drawing.Point(25, 180);
            this.button_suppliermanage.Name = "button_suppliermanage";
            this.button_suppliermanage.Size = new System.Drawing.Size(182, 30);
            this.button_suppliermanage.TabIndex = 1;
            this.button_suppliermanage.Text = "供应商管理";
            this.button_suppliermanage.UseVisualStyleBackColor = false;
            this.button_suppliermanage.Click += new System.EventHandler(this.button_suppliermanage_Click);
            // 
            // button_customertype
            // 
            this.button_customertype.BackColor = System.Drawing.Color.SteelBlue;
            this.button_customertype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_customertype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_customertype.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_customertype.ForeColor = System.Drawing.Color.White;
            this.button_customertype.Location = new System.Drawing.Point(25, 144);
            this.button_customertype.Name = "button_customertype";
            this.button_customertype.Size = new System.Drawing.Size(182, 30);
            this.button_customertype.TabIndex = 1;
            this.button_customertype.Text = "客户分类";
            this.button_customertype.UseVisualStyleBackColor = false;
            this.button_customertype.Click += new System.EventHandler(this.button_customertype_Click);
            // 
            // button_customermanage
            // 
            this.button_customermanage.BackColor = System.Drawing.Color.SteelBlue;
            this.button_customermanage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_customermanage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_customermanage.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_customermanage.ForeColor = System.Drawing.Color.White;
            this.button_customermanage.Location = new System.Drawing.Point(25, 108);
            this.button_customermanage.Name = "button_customermanage";
            this.button_customermanage.Size = new System.Drawing.Size(182, 30);
            this.button_customermanage.TabIndex = 1;
            this.button_customermanage.Text = "客户管理";
            this.button_customermanage.UseVisualStyleBackColor = false;
            this.button_customermanage.Click += new System.EventHandler(this.button_customermanage_Click);
            // 
            // button_goodstype
            // 
            this.button_goodstype.BackColor = System.Drawing.Color.SteelBlue;
            this.button_goodstype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_goodstype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_goodstype.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_goodstype.ForeColor = System.Drawing.Color.White;
            this.button_goodstype.Location = new System.Drawing.Point(25, 72);
            this.button_goodstype.Name = "button_goodstype";
            this.button_goodstype.Size = new System.Drawing.Size(182, 30);
            this.button_goodstype.TabIndex = 1;
            this.button_goodstype.Text = "商品分类";
            this.button_goodstype.UseVisualStyleBackColor = false;
            this.button_goodstype.Click += new System.EventHandler(this.button_goodstype_Click);
            // 
            // button_goodsmanage
            // 
            this.button_goodsmanage.BackColor = System.Drawing.Color.SteelBlue;
            this.button_goodsmanage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_goodsmanage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_goodsmanage.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_goodsmanage.ForeColor = System.Drawing.Color.White;
            this.button_goodsmanage.Location = new System.Drawing.Point(25, 36);
            this.button_goodsmanage.Name = "button_goodsmanage";
            this.button_goodsmanage.Size = new System.Drawing.Size(182, 30);
            this.button_goodsmanage.TabIndex = 1;
            this.button_goodsmanage.Text = "商品管理";
            this.button_goodsmanage.UseVisualStyleBackColor = false;
            this.button_goodsmanage.Click += new System.EventHandler(this.button_goodsmanage_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1097, 638);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "云通进销存管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_payment;
        private System.Windows.Forms.Button button_receivable;
        private System.Windows.Forms.Button button_shouzhi;
        private System.Windows.Forms.Button button_pandian;
        private System.Windows.Forms.Button button_buyback;
        private System.Windows.Forms.Button button_buy;
        private System.Windows.Forms.Button button_saleback;
        private System.Windows.Forms.Button button_sale;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_help;
        private System.Windows.Forms.Button button_changepass;
        private System.Windows.Forms.Button button_pos;
        private System.Windows.Forms.Button button_systemset;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button_accountwater;
        private System.Windows.Forms.Button button_workeryeji;
        private System.Windows.Forms.Button button_profit;
        private System.Windows.Forms.Button button_jinyingzhuangkuang;
        private System.Windows.Forms.Button button_buy_reports;
        private System.Windows.Forms.Button button_sale_reports;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_workermanage;
        private System.Windows.Forms.Button button_unitset;
        private System.Windows.Forms.Button button_suppliertype;
        private System.Windows.Forms.Button button_suppliermanage;
        private System.Windows.Forms.Button button_customertype;
        private System.Windows.Forms.Button button_customermanage;
        private System.Windows.Forms.Button button_goodstype;
        private System.Windows.Forms.Button button_goodsmanage;
        private System.Windows.Forms.Button button_settleaccount;
        private System.Windows.Forms.Button button_huiyuan;
        private System.Windows.Forms.Button button_add_salebill;
        private System.Windows.Forms.Button button_add_buyback;
        private System.Windows.Forms.Button button_add_buybill;
        private System.Windows.Forms.Button button_add_saleback;
        private System.Windows.Forms.Button button_add_payment;
        private System.Windows.Forms.Button button_add_receivable;
        private System.Windows.Forms.Button button_add_pandian;
        private System.Windows.Forms.Button button_sync;
        private System.Windows.Forms.Button button_posworkeryeji;
        private System.Windows.Forms.Button button_posjinyingzhuangkuang;
        private System.Windows.Forms.Button button_possale_reports;
        private System.Windows.Forms.Button button_shouyingreport;
        private System.Windows.Forms.Button button_pospaytypeset;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
    }
}
