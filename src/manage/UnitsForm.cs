using System.Collections.Generic;
using InventoryLib;

namespace InventoryWinPro.manage
{
    /// <summary>
    /// The units the goods forms offer (GlobalVar._units, keyed by id).
    /// </summary>
    public class UnitsForm : NameListForm
    {
        public UnitsForm()
            : base("单位", "unit", () => GlobalVar._units.ConvertAll(u => new KeyValuePair<string, string>(u.id.ToString(), u.name)))
        {
        }
    }
}
