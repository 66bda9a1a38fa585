/*
 * A buy return bill: supplier side, buying prices, isback 1.
 */
namespace InventoryWinPro.business
{
    public class BuyBack : BillForm
    {
        public BuyBack() : base("进货退货单", false, 1) { }
    }
}
