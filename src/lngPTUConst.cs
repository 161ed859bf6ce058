namespace ZenriLia
{
    /// <summary>
    /// The lngExtended values of the parts-used reports (tblReport.lngExtended).
    /// </summary>
    public static class lngPTUConst
    {
        public const int ysnContractsOnlyConst = 1;
        public const int ysnEstimatesConst = 2;
        public const int ysnPartsDestroyedConst = 4;
    }
}
