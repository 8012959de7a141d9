/*
 * Typed, read-only access to the frame tool's localized tooltip texts, read through one shared
 * ResourceManager with the culture set in Culture.
 */
namespace ZenneVio.RenmeVex.FrameTool.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        /// <summary>
        /// Created on the first read of ResourceManager and reused after that; the creation takes
        /// no lock.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null until Culture is set; a ResourceManager given a null culture looks the text up for
        /// the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name has to match the name of the resources embedded in this
                    // assembly, or no text can be found.
                    resourceMan = new global::System.Resources.ResourceManager("ZenneVio.RenmeVex.FrameTool.Resources.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Shared by every property below, so setting it changes the language of all of them from
        /// their next read on.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each property looks its text up again on every read, so a change of Culture shows at the
        /// next read. A key absent from the resources gives null.
        /// </summary>
        internal static string Nextpage {
            get {
                return ResourceManager.GetString("Nextpage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the property name as it stands, so renaming either one without the other
        /// breaks the lookup.
        /// </summary>
        internal static string PriviousPage {
            get {
                return ResourceManager.GetString("PriviousPage", resourceCulture);
            }
        }
        
        internal static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        internal static string Small {
            get {
                return ResourceManager.GetString("Small", resourceCulture);
            }
        }
        
        internal static string Large {
            get {
                return ResourceManager.GetString("Large", resourceCulture);
            }
        }
        
        internal static string Left {
            get {
                return ResourceManager.GetString("Left", resourceCulture);
            }
        }
        
        internal static string Right {
            get {
                return ResourceManager.GetString("Right", resourceCulture);
            }
        }
    }
}
