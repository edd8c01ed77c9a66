namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// The offsets added to a flag indication when flags other than the index markers are left
    /// (OutcomeQCView). StressListView writes the same formula with the literal 65 for both.
    /// </summary>
    public static class TechnicalFlagRange
    {
        public const int WBCFlagStart = 65;
        public const int PLTFlagStart = 65;
    }
}
