namespace Sim4Tree_AutoUpdate.Properties {
    /// <summary>
    ///   Een sterk getypte resourceklasse voor het opzoeken van gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door een klasse, zoals StronglyTypedResourceBuilder
    // via een hulpprogramma zoals ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, wijzigt u het .ResX-bestand en voert u vervolgens ResGen opnieuw uit
    // met behulp van het /str-optieschakelaar, of opnieuw het VS-project bouwt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen door ResourceManager gebruikte ResourceManager-instantie.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Built on first access and then cached. The check takes no lock, so two threads
                // may each build one; the last assignment is kept.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name (namespace plus class),
                    // or lookups fail at run time rather than at build time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sim4Tree_AutoUpdate.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de huidige thread-CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resource-opzoekbewerkingen die deze sterk getypte resourceklasse gebruiken.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Null means lookups follow the current thread's CurrentUICulture. A value set
                // here applies to every lookup made through this class.
                resourceCulture = value;
            }
        }
    }
}
