namespace InventoryLib.utils.Structs
{
    public class GoodsItem
    {
        public string number = "";
        public string barcode = "";
        public string name = "";
        public string helpcode = "";
        public string format = "";
        public string unit = "";
        public string gtnumber = "";
        public float retailprice;
        public float tradeprice;
        public float buying_price;
        public float cost_price;
        public float stock;
        public int state = 1;
    }

    public class GTypeItem
    {
        public string number = "";
        public string name = "";
        public int parentid = -1;
        public string info = "";
    }

    /// <summary>
    /// A goods line of a bill.
    /// </summary>
    public class ChooseItem
    {
        public GoodsItem gooditem;
        public float count;
        public float price;
        public float cost;
    }

    /// <summary>
    /// A goods line of a POS bill; rebate is a percentage.
    /// </summary>
    public class PosItem
    {
        public GoodsItem gooditem;
        public float price;
        public float count;
        public float rebate = 100;
        public float cost;
    }

    /// <summary>
    /// What sale and buy bills share. isback 1 is the return bill; rebate is a percentage of goodsmoney.
    /// </summary>
    public class BillItem
    {
        public int id;
        public int isback;
        public string businessman = "";
        public string dt = "";
        public string goodslist = "";
        public float goodsmoney;
        public float rebate = 100;
        public float youhui;
        public float money;
        public float paymoney;
        public int accountid;
        public string info = "";
    }

    /// <summary>
    /// A sale bill (isback 0) or a sale return bill (isback 1).
    /// </summary>
    public class SaleBillItem : BillItem
    {
        public string customernumber = "";
    }

    /// <summary>
    /// A buy bill (isback 0) or a buy return bill (isback 1).
    /// </summary>
    public class BuyBillItem : BillItem
    {
        public string suppliernumber = "";
    }

    /// <summary>
    /// A till bill; model -1 is a return.
    /// </summary>
    public class PosBillItem
    {
        public int id;
        public int model;
        public string dt = "";
        public string cashier = "";
        public string paytype = "";
        public string goodslist = "";
        public float money;
        public float paymoney;
    }

    public class ShouzhiItem
    {
        public int id;
        public string name = "";
    }

    /// <summary>
    /// An entry with an id and a name: units, customer and supplier types, POS pay types.
    /// </summary>
    public class TypeItem
    {
        public int id;
        public string name = "";
    }

    /// <summary>
    /// A customer or a supplier.
    /// </summary>
    public class PartnerItem
    {
        public string number = "";
        public string name = "";
        public int typeid;
        public string tel = "";
        public string address = "";
        public string info = "";
    }

    public class WorkerItem
    {
        public string number = "";
        public string name = "";
        public string tel = "";
        public string password = "";
        public int state = 1;
        public int isoperator = 1;
        public string power = "";
    }

    /// <summary>
    /// A settle account; money is the current balance.
    /// </summary>
    public class AccountItem
    {
        public int id;
        public string name = "";
        public float startmoney;
        public float money;
        public string info = "";
    }
}
