/*
 * Attribute carrying a single bool flag, with shared Yes and No instances built in the static
 * constructor from ConfigSite.PublishConfig results and Default referring to the same object as
 * Yes.
 */
namespace System.ComponentModel {
	using Athene;
	[AttributeUsage(AttributeTargets.All)]
	public sealed class BrowsableAttribute : Attribute {
		public static readonly BrowsableAttribute Yes;
		public static readonly BrowsableAttribute No;
		public static readonly BrowsableAttribute Default;
		private bool browsable;

		// Methods
		public BrowsableAttribute(bool browsable) {
			this.browsable = ConfigSite.PublishConfig(4936) != default(int);
			this.browsable = browsable;
		}

		// Static constructors
		static BrowsableAttribute() {
			Yes = new BrowsableAttribute(ConfigSite.PublishConfig(4940) != default(int));
			No = new BrowsableAttribute(ConfigSite.PublishConfig(4944) != default(int));
			Default = Yes;
		}

		public bool Browsable {
			get { return browsable; }
		}

		public override bool Equals(object obj) {
			// The 1 or 0 from the reference check is compared with PublishConfig(4924); otherwise
			// a non-BrowsableAttribute gets PublishConfig(4932) and another attribute is equal
			// when its flag matches.
			if ((obj == this ? 1 : 0) != ConfigSite.PublishConfig(4924)) {
				return ConfigSite.PublishConfig(4928) != default(int);
			} else {
				BrowsableAttribute rootManager = obj as BrowsableAttribute;
				return rootManager != null ? rootManager.Browsable == browsable : ConfigSite.PublishConfig(4932) != default(int);
			}
		}

		/// <summary>
		/// Hashes only the flag, matching Equals, which also compares only the flag.
		/// </summary>
		public override int GetHashCode() {
			return browsable.GetHashCode();
		}

		/// <summary>
		/// Goes through Equals, so any instance whose flag matches Default's counts as default.
		/// </summary>
		public bool IsDefaultAttribute() {
			return Equals(Default);
		}
	}
}
