using InventoryLib;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// The supplier types: add, rename, delete.
    /// </summary>
    public class SupplierTypeForm : NameListForm
    {
        public SupplierTypeForm()
            : base("供应商类别", "suppliertype", () => PartnerManage.pairs(GlobalVar._supplierTypes))
        {
        }
    }
}
