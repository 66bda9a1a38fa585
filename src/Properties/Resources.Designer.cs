namespace InventoryWinPro.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of the designers; every one is the blank placeholder Resources\blank.ico.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("InventoryWinPro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap buy => (Bitmap)ResourceManager.GetObject("buy");
        internal static Bitmap buyback => (Bitmap)ResourceManager.GetObject("buyback");
        internal static Bitmap buybill => (Bitmap)ResourceManager.GetObject("buybill");
        internal static Bitmap buyreport => (Bitmap)ResourceManager.GetObject("buyreport");
        internal static Bitmap buytui => (Bitmap)ResourceManager.GetObject("buytui");
        internal static Bitmap changepass => (Bitmap)ResourceManager.GetObject("changepass");
        internal static Bitmap customersm => (Bitmap)ResourceManager.GetObject("customersm");
        internal static Bitmap customnerm => (Bitmap)ResourceManager.GetObject("customnerm");
        internal static Bitmap editdelete1 => (Bitmap)ResourceManager.GetObject("editdelete1");
        internal static Bitmap facebg => (Bitmap)ResourceManager.GetObject("facebg");
        internal static Bitmap gftypes => (Bitmap)ResourceManager.GetObject("gftypes");
        internal static Bitmap help_32px => (Bitmap)ResourceManager.GetObject("help_32px");
        internal static Bitmap huowu => (Bitmap)ResourceManager.GetObject("huowu");
        internal static Bitmap jinyingzhuangkuan => (Bitmap)ResourceManager.GetObject("jinyingzhuangkuan");
        internal static Bitmap lirunreport => (Bitmap)ResourceManager.GetObject("lirunreport");
        internal static Bitmap moneywater => (Bitmap)ResourceManager.GetObject("moneywater");
        internal static Bitmap pandian => (Bitmap)ResourceManager.GetObject("pandian");
        internal static Bitmap paybill => (Bitmap)ResourceManager.GetObject("paybill");
        internal static Bitmap payment => (Bitmap)ResourceManager.GetObject("payment");
        internal static Bitmap payweixin => (Bitmap)ResourceManager.GetObject("payweixin");
        internal static Bitmap pdbill => (Bitmap)ResourceManager.GetObject("pdbill");
        internal static Bitmap plus => (Bitmap)ResourceManager.GetObject("plus");
        internal static Bitmap pos32_w => (Bitmap)ResourceManager.GetObject("pos32_w");
        internal static Bitmap posmoney => (Bitmap)ResourceManager.GetObject("posmoney");
        internal static Bitmap posreport => (Bitmap)ResourceManager.GetObject("posreport");
        internal static Bitmap poszhuangkuan => (Bitmap)ResourceManager.GetObject("poszhuangkuan");
        internal static Bitmap recebill => (Bitmap)ResourceManager.GetObject("recebill");
        internal static Bitmap receviable => (Bitmap)ResourceManager.GetObject("receviable");
        internal static Bitmap saccounts => (Bitmap)ResourceManager.GetObject("saccounts");
        internal static Bitmap sale => (Bitmap)ResourceManager.GetObject("sale");
        internal static Bitmap saleback => (Bitmap)ResourceManager.GetObject("saleback");
        internal static Bitmap salereport => (Bitmap)ResourceManager.GetObject("salereport");
        internal static Bitmap saletui => (Bitmap)ResourceManager.GetObject("saletui");
        internal static Bitmap shouzhi2 => (Bitmap)ResourceManager.GetObject("shouzhi2");
        internal static Bitmap sync32_w => (Bitmap)ResourceManager.GetObject("sync32_w");
        internal static Bitmap systemset => (Bitmap)ResourceManager.GetObject("systemset");
        internal static Bitmap units => (Bitmap)ResourceManager.GetObject("units");
        internal static Bitmap vip => (Bitmap)ResourceManager.GetObject("vip");
        internal static Bitmap yejireport => (Bitmap)ResourceManager.GetObject("yejireport");
    }
}
