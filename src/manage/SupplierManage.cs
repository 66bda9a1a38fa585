using InventoryLib;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// 供应商管理: the suppliers with their types.
    /// </summary>
    public class SupplierManage : PartnerManage
    {
        public SupplierManage()
            : base("供应商", "supplier", () => GlobalVar._suppliers, () => GlobalVar._supplierTypes, () => new SupplierTypeForm())
        {
        }
    }
}
