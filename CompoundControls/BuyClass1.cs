using System.Diagnostics;

namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// The Buy Now link of every screen: opens the web page where the full version is bought.
    /// </summary>
    public class BuyClass1
    {
        public void buy()
        {
            Process.Start("http://www.vendor.example/buy.aspx");
        }
    }
}
