namespace DpWpf {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DPWPF {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DPWPF() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DpWpf.DPWPF", typeof(DPWPF).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour tous
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string __0001 {
            get {
                return ResourceManager.GetString("_#0001", resourceCulture);
            }
        }

        internal static string __0002 {
            get {
                return ResourceManager.GetString("_#0002", resourceCulture);
            }
        }

        internal static string __0003 {
            get {
                return ResourceManager.GetString("_#0003", resourceCulture);
            }
        }

        internal static string __0004 {
            get {
                return ResourceManager.GetString("_#0004", resourceCulture);
            }
        }
        
        internal static string __0005 {
            get {
                return ResourceManager.GetString("_#0005", resourceCulture);
            }
        }

        internal static string __0006 {
            get {
                return ResourceManager.GetString("_#0006", resourceCulture);
            }
        }

        internal static string __0007 {
            get {
                return ResourceManager.GetString("_#0007", resourceCulture);
            }
        }

        internal static string __0008 {
            get {
                return ResourceManager.GetString("_#0008", resourceCulture);
            }
        }

        internal static string __0009 {
            get {
                return ResourceManager.GetString("_#0009", resourceCulture);
            }
        }

        internal static string __0010 {
            get {
                return ResourceManager.GetString("_#0010", resourceCulture);
            }
        }

        internal static string __0011 {
            get {
                return ResourceManager.GetString("_#0011", resourceCulture);
            }
        }

        internal static string __0012 {
            get {
                return ResourceManager.GetString("_#0012", resourceCulture);
            }
        }

        internal static string __0013 {
            get {
                return ResourceManager.GetString("_#0013", resourceCulture);
            }
        }

        internal static string __0014 {
            get {
                return ResourceManager.GetString("_#0014", resourceCulture);
            }
        }

        internal static string __0015 {
            get {
                return ResourceManager.GetString("_#0015", resourceCulture);
            }
        }

        internal static string __0016 {
            get {
                return ResourceManager.GetString("_#0016", resourceCulture);
            }
        }
    }
}
