/*
 * Converts a particle record between int and bool fields and a packed byte array. ToBinary splits
 * Peak, Half and Area into low and high bytes with masks and shift counts from
 * ConfigSite.PublishConfig, folds Masked into Half's high byte and stores Arrival as one byte. The
 * two FromBinary overloads read the layout back, one at the start of the array and one at offset
 * i, rebuilding each value as low byte plus high byte times a factor, then splitting Masked out of
 * Half and replacing Area or Half based on constant comparisons.
 */
namespace theFramework {
	using System;
	using Athene;

	public class Particle {
		// Public members
		public int Peak;
		public int Arrival;
		public bool Masked;
		public int Area;
		public int Half;

		// Constructors
		public Particle() { }
		public Particle(byte[] binary) : this() { FromBinary(binary); }
		public Particle(byte[] binary, int i) : this() { FromBinary(binary, i); }

		// Methods
		public byte[] ToBinary() {
			byte[] fontInitialized = FunctionScope.EnableReference(ConfigSite.PublishConfig(4584));

			// The byte cast keeps only Arrival's low 8 bits; higher bits are lost on a round trip.
			fontInitialized[ConfigSite.PublishConfig(4588)] = (byte)Arrival;
			fontInitialized[ConfigSite.PublishConfig(4592)] = (byte)(Peak & ConfigSite.PublishConfig(4596));
			fontInitialized[ConfigSite.PublishConfig(4600)] = (byte)(Peak >> ConfigSite.PublishConfig(4604));
			fontInitialized[ConfigSite.PublishConfig(4608)] = (byte)(Half & ConfigSite.PublishConfig(4612));
			// The Masked value is added to the shifted Half before the cast, so the flag and
			// Half's high part share one byte.
			fontInitialized[ConfigSite.PublishConfig(4616)] = (byte)((Half >> ConfigSite.PublishConfig(4620)) +
										(Masked ? ConfigSite.PublishConfig(4628) : ConfigSite.PublishConfig(4624)));
			fontInitialized[ConfigSite.PublishConfig(4632)] = (byte)(Area & ConfigSite.PublishConfig(4636));
			fontInitialized[ConfigSite.PublishConfig(4640)] = (byte)(Area >> ConfigSite.PublishConfig(4644));

			return fontInitialized;
		}

		// Helper functions
		public void FromBinary(byte[] buffer) {
			Arrival = buffer[ConfigSite.PublishConfig(4648)];
			Peak = buffer[ConfigSite.PublishConfig(4652)] + buffer[ConfigSite.PublishConfig(4656)] * ConfigSite.PublishConfig(4660);
			Half = buffer[ConfigSite.PublishConfig(4664)] + buffer[ConfigSite.PublishConfig(4668)] * ConfigSite.PublishConfig(4672);
			Area = buffer[ConfigSite.PublishConfig(4676)] + buffer[ConfigSite.PublishConfig(4680)] * ConfigSite.PublishConfig(4684);
			// The match result becomes 1 or 0 and is compared with PublishConfig(4692), so that
			// value decides whether Area is replaced on a match or on a mismatch.
			if ((Area == ConfigSite.PublishConfig(4688) ? 1 : 0) != ConfigSite.PublishConfig(4692)) Area = ConfigSite.PublishConfig(4696);
			// Masked must be read here, before the next line masks Half; swapping the two lines
			// would lose the flag.
			Masked = (Half & ConfigSite.PublishConfig(4700)) > ConfigSite.PublishConfig(4704);
			Half &= ConfigSite.PublishConfig(4708);
			// Half may take Area's value, so Area has to be settled first.
			if ((Half == ConfigSite.PublishConfig(4712) ? 1 : 0) != ConfigSite.PublishConfig(4716)) Half = Area;
		}

		/// <summary>
		/// Same layout as the overload above, with every index shifted by i so a record can be read
		/// from inside a larger buffer.
		/// </summary>
		public void FromBinary(byte[] buffer, int i) {
			Arrival = buffer[i + ConfigSite.PublishConfig(4720)];
			Peak = buffer[i + ConfigSite.PublishConfig(4724)] + buffer[i + ConfigSite.PublishConfig(4728)] * ConfigSite.PublishConfig(4732);
			Half = buffer[i + ConfigSite.PublishConfig(4736)] + buffer[i + ConfigSite.PublishConfig(4740)] * ConfigSite.PublishConfig(4744);
			Area = buffer[i + ConfigSite.PublishConfig(4748)] + buffer[i + ConfigSite.PublishConfig(4752)] * ConfigSite.PublishConfig(4756);
			if ((Area == ConfigSite.PublishConfig(4760) ? 1 : 0) != ConfigSite.PublishConfig(4764)) Area = ConfigSite.PublishConfig(4768);
			Masked = (Half & ConfigSite.PublishConfig(4772)) > ConfigSite.PublishConfig(4776);
			Half &= ConfigSite.PublishConfig(4780);
			if ((Half == ConfigSite.PublishConfig(4784) ? 1 : 0) != ConfigSite.PublishConfig(4788)) Half = Area;
		}
	}
}
