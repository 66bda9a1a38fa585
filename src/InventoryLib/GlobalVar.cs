/*
 * Process-wide static state that the other classes read and write directly. It holds the server
 * address and the page URLs built from it, and the logged-in account, staff member and rights. It
 * also holds contact values, and the cached lists of the account's settings, goods, partners,
 * staff, accounts and payment types.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using InventoryLib.utils.Structs;

namespace InventoryLib
{
    public static class GlobalVar
    {
        /// <summary>
        /// The server's address, from the App.config setting "server"; every weburl_* is built from it.
        /// </summary>
        public static string weburl_server = ConfigurationManager.AppSettings["server"] ?? "http://127.0.0.1:8090/";
        /// <summary>
        /// Each page property is recomputed on every read, so a new weburl_server takes effect for
        /// all of them. The page name is appended directly, so the server value needs its trailing
        /// slash.
        /// </summary>
        public static string weburl_connectpermission => weburl_server + "connect";
        public static string weburl_sync_page => weburl_server + "sync";
        public static string weburl_goodspage => weburl_server + "goods";
        public static string weburl_notepad_page => weburl_server + "notepad";
        public static string weburl_partner_page => weburl_server + "partner";
        public static string weburl_worker_page => weburl_server + "worker";
        public static string weburl_bill_page => weburl_server + "bill";
        public static string weburl_report_page => weburl_server + "report";
        public static string weburl_setting_page => weburl_server + "setting";
        public static string weburl_pay_page => weburl_server + "pay";

        public static string altaria_version = "1.0.0";
        public static Color black90color = Color.FromArgb(38, 38, 38);

        /// <summary>
        /// The account phone: WebDao.body sends it as phone=, getSqliteDbFile names the data file
        /// after it, and getWorkerName shows it as the administrator.
        /// </summary>
        public static string _current_phone = "";
        public static string _staff_phone = "";
        public static string _staff_name = "";
        public static string _staff_power = "";
        public static bool _login_administrator = false;
        /// <summary>
        /// Filled from a comma-separated power string by Power.putPower.
        /// </summary>
        public static Power _power = new Power();

        /// <summary>
        /// These contact and link values all start empty.
        /// </summary>
        public static string oemhao = "";
        public static string tel = "";
        public static string mainpage_url = "";
        public static string taobao_url = "";
        public static string bluetooth_print_url = "";
        public static string qqhao = "";
        public static string weixinhao = "";
        public static string see_video_url = "";

        // Synced from the account's data file by WrSqliteData.load_sqliteDatas.
        public static Dictionary<string, string> _settings = new Dictionary<string, string>();
        public static List<GoodsItem> _goodsItems = new List<GoodsItem>();
        public static List<GTypeItem> _goodsTypes = new List<GTypeItem>();
        public static List<TypeItem> _units = new List<TypeItem>();
        public static List<PartnerItem> _customers = new List<PartnerItem>();
        public static List<TypeItem> _customerTypes = new List<TypeItem>();
        public static List<PartnerItem> _suppliers = new List<PartnerItem>();
        public static List<TypeItem> _supplierTypes = new List<TypeItem>();
        public static List<WorkerItem> _workers = new List<WorkerItem>();
        public static List<AccountItem> _settleAccounts = new List<AccountItem>();
        public static List<ShouzhiItem> _inTypes = new List<ShouzhiItem>();
        public static List<ShouzhiItem> _outTypes = new List<ShouzhiItem>();
        public static List<TypeItem> _posPayTypes = new List<TypeItem>();
    }
}
