namespace InventoryWinPro.business
{
    /// <summary>
    /// 收款单: money received from the customer at index of GlobalVar._customers (-1 none).
    /// </summary>
    public class ReceivableForm : MoneyBillForm
    {
        public ReceivableForm(int index) : base(true, index)
        {
        }
    }
}
