/*
 * Runs the login window: the constructor prefills the last account from the registry, creates base
 * directories and sends an asynchronous connection probe. The probe reply decides whether logins
 * are allowed, whether an upgrade notice is shown, or whether the window closes. The login button
 * posts the credentials asynchronously. The reply callback fills shared GlobalVar fields for
 * either an administrator or a staff member, syncs the local SQLite data and opens BackstageForm
 * modally. A System.Timers timer animates a waiting message while a request is in flight; each
 * startTimer must be matched by the callback's stopTimer, which disposes the timer.
 */
using InventoryLib;
using InventoryLib.dialog;
using InventoryLib.pay;
using InventoryLib.sqlite;
using InventoryLib.utils;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using InventoryLib.web;
using Newtonsoft.Json.Linq;

namespace InventoryWinPro
{
    public class LoginForm : DialogForm
    {
        /// <summary>
        /// Set to true only by a probe reply with state "connected", type 0 and no newer version.
        /// Until then the login button and the register and found-password links return without
        /// acting.
        /// </summary>
        private bool isconnected = false; //是否已经连接?默认无连接状态
     
        public LoginForm()
        {
            InitializeComponent();
            this.BackColor = GlobalVar.black90color;

            Win32Utility.SetCueText(this.tb_user, "输入帐号或员工号");
            Win32Utility.SetCueText(this.tb_password, "输入密码");
            // An empty stored value means no earlier login, so focus goes to the login button
            // instead of the password box.
            string lastuser = RegistryWork.getdata("last_login_user","").ToString();
            this.tb_user.Text = lastuser;

            //激活界面装置
            if (lastuser!="")
            {
                this.ActiveControl = tb_password;
            }
            else
            {
                this.ActiveControl = bt_enter;
            }

  
            //创建系统相关目录和文件
            GlobalFunc.createBaseFileDir();

            // Sent last because startTimer and the reply callback write to controls that
            // InitializeComponent has created.
            tryConnectToServer();
        }

