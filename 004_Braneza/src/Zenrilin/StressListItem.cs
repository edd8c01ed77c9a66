using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin {
    /// <summary>
    /// Used to keep track of an outcome view instance and an indicator for stress resolution.
    /// </summary>
    public class StressListItem {

        /// <summary>
        /// Outcome that has been stress-tested.
        /// </summary>
        public OutcomeView ov;

        /// <summary>
        /// Denotes whether stress is a concern.
        /// True for a high level of concern.
        /// False for a low level of concern.
        /// </summary>
        public bool LevelOfConcern;

        /// <summary>
        /// Creates a new instance of the StressListItem class.
        /// </summary>
        /// <param name="o">OutcomeView that was stress-tested.</param>
        /// <param name="l">Level of concern.</param>
        public StressListItem(OutcomeView o, bool l) {
            // Stores the reference as given; the item holds the same OutcomeView instance rather
            // than a copy.
            ov = o;
            // True marks a high level of concern and false a low one, so a list can be split on
            // this flag alone.
            LevelOfConcern = l;
        }

    }
}
