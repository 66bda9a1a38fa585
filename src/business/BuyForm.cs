/*
 * A buy bill: supplier side, buying prices, not a return.
 */
namespace InventoryWinPro.business
{
    public class BuyForm : BillForm
    {
        public BuyForm() : base("进货单", false, 0) { }
    }
}
