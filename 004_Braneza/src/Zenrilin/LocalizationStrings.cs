using System.Globalization;
using System.Resources;

namespace Braneza.Zenrilin.Localization
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Its resource (Braneza.Zenrilin.Localization.Strings) is not in the build: no table is
    ///   made here, so a lookup throws MissingManifestResourceException.
    /// </summary>
    internal class Strings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Strings()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Braneza.Zenrilin.Localization.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CourierNewFont { get { return ResourceManager.GetString("CourierNewFont", resourceCulture); } }

        internal static string Indent { get { return ResourceManager.GetString("Indent", resourceCulture); } }

        internal static string LimitSeparator { get { return ResourceManager.GetString("LimitSeparator", resourceCulture); } }

        internal static string NoConnection { get { return ResourceManager.GetString("NoConnection", resourceCulture); } }

        internal static string RangeEnd { get { return ResourceManager.GetString("RangeEnd", resourceCulture); } }

        internal static string RangeSeparator { get { return ResourceManager.GetString("RangeSeparator", resourceCulture); } }

        internal static string RangeStart { get { return ResourceManager.GetString("RangeStart", resourceCulture); } }

        internal static string SignatureText { get { return ResourceManager.GetString("SignatureText", resourceCulture); } }
    }
}
