using System;
using System.Diagnostics;
using System.Resources;
using System.Globalization;
using System.Runtime.CompilerServices;
using Braneza;

namespace Braneza
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ResourceCollection
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal ResourceCollection()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager CloneGroup
        {
            // Creates the manager lazily on first access. There is no locking, so concurrent first
            // reads may each build one, and the last one stored wins.
            get
            {
                if ((object.ReferenceEquals(ResourceCollection.resourceMan, ConditionOptions.activeVariable) ? 1 : 0) != NetworkInfo.CloneGroup(24372)) {
                    ResourceManager temp = new ResourceManager(Activity.ExtractIcon(11994), Type.GetTypeFromHandle(OutlineEditor.ClearProject()).Assembly);
                    ResourceCollection.resourceMan = temp;
                }
                return ResourceCollection.resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo SearchCondition
        {
            // Null means lookups use the current thread's UI culture.
            get
            {
                return ResourceCollection.resourceCulture;
            }
            // Setting this affects every lookup made through this class from every thread, because
            // it is a single static field.
            set
            {
                ResourceCollection.resourceCulture = value;
            }
        }
    }
}
