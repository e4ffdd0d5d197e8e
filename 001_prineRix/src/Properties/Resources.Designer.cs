//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx: the header banners, the splash and version images and
// the application icon.
//------------------------------------------------------------------------------

namespace prineRix.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    resourceMan = new global::System.Resources.ResourceManager("prineRix.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static System.Drawing.Bitmap Image_StudyHeader {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_StudyHeader", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Image_PumpsAndAnimals {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_PumpsAndAnimals", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Image_InfusionProtocol {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_InfusionProtocol", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Image_StartControl {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_StartControl", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Splash {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Splash", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Image_Version {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Image_Version", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Icon ims_x10r_128px {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("ims_x10r_128px", resourceCulture)));
            }
        }
    }
}