        #region 测试连接是否允许
        /// <summary>
        /// Handles the probe reply. stopTimer runs first to re-enable the controls and dispose the
        /// timer that tryConnectToServer started.
        /// </summary>
        private void slottryrequestcompleted(String result)
        {
            stopTimer();
            if (result != null && result.Length > 0)
            {
                Encoding encode = Encoding.UTF8;
                // The reply body is URL-encoded UTF-8 text, so it is decoded before JSON parsing.
                result = HttpUtility.UrlDecode(result, encode);

                String state = "";
                int type = -1;
                String version = "";
                String apkurl = "http://www.updates.example/inventory/update.htm";
                String info = "";
                // Fields are read in order. A missing key or a non-integer "type" throws, and the
                // empty catch leaves that field and every later one at its default. A reply
                // without "state" therefore ends in the failure branch.
                try
                {
                    JObject jObject = JObject.Parse(result);
                    state = jObject["state"].ToString();
                    type = Int32.Parse(jObject["type"].ToString());
                    version = jObject["version"].ToString();
                    apkurl = jObject["apkurl"].ToString();
                    info = jObject["info"].ToString();
                }
                catch
                {

                }

                if (state.CompareTo("connected") == 0)
                {
                    Version newest;
                    // Version compares components numerically, so "1.2.10" counts as newer than a
                    // local "1.2.9". A reply version that fails TryParse skips the upgrade path.
                    if (Version.TryParse(version, out newest) && newest > new Version(GlobalVar.altaria_version))
                    {
                        MessageBox.Show("请升级，最新版本：" + version + "\n升级地址：" + apkurl, "云通");
                        Uri updateUri;
                        // The link is opened only when it is an absolute http or https URI. Any
                        // other value is only shown in the message box, and the window still
                        // closes.
                        if (Uri.TryCreate(apkurl, UriKind.Absolute, out updateUri) &&
                            (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
                        {
                            System.Diagnostics.Process.Start(updateUri.AbsoluteUri);
                        }
                        // Close raises FormClosing, which ends the whole process.
                        this.Close();
                        return;
                    }

                    // Only type 0 unlocks logins. Any notice in info is shown whatever the type.
                    // For a non-zero type the window closes after that notice, for example type 1
                    // with text shows the message and then exits.
                    if (type == 0)
                    {
                        isconnected = true;
                        label_promit.ForeColor = System.Drawing.Color.White;
                        label_promit.Text = "服务器连接正常";
                    }
                    if (info.Length > 0)
                    {
                        MessageBox.Show(info,"系统通知",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }

                    if (type != 0)
                    {
                        this.Close();
                        return;
                    }

                        
                }
                else
                {
                    label_promit.ForeColor = System.Drawing.Color.Red;
                    label_promit.Text = "访问服务器失败";
                }



            }
            else
            {
                label_promit.ForeColor = System.Drawing.Color.Red;
                label_promit.Text = "访问服务器失败";
            }
        }

        /// <summary>
        /// Sends code=tryconnection with the local version, and registers slottryrequestcompleted
        /// as the callback that receives the raw reply string.
        /// </summary>
        private void tryConnectToServer()
        {
            String tryurl = GlobalVar.weburl_connectpermission;

            String data = "code=tryconnection&signal=windows&version=" + GlobalVar.altaria_version;

            WebAsyncTask task = new WebAsyncTask();

            task.Do(tryurl, data, this, new WebAsyncTask.webQuestDelegate(slottryrequestcompleted));
            startTimer("正在连接");
        }
        #endregion

        #region 登录
        /// <summary>
        /// Returns false when the string is not a JSON object, because JObject.Parse throws on
        /// arrays and on malformed text.
        /// </summary>
        private bool isJson(string str)
        {

            try
            {
                JObject.Parse(str);
                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Syncs the SQLite file for _current_phone, so callers must set that field first. When the
        /// modal BackstageForm returns, a loginquit post is sent and the login window closes, which
        /// exits the process. A failed sync or any exception shows a message and also closes.
        /// </summary>
        private void gotoMainUi()
        {
            try
            {
                if (GlobalFunc.syncSqliteDbFile(GlobalVar._current_phone))
                {
                    WrSqliteData.load_sqliteDatas();
                    this.Visible = false;
                    BackstageForm form = new BackstageForm();
                    form.ShowDialog();
                    clearLoginDeviceInfoFromServerWhenExit();
                    Close();
                }
                else
                {
                    MessageBox.Show("同步数据出现异常！");
                    Close();
                }

                

            }
            catch
            {
                MessageBox.Show("程序出现异常！");
                Close();
            }
        }
        //登录完成事件

        private void slotloginrequestcompleted(String result)
        {
            // Clears the "正在登录" animation and re-enables the controls before the result is shown.
            stopTimer();
            
            if (result != null && result.Length > 0)
            {
                Encoding encode = Encoding.UTF8;

                result = HttpUtility.UrlDecode(result, encode);


                try
                {
                    // A parse error or a missing field in either success branch throws into the
                    // outer catch and is reported as a network failure.
                    JObject jObject = JObject.Parse(result);
                    String state = jObject["state"].ToString();

                    //管理员登录
                    if (state.CompareTo("success") == 0)
                    {
                        // For example, leftdays 5 shows the expiry warning and then continues the
                        // login. A value of 0 or less opens RenewForm instead and stays on the
                        // login screen.
                        int leftdays = Int32.Parse(jObject["leftdays"].ToString());
                        int isonemachine = Int32.Parse(jObject["isonemachine"].ToString());

                        GlobalVar.oemhao = jObject["oem"].ToString();

                        // decodeHelpJson swallows its own errors, so a bad help block does not
                        // stop the login.
                        decodeHelpJson(jObject["help"].ToString());
                        if (leftdays > 0)
                        {
                            if (leftdays <= 7)
                            {

                                MessageBox.Show("你的帐号还有" + leftdays + "天到期，请尽快续费！", "提示");
                            }

                            GlobalVar._login_administrator = true;
                            // For an administrator, the staff phone, the current phone and the
                            // remembered registry user are all the account that was typed.
                            GlobalVar._staff_phone = _loginphone;//为管理员登录设置手机号
                            label_promit.Text = "登录成功";
                            GlobalVar._current_phone = _loginphone;
                            InventoryLib.utils.RegistryWork.putdata("last_login_user", GlobalVar._current_phone);

                            gotoMainUi();
                           

                        }
                        else
                        {
                            RenewForm form = new RenewForm(_loginphone);
                            form.ShowDialog();
                        }


                    }
                    else if (state.CompareTo("staffsuccess") == 0)//员工登录
                    {
                        
                        // For staff, _current_phone becomes the parent account, so the data sync
                        // and the later loginquit use the manager's phone. The registry keeps the
                        // staff number that was typed, so the next start prefills it.
                        string managerphone = jObject["parent"].ToString();
                        string staffname = jObject["staffname"].ToString();
                        string staffoem = jObject["oem"].ToString();
                        String power = jObject["power"].ToString();
                        
                        int leftdays = Int32.Parse(jObject["leftdays"].ToString());//剩余天数
                        decodeHelpJson(jObject["help"].ToString());

                        if (leftdays > 0)
                        {
                            if (leftdays <= 7)
                            {

                                MessageBox.Show("你的主帐号还有" + leftdays + "天到期，请尽快续费！", "提示");
                            }
                            // The raw power string goes to GlobalVar._power.putPower and is also
                            // kept in _staff_power.
                            GlobalVar._power.putPower(power);
                            GlobalVar._login_administrator = false;
                            GlobalVar._staff_power = power;
                            GlobalVar._staff_phone = _loginphone;
                            GlobalVar._staff_name = staffname;
                            GlobalVar.oemhao = staffoem;

                            label_promit.Text = "员工登录成功";
                            GlobalVar._current_phone = managerphone;
                            InventoryLib.utils.RegistryWork.putdata("last_login_user", _loginphone);
                            gotoMainUi();
                        }
                        else
                        {
                            // Renewal is offered for the manager account, because the staff login
                            // depends on that account's remaining days.
                            RenewForm form = new RenewForm(managerphone);
                            form.ShowDialog();

                        }

                    }
                    else
                    {
                        // Known server codes are mapped to messages, and an unknown code is shown
                        // as it came. A missing errorstring keeps the default text.
                        String errorstr = "未知错误?";
                        try
                        {
                            errorstr = jObject["errorstring"].ToString();
                            if (errorstr.CompareTo("zhanghao") == 0)
                            {
                                errorstr = "此帐号不存在";
                            }
                            if (errorstr.CompareTo("password") == 0)
                            {
                                errorstr = "登录密码不正确";
                            }

                            if (errorstr.CompareTo("isoperator") == 0)
                            {
                                errorstr = "此员工没有登录权限";

                            }
                            if (errorstr.CompareTo("state") == 0)
                            {
                                errorstr = "此员工没有启用";

                            }
                        }
                        catch
                        {

                        }

                        label_promit.ForeColor = System.Drawing.Color.Red;
                        label_promit.Text = errorstr;

                    }

                }
                catch
                {
                    label_promit.ForeColor = System.Drawing.Color.Red;
                    label_promit.Text = "网络访问失败?";
                }

            }
            else
            {
                label_promit.ForeColor = System.Drawing.Color.Red;
                label_promit.Text = "网络访问失败?";
            }
        }
        #endregion
        /// <summary>
        /// Set on each login click and read by the reply callback; holds the trimmed account text
        /// of the latest request.
        /// </summary>
        String _loginphone = "";
        String _loginpassword = "";

        /// <summary>
        /// startTimer disables this button while a request is in flight, so only one login request
        /// is pending at a time.
        /// </summary>
        private void bt_enter_Click(object sender, EventArgs e)
        {
            if (!isconnected)
            {
                return;
            }
            // An empty lookup result is replaced by a fixed placeholder so that the device id is
            // never empty. The id is then prefixed with "windows-".
            String alideviceid = IpManager.GetMacAddressByNetBios();
            if(alideviceid == "")
            {
                alideviceid = "00:00:00:00:00:00";
            }
            String phone = tb_user.Text.Trim();
            String password = tb_password.Text.Trim();

            if (phone.Length > 0)
            {
                String devicename = "windows";
                // A non-empty OS name N gives the device name "windows-N"; an empty name leaves
                // just "windows".
                String osname = OsHelper.getOSystem();
                if (osname.Length > 0)
                {
                    devicename = devicename + "-" + osname;
                }
                
                alideviceid = "windows-"+alideviceid;

                String url = GlobalVar.weburl_connectpermission;


                // Only phone and password are URL-encoded. devicename and alideviceid are appended
                // as they are, and btmac is sent empty.
                String data = "code=checkpermission" +
                      "&phone=" + HttpUtility.UrlEncode(phone, Encoding.UTF8) +
                      "&password=" + HttpUtility.UrlEncode(password, Encoding.UTF8) +
                      "&btmac=" +
                      "&devicename=" + devicename +
                      "&alideviceid=" + alideviceid;

                _loginphone = phone;
                _loginpassword = password;

                WebAsyncTask task = new WebAsyncTask();

                task.Do(url, data, this, new WebAsyncTask.webQuestDelegate(slotloginrequestcompleted));
                startTimer("正在登录");
            }
            else
            {
                MessageBox.Show("帐号不能为空?");
            }


        }

        //退出会员
        private void loginOutProgram()
        {
            // Posts code=loginout for the current account through WebRequestHelper.PostData and
            // ignores the result.
            String url = GlobalVar.weburl_connectpermission;

            String data = "code=loginout" + "&phone=" + GlobalVar._current_phone;

            WebRequestHelper.PostData(data, url);
        }

        //清除服务器上的登录记录
        private void clearLoginDeviceInfoFromServerWhenExit()
        {

            String url = GlobalVar.weburl_connectpermission;

            // Uses _current_phone, which for a staff login is the manager's phone, not the staff
            // number.
            String data = "code=loginquit" + "&phone=" + GlobalVar._current_phone;

            WebRequestHelper.PostData(data, url);

        }
        //解析登录服务器的帮助
        private void decodeHelpJson(String helpjson)
        {
            try
            {
                // Keys are read in order. A missing key stops the rest, and the fields already
                // assigned keep their new values.
                JObject jObject = JObject.Parse(helpjson);
                GlobalVar.tel = jObject["tel"].ToString();
                GlobalVar.mainpage_url = jObject["mainpage"].ToString();
                GlobalVar.taobao_url = jObject["taobaourl"].ToString();
                GlobalVar.bluetooth_print_url = jObject["bluetoothprinturl"].ToString();
                GlobalVar.qqhao = jObject["qqhao"].ToString();
                GlobalVar.weixinhao = jObject["weixinhao"].ToString();
                GlobalVar.see_video_url = jObject["seevideourl"].ToString();
            }
            catch
            {

            }
        }

        private void linkLabel_register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(!isconnected)
            {
                return;
            }
            RegisterForm form = new RegisterForm();
            form.ShowDialog();
        }

        private void linkLabel_foundpass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!isconnected)
            {
                return;
            }
            FoundPasswordForm form = new FoundPasswordForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Shows static help and is not gated by isconnected.
        /// </summary>
        private void linkLabel_loginhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("1，管理员登录直接输入注册的帐号及密码，没有帐号请点击【我要注册】进行注册即可。" +
                "\n" +
                "2，员工登录输入员工号及员工密码，管理员在【员工管理】中添加你自己的员工。" +
                "\n\n如果还不清楚，可以致电我们：010 - 5550123",
                "登录帮助",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

        }
        /// <summary>
        /// Disables the controls and creates a new timer on each call. Setting Enabled already
        /// starts it; the 700 ms interval applies to its ticks.
        /// </summary>
        private void startTimer(string text="")//开始等待登录成功,登录界面被屏蔽
        {
            bt_enter.Enabled = false;
            linkLabel_foundpass.Enabled = false;
            linkLabel_loginhelp.Enabled = false;
            linkLabel_register.Enabled = false;

            label_promit.Text = text;
            label_promit.ForeColor = System.Drawing.Color.White;
            flowtext = text;
            timer = new System.Timers.Timer();
            timer.Elapsed += new ElapsedEventHandler(waiter);
            timer.Enabled = true;
            timer.Interval = 700;
            timer.Start();
        }
        /// <summary>
        /// Assumes a timer exists, so it must follow a startTimer. The FormClosing handler checks
        /// for null before calling it. Removing a new delegate instance works because delegates
        /// compare equal by target and method.
        /// </summary>
        private void stopTimer()
        {
            bt_enter.Enabled = true;
            linkLabel_foundpass.Enabled = true;
            linkLabel_loginhelp.Enabled = true;
            linkLabel_register.Enabled = true;


            label_promit.Text = "";
            timer.Elapsed -= new ElapsedEventHandler(waiter);
            timer.Close();
            timer.Dispose();
            timer = null;

            flowcount = 0;
            flowtext = "";
        }
        int flowcount = 0;
        String flowtext = "";
        System.Timers.Timer timer;
        public delegate void stuWaiterDelegate();
        /// <summary>
        /// Elapsed fires on a thread-pool thread, so Invoke runs flowText synchronously on the UI
        /// thread that owns the label.
        /// </summary>
        void waiter(object source, ElapsedEventArgs e)
        {
            this.Invoke(new stuWaiterDelegate(flowText));

        }
        private void flowText()
        {
            // A tick already queued when stopTimer nulls the timer sees null here and does not
            // overwrite the cleared label.
            if(timer!=null)
            {
                String flowcstr =flowtext;

                // flowcount modulo 4 gives the cycle 0 → bare text, 1 → ".", 2 → "..", 3 → "...".
                // At 700 ms per tick, one full cycle takes 2.8 s.
                if(flowcount % 4==1)
                {
                    flowcstr = flowcstr + ".";
                }
                else if(flowcount%4==2)
                    {
                    flowcstr = flowcstr + "..";

                }else if(flowcount%4==3)
                {
                    flowcstr = flowcstr + "...";
                }

                label_promit.Text = flowcstr;
                flowcount++;
            }
        }

        /// <summary>
        /// Stops a running animation, then Environment.Exit ends the process. Closing this window,
        /// including after BackstageForm returns, therefore ends the application.
        /// </summary>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(timer!=null)
            {
                stopTimer();
            }

            Environment.Exit(0);
        }

        /// <summary>
        /// Accepts only backspace and digit keystrokes in the password box; any other key is
        /// suppressed and a message is shown.
        /// </summary>
        private void tb_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b' || Char.IsDigit(e.KeyChar))//这是允许输入退格键和数字键
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                MessageBox.Show("只能输入数字");
            }
        }


