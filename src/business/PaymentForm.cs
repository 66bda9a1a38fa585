namespace InventoryWinPro.business
{
    /// <summary>
    /// 付款单: money paid to the supplier at index of GlobalVar._suppliers (-1 none).
    /// </summary>
    public class PaymentForm : MoneyBillForm
    {
        public PaymentForm(int index) : base(false, index)
        {
        }
    }
}
