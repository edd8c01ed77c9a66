/*
 * Holds seven single-byte values of a record and copies them to and from a byte array, with each
 * field's position supplied by ConfigSite.PublishConfig.
 */
namespace theFramework {
	using Athene;

	public class LaserParticle {
		// Public members
		public byte timeStamp;
		public byte peak0;
		public byte peak1;
		public byte shap0;
		public byte shap1;
		public byte symm0;
		public byte symm1;
		
		public LaserParticle() : base() {
		}

		// Constructors
		public LaserParticle(byte[] binary) : this() { FromBinary(binary); }

		// Helper functions
		public void FromBinary(byte[] buffer) {
			// The buffer must reach every index returned here, or an IndexOutOfRangeException is
			// thrown partway through and earlier fields are already overwritten.
			timeStamp = buffer[ConfigSite.PublishConfig(4792)];
			peak0 = buffer[ConfigSite.PublishConfig(4796)];
			peak1 = buffer[ConfigSite.PublishConfig(4800)];
			shap0 = buffer[ConfigSite.PublishConfig(4804)];
			shap1 = buffer[ConfigSite.PublishConfig(4808)];
			symm0 = buffer[ConfigSite.PublishConfig(4812)];
			symm1 = buffer[ConfigSite.PublishConfig(4816)];
		}

		// Serialisation
		public byte[] ToBinary() {
			// The array size comes from PublishConfig(4820) and must exceed every write index
			// below.
			byte[] fontInitialized = FunctionScope.EnableReference(ConfigSite.PublishConfig(4820));

			fontInitialized[ConfigSite.PublishConfig(4824)] = timeStamp;
			fontInitialized[ConfigSite.PublishConfig(4828)] = peak0;
			fontInitialized[ConfigSite.PublishConfig(4832)] = peak1;
			fontInitialized[ConfigSite.PublishConfig(4836)] = shap0;
			fontInitialized[ConfigSite.PublishConfig(4840)] = shap1;
			fontInitialized[ConfigSite.PublishConfig(4844)] = symm0;
			fontInitialized[ConfigSite.PublishConfig(4848)] = symm1;

			return fontInitialized;
		}
	}
}
