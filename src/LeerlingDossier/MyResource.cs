namespace LeerlingDossier {
    /// <summary>
    ///   Een sterk getypeerde resourceklasse, bedoeld voor het opzoeken van gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door de klasse StronglyTypedResourceBuilder
    // met behulp van een hulpprogramma zoals ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, bewerkt u het .ResX-bestand en voert u vervolgens
    // ResGen opnieuw uit met de optie /str, of u bouwt uw VS-project opnieuw.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class MyResource {
        
        /// <summary>
        /// Created on first use of ResourceManager and cached for the lifetime of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResource() {
        }
        
        /// <summary>
        ///   Retourneert de in cache opgeslagen ResourceManager-instantie die deze klasse gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The check is not locked. Two threads reaching it at once may each create a
                // manager, but they are equivalent, so either result is usable.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LeerlingDossier.MyResource", typeof(MyResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resourceopzoekbewerkingen die deze sterk getypeerde resourceklasse gebruiken.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Null means lookups use the current thread's UI culture.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Zoekt een resource op van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CheckBlue {
            get {
                // The returned object is cast to Bitmap, so a resource stored under this name with
                // another type fails the cast.
                object obj = ResourceManager.GetObject("CheckBlue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Zoekt een resource op van het type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap imgCheck {
            get {
                // Same lookup as CheckBlue, for the resource named imgCheck.
                object obj = ResourceManager.GetObject("imgCheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
