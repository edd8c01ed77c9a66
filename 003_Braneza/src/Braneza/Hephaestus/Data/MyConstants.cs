namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// The named numbers of Outcomes and MyExtensionMethods; the type is not in the repository.
    /// Zero, One and OneThousand are the numbers of their names. None is the ID of an outcome
    /// without a row (Outcome's curve getters and Save treat ID 0 so) and the type that
    /// DeviceLayout.QCRecords ProcessView writes into a moved result. TenTimesMore, the number of outcomes
    /// per statement in Outcomes, is not in the code; it is taken as ten.
    /// </summary>
    public static class MyConstants
    {
        public const int None = 0;

        public const int Zero = 0;

        public const int One = 1;

        public const int OneThousand = 1000;

        public const int TenTimesMore = 10;
    }
}
