// Stand-in for the licence service (EvdaNex.Licensing.Licenses): the product licence checks; none is ever valid.
namespace EvdaNex.Licensing
{
    public static class Licenses
    {
        /// <summary>Always false.</summary>
        public static bool CheckForPanelPackerLicense() => false;
    }
}
