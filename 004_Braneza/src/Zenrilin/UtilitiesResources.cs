using System.Globalization;
using System.Resources;

namespace Braneza.Zenrilin.Utilities
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Its resource (Braneza.Zenrilin.Utilities.Resources) is not in the build: no table is
    ///   made here, so a lookup throws MissingManifestResourceException.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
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
                    resourceMan = new ResourceManager("Braneza.Zenrilin.Utilities.Resources", typeof(Resources).Assembly);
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

        /// <summary>
        ///   The font of Japanese printouts.
        /// </summary>
        internal static string MSGOTHIC { get { return ResourceManager.GetString("MSGOTHIC", resourceCulture); } }

        /// <summary>
        ///   The font of printouts in every other language.
        /// </summary>
        internal static string ARIALUNI { get { return ResourceManager.GetString("ARIALUNI", resourceCulture); } }
    }
}
