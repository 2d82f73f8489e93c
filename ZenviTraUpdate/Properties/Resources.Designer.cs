namespace ZenviTraUpdate.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the images the updater's forms name (Properties/Resources.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ZenviTraUpdate.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap background {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("background", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Cancel_small {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Cancel_small", resourceCulture)));
            }
        }
    }
}
