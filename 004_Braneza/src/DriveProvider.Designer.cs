namespace Braneza {
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class DriveProvider {
        
        private static global::System.Resources.ResourceManager sessionInitialized;
        
        private static global::System.Globalization.CultureInfo parentTimer;
        
        internal DriveProvider() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager PublishConfig {
            get {
                if (((object.ReferenceEquals(sessionInitialized, AssistantContext.sessionInitialized) ? 1 : 0) != ProcessManager.PublishConfig(36644))) {
                    global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager(StreamEditor.SelectIcon(15314), Type.GetTypeFromHandle(XmlFileFactory.EnableReference()).Assembly);
                    sessionInitialized = manager;
                }
                return sessionInitialized;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo UncheckSymbol {
            get {
                return parentTimer;
            }
            set {
                parentTimer = value;
            }
        }
    }
}
