/*
 * Holds one set of results as plain mutable data: two byte-array properties, twelve double
 * properties and a public byte-array field named mask. Each property reads and writes its own
 * private backing field with no checks. Nothing here computes, validates or links one value to
 * another.
 */
namespace theFramework
{
    public class ResultsInner
    {
        /// <summary>
        /// The constructor body is empty, but the mask initializer still runs for each new
        /// instance; both byte-array properties start null and every double starts at 0 until
        /// assigned.
        /// </summary>
        public ResultsInner(){ }

        /// <summary>
        /// mask is filled from Athene calls at every construction and, as a public field, can be
        /// replaced by any caller.
        /// </summary>
        public byte[] mask = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(22104));

        private byte[] sessionInitialized;
        /// <summary>
        /// The setter stores the caller's array reference itself, so later edits to that array show
        /// through SCATTER.
        /// </summary>
        public byte[] SCATTER { get => sessionInitialized;
            set => sessionInitialized = value;
        }

        private byte[] parentTimer;
        public byte[] SCATTERLAYERS {
            get => parentTimer;
            set => parentTimer = value;
        }

        private double logLength;
        /// <summary>
        /// No range check applies here or to any double below; NaN, infinities and negatives are
        /// stored as given.
        /// </summary>
        public double WBC {
            get => logLength;
            set => logLength = value;
        }

        private double keywordsDisposed;
        public double LYM {
            get => keywordsDisposed;
            set => keywordsDisposed = value;
        }

        private double rootManager;
        public double MON {
            get => rootManager;
            set => rootManager = value;
        }

        private double fontInitialized;
        public double NEU {
            get => fontInitialized;
            set => fontInitialized = value;
        }

        private double categorySet;
        public double EOS {
            get => categorySet;
            set => categorySet = value;
        }

        private double childName;
        public double BAS {
            get => childName;
            set => childName = value;
        }

        private double currentId;
        public double IG {
            get => currentId;
            set => currentId = value;
        }

        private double keywordsInstance;
        /// <summary>
        /// The s-prefixed properties are separate fields, and nothing ties sLYM to LYM or the
        /// others to their unprefixed names.
        /// </summary>
        public double sLYM {
            get => keywordsInstance;
            set => keywordsInstance = value;
        }

        private double currentValues;
        public double sMON {
            get => currentValues;
            set => currentValues = value;
        }

        private double captionCount;
        public double sNEU {
            get => captionCount;
            set => captionCount = value;
        }

        private double nodeToken;
        public double sEOS {
            get => nodeToken;
            set => nodeToken = value;
        }

        private double parentFilter;
        public double sBAS {
            get => parentFilter;
            set => parentFilter = value;
        }
    }
}
