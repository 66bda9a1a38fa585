/*
 * Keeps a staff member's rights as public bool fields. putPower first clears every field, then
 * turns on each field whose name appears in the power string. A field left out of the string
 * always ends up false.
 */
using System.Reflection;

namespace InventoryLib
{
    /// <summary>
    /// A staff member's rights. The power string WorkersForm saves is the names of the granted
    /// flags joined by commas, e.g. "goods,salebill,salereport".
    /// </summary>
    public class Power
    {
        public bool goods, huiyuan, customer, supplier, unit, settleaccount, worker;
        public bool salebill, saleback, buybill, buyback, pandian;
        public bool salebillmanage, salebackmanage, buybillmanage, buybackmanage, pandianmanage;
        public bool receviable, receviablebills, payment, paymentbills, dayshouzhi;
        public bool salereport, buyreport, jinyingzhuangkuang, profitreport, yejireport, moneywaterreport;
        public bool pos_salereport, pos_jinyingzhuangkuang, pos_yejireport, pos_shouyingreport;
        public bool systembaseinfo, pospaytype, poswork;

        public void putPower(string power)
        {
            // Resetting first means a field granted by an earlier string does not carry over. A
            // null string counts as empty, so every right is cleared.
            foreach (FieldInfo field in GetType().GetFields())
            {
                field.SetValue(this, false);
            }
            foreach (string name in (power ?? "").Split(','))
            {
                // Names are trimmed and matched case-sensitively. Unknown names and empty entries
                // are skipped, so " goods , xyz," sets only goods.
                FieldInfo field = GetType().GetField(name.Trim());
                if (field != null)
                {
                    field.SetValue(this, true);
                }
            }
        }
    }
}