        #region 设计器部分

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private TextBox tb_user;
        private TextBox tb_password;
        private Button bt_enter;
        private PictureBox pictureBox1;
        private LinkLabel linkLabel_foundpass;
        private LinkLabel linkLabel_loginhelp;
        private LinkLabel linkLabel_register;
        private Label label1;
        private Label label2;
        private Label label_promit;
        private IContainer components;

        /// <summary>
        /// Builds the layout. bt_enter is set as AcceptButton, so pressing Enter in either text box
        /// triggers the same login click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.tb_user = new System.Windows.Forms.TextBox();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.bt_enter = new System.Windows.Forms.Button();
            this.linkLabel_foundpass = new System.Windows.Forms.LinkLabel();
            this.linkLabel_loginhelp = new System.Windows.Forms.LinkLabel();
            this.linkLabel_register = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_promit = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_user
            // 
            this.tb_user.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_user.Location = new System.Drawing.Point(501, 120);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new System.Drawing.Size(278, 26);
            this.tb_user.TabIndex = 1;
            this.tb_user.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_password
            // 
            this.tb_password.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_password.Location = new System.Drawing.Point(501, 164);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(278, 26);
            this.tb_password.TabIndex = 2;
            this.tb_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_password_KeyPress);
            // 
            // bt_enter
            // 
            this.bt_enter.BackColor = System.Drawing.Color.SteelBlue;
            this.bt_enter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.bt_enter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_enter.ForeColor = System.Drawing.Color.White;
            this.bt_enter.Location = new System.Drawing.Point(582, 252);
            this.bt_enter.Name = "bt_enter";
            this.bt_enter.Size = new System.Drawing.Size(121, 39);
            this.bt_enter.TabIndex = 0;
            this.bt_enter.Text = "登录";
            this.bt_enter.UseVisualStyleBackColor = false;
            this.bt_enter.Click += new System.EventHandler(this.bt_enter_Click);
            // 
            // linkLabel_foundpass
            // 
            this.linkLabel_foundpass.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_foundpass.AutoSize = true;
            this.linkLabel_foundpass.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_foundpass.LinkColor = System.Drawing.Color.White;
            this.linkLabel_foundpass.Location = new System.Drawing.Point(499, 321);
            this.linkLabel_foundpass.Name = "linkLabel_foundpass";
            this.linkLabel_foundpass.Size = new System.Drawing.Size(63, 14);
            this.linkLabel_foundpass.TabIndex = 4;
            this.linkLabel_foundpass.TabStop = true;
            this.linkLabel_foundpass.Text = "忘记密码";
            this.linkLabel_foundpass.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_foundpass_LinkClicked);
            // 
            // linkLabel_loginhelp
            // 
            this.linkLabel_loginhelp.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_loginhelp.AutoSize = true;
            this.linkLabel_loginhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_loginhelp.LinkColor = System.Drawing.Color.White;
            this.linkLabel_loginhelp.Location = new System.Drawing.Point(608, 321);
            this.linkLabel_loginhelp.Name = "linkLabel_loginhelp";
            this.linkLabel_loginhelp.Size = new System.Drawing.Size(63, 14);
            this.linkLabel_loginhelp.TabIndex = 3;
            this.linkLabel_loginhelp.TabStop = true;
            this.linkLabel_loginhelp.Text = "登录帮助";
            this.linkLabel_loginhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_loginhelp_LinkClicked);
            // 
            // linkLabel_register
            // 
            this.linkLabel_register.ActiveLinkColor = System.Drawing.Color.Red;
            this.linkLabel_register.AutoSize = true;
            this.linkLabel_register.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_register.LinkColor = System.Drawing.Color.White;
            this.linkLabel_register.Location = new System.Drawing.Point(713, 321);
            this.linkLabel_register.Name = "linkLabel_register";
            this.linkLabel_register.Size = new System.Drawing.Size(63, 14);
            this.linkLabel_register.TabIndex = 5;
            this.linkLabel_register.TabStop = true;
            this.linkLabel_register.Text = "我要注册";
            this.linkLabel_register.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel_register.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_register_LinkClicked);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(499, 350);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 32);
            this.label1.TabIndex = 5;
            this.label1.Text = "COPYRIGHT@2018 SAMPLESOFT 示例软件 版权所有";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(528, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 52);
            this.label2.TabIndex = 6;
            this.label2.Text = "云通进销存";
            // 
            // label_promit
            // 
            this.label_promit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_promit.ForeColor = System.Drawing.Color.White;
            this.label_promit.Location = new System.Drawing.Point(501, 210);
            this.label_promit.Name = "label_promit";
            this.label_promit.Size = new System.Drawing.Size(278, 20);
            this.label_promit.TabIndex = 7;
            this.label_promit.Text = "...";
            this.label_promit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::InventoryWinPro.Properties.Resources.facebg;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(471, 388);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.bt_enter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(810, 383);
            this.Controls.Add(this.label_promit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel_register);
            this.Controls.Add(this.linkLabel_loginhelp);
            this.Controls.Add(this.linkLabel_foundpass);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.bt_enter);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.tb_user);
            this.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
