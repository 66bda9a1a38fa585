/*
 * Fetches the current account's bills for a date range and sorts them into lists the caller
 * supplies. query posts the code, phone and both dates to the report page and deserializes the
 * JSON reply. Each public method returns false when the request failed and leaves the lists
 * untouched; otherwise it appends, so callers pass empty lists to get only this period.
 */
using System.Collections.Generic;
using InventoryLib.utils.Structs;
using Newtonsoft.Json;

namespace InventoryLib.web
{
    /// <summary>
    /// The bills of a period, between two date strings as the reports write them.
    /// </summary>
    public static class PublicQuery
    {
        private static List<T> query<T>(string code, string startdt, string stopdt)
        {
            string data = "code=" + code + "&phone=" + GlobalVar._current_phone + "&startdt=" + startdt + "&stopdt=" + stopdt;
            string result = WebRequestHelper.PostData(data, GlobalVar.weburl_report_page);
            // A failed request gives null, and so does a JSON reply of null.
            return result == null ? null : JsonConvert.DeserializeObject<List<T>>(result);
        }

        public static bool getSaleTongjiReport(string startdt, string stopdt, List<SaleBillItem> salebills, List<SaleBillItem> backbills)
        {
            List<SaleBillItem> bills = query<SaleBillItem>("query-salebills", startdt, stopdt);
            if (bills == null) return false;
            // A bill whose isback is neither 0 nor 1 goes into neither list.
            salebills.AddRange(bills.FindAll(b => b.isback == 0));
            backbills.AddRange(bills.FindAll(b => b.isback == 1));
            return true;
        }

        public static bool getBuyTongjiReport(string startdt, string stopdt, List<BuyBillItem> buybills, List<BuyBillItem> backbills)
        {
            List<BuyBillItem> bills = query<BuyBillItem>("query-buybills", startdt, stopdt);
            if (bills == null) return false;
            buybills.AddRange(bills.FindAll(b => b.isback == 0));
            backbills.AddRange(bills.FindAll(b => b.isback == 1));
            return true;
        }

        public static bool getPOSSaleTongjiReport(string startdt, string stopdt, List<PosBillItem> posbills)
        {
            List<PosBillItem> bills = query<PosBillItem>("query-posbills", startdt, stopdt);
            if (bills == null) return false;
            posbills.AddRange(bills);
            return true;
        }
    }
}
