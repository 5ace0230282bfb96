namespace GalraRo.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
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
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalraRo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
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
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap alert1 {
            get {
                object obj = ResourceManager.GetObject("alert1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap alert2 {
            get {
                object obj = ResourceManager.GetObject("alert2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap alert3 {
            get {
                object obj = ResourceManager.GetObject("alert3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap alert4 {
            get {
                object obj = ResourceManager.GetObject("alert4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down {
            get {
                object obj = ResourceManager.GetObject("arrow-down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down2 {
            get {
                object obj = ResourceManager.GetObject("arrow-down2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_up {
            get {
                object obj = ResourceManager.GetObject("arrow-up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap arrow_up2 {
            get {
                object obj = ResourceManager.GetObject("arrow-up2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bullseye {
            get {
                object obj = ResourceManager.GetObject("Bullseye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BullseyeDisabled {
            get {
                object obj = ResourceManager.GetObject("BullseyeDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge1 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge1V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge1V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge2 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge2V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge2V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge3 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge3V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge3V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge4 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge4V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge4V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge5 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge5V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge5V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge6 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge6V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge6V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge7 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge7V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge7V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge8 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonDownEdge8V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonDownEdge8V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge1 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge1V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge1V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge2 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge2V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge2V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge3 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge3V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge3V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge4 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge4V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge4V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge5 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge5V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge5V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge6 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge6V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge6V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge7 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge7V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge7V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge8 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonHoverEdge8V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonHoverEdge8V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge1 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge1V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge1V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge2 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge2V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge2V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge3 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge3V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge3V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge4 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge4V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge4V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge5 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge5V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge5V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge6 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge6V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge6V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge7 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge7V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge7V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge8 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonPushedEdge8V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonPushedEdge8V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge1 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge1V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge1V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge1V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge1V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge1V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge1V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge2 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge2V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge2V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge2V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge2V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge2V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge2V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge3 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge3V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge3V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge3V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge3V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge3V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge3V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge4 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge4V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge4V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge4V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge4V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge4V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge4V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge5 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge5V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge5V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge5V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge5V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge5V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge5V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge6 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge6V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge6V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge6V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge6V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge6V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge6V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge7 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge7V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge7V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge7V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge7V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge7V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge7V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge8 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge8V03 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge8V03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge8V04 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge8V04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonUpEdge8V05 {
            get {
                object obj = ResourceManager.GetObject("ButtonUpEdge8V05", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CamBtnFixed {
            get {
                object obj = ResourceManager.GetObject("CamBtnFixed", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CamBtnLock {
            get {
                object obj = ResourceManager.GetObject("CamBtnLock", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CamBtnLockDisabled {
            get {
                object obj = ResourceManager.GetObject("CamBtnLockDisabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CamBtnPtz {
            get {
                object obj = ResourceManager.GetObject("CamBtnPtz", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CheckBox1 {
            get {
                object obj = ResourceManager.GetObject("CheckBox1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CheckBox1Disabled {
            get {
                object obj = ResourceManager.GetObject("CheckBox1Disabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CheckBox2 {
            get {
                object obj = ResourceManager.GetObject("CheckBox2", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CheckBox2Disabled {
            get {
                object obj = ResourceManager.GetObject("CheckBox2Disabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CheckBox3 {
            get {
                object obj = ResourceManager.GetObject("CheckBox3", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon CheckBox3Disabled {
            get {
                object obj = ResourceManager.GetObject("CheckBox3Disabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropA {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropA", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropArrow {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropArrow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropArrowDisabled {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropArrowDisabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropAV02 {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropAV02", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropB {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropB", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropBV02 {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropBV02", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropC {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropC", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropCV02 {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropCV02", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropD {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropD", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ComboBoxDropDV02 {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDV02", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fast_forward {
            get {
                object obj = ResourceManager.GetObject("fast-forward", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap grid {
            get {
                object obj = ResourceManager.GetObject("grid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap grid2 {
            get {
                object obj = ResourceManager.GetObject("grid2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Icon1 {
            get {
                object obj = ResourceManager.GetObject("Icon1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ListAdd {
            get {
                object obj = ResourceManager.GetObject("ListAdd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ListAddDisabled {
            get {
                object obj = ResourceManager.GetObject("ListAddDisabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ListDelete {
            get {
                object obj = ResourceManager.GetObject("ListDelete", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon ListDeleteDisabled {
            get {
                object obj = ResourceManager.GetObject("ListDeleteDisabled", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap magnify_minus {
            get {
                object obj = ResourceManager.GetObject("magnify-minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap magnify_minus2 {
            get {
                object obj = ResourceManager.GetObject("magnify-minus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap magnify_plus {
            get {
                object obj = ResourceManager.GetObject("magnify-plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap magnify_plus2 {
            get {
                object obj = ResourceManager.GetObject("magnify-plus2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MousePtzAnchor {
            get {
                object obj = ResourceManager.GetObject("MousePtzAnchor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MsgBoxIcon1 {
            get {
                object obj = ResourceManager.GetObject("MsgBoxIcon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MsgBoxIcon2 {
            get {
                object obj = ResourceManager.GetObject("MsgBoxIcon2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MsgBoxIcon3 {
            get {
                object obj = ResourceManager.GetObject("MsgBoxIcon3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MsgBoxIcon4 {
            get {
                object obj = ResourceManager.GetObject("MsgBoxIcon4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pause {
            get {
                object obj = ResourceManager.GetObject("pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap play {
            get {
                object obj = ResourceManager.GetObject("play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzdown {
            get {
                object obj = ResourceManager.GetObject("ptzdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzdownleft {
            get {
                object obj = ResourceManager.GetObject("ptzdownleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzdownright {
            get {
                object obj = ResourceManager.GetObject("ptzdownright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzleft {
            get {
                object obj = ResourceManager.GetObject("ptzleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptznone {
            get {
                object obj = ResourceManager.GetObject("ptznone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzright {
            get {
                object obj = ResourceManager.GetObject("ptzright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzup {
            get {
                object obj = ResourceManager.GetObject("ptzup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzupleft {
            get {
                object obj = ResourceManager.GetObject("ptzupleft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzupright {
            get {
                object obj = ResourceManager.GetObject("ptzupright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzzoomin {
            get {
                object obj = ResourceManager.GetObject("ptzzoomin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ptzzoomout {
            get {
                object obj = ResourceManager.GetObject("ptzzoomout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radarA1 {
            get {
                object obj = ResourceManager.GetObject("radarA1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radarB1 {
            get {
                object obj = ResourceManager.GetObject("radarB1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radarB2 {
            get {
                object obj = ResourceManager.GetObject("radarB2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radarC1 {
            get {
                object obj = ResourceManager.GetObject("radarC1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radarC2 {
            get {
                object obj = ResourceManager.GetObject("radarC2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap radarC3 {
            get {
                object obj = ResourceManager.GetObject("radarC3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rewind {
            get {
                object obj = ResourceManager.GetObject("rewind", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace1 {
            get {
                object obj = ResourceManager.GetObject("rosace1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace1b {
            get {
                object obj = ResourceManager.GetObject("rosace1b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace2 {
            get {
                object obj = ResourceManager.GetObject("rosace2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace2b {
            get {
                object obj = ResourceManager.GetObject("rosace2b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace3 {
            get {
                object obj = ResourceManager.GetObject("rosace3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace3b {
            get {
                object obj = ResourceManager.GetObject("rosace3b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace4 {
            get {
                object obj = ResourceManager.GetObject("rosace4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace4b {
            get {
                object obj = ResourceManager.GetObject("rosace4b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace5 {
            get {
                object obj = ResourceManager.GetObject("rosace5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace5b {
            get {
                object obj = ResourceManager.GetObject("rosace5b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace6 {
            get {
                object obj = ResourceManager.GetObject("rosace6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace6b {
            get {
                object obj = ResourceManager.GetObject("rosace6b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace7 {
            get {
                object obj = ResourceManager.GetObject("rosace7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace7b {
            get {
                object obj = ResourceManager.GetObject("rosace7b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace8 {
            get {
                object obj = ResourceManager.GetObject("rosace8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap rosace8b {
            get {
                object obj = ResourceManager.GetObject("rosace8b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ScrollBarArrowDown {
            get {
                object obj = ResourceManager.GetObject("ScrollBarArrowDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ScrollBarArrowDownDisabled {
            get {
                object obj = ResourceManager.GetObject("ScrollBarArrowDownDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ScrollBarGrip {
            get {
                object obj = ResourceManager.GetObject("ScrollBarGrip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap skip_next {
            get {
                object obj = ResourceManager.GetObject("skip-next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap skip_previous {
            get {
                object obj = ResourceManager.GetObject("skip-previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderGrip {
            get {
                object obj = ResourceManager.GetObject("SliderGrip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderGripDisabled {
            get {
                object obj = ResourceManager.GetObject("SliderGripDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLine {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineDisabled {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineDisabledV02 {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineDisabledV02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineLeft {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineLeftDisabled {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineLeftDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineLeftDisabledV02 {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineLeftDisabledV02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineLeftV02 {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineLeftV02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineRight {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineRightDisabled {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineRightDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineRightDisabledV02 {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineRightDisabledV02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineRightV02 {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineRightV02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SliderTrackLineV02 {
            get {
                object obj = ResourceManager.GetObject("SliderTrackLineV02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap split1 {
            get {
                object obj = ResourceManager.GetObject("split1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap split2 {
            get {
                object obj = ResourceManager.GetObject("split2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap split3 {
            get {
                object obj = ResourceManager.GetObject("split3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder0 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder0V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder0V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder1 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder1V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder1V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder2 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder2V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder2V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder3 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder3V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder3V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder4 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder4V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder4V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder5 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder5V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder5V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder6 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder6V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder6V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder7 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StatusWndBorder7V02 {
            get {
                object obj = ResourceManager.GetObject("StatusWndBorder7V02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TestButton {
            get {
                object obj = ResourceManager.GetObject("TestButton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon TimeDown {
            get {
                object obj = ResourceManager.GetObject("TimeDown", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon TimeUp {
            get {
                object obj = ResourceManager.GetObject("TimeUp", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Transparent {
            get {
                object obj = ResourceManager.GetObject("Transparent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder0 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder1 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder2 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder3 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder3a {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder3a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder4 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder5 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder5a {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder5a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder6 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder7 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder7a {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder7a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder8 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndBigBorder81 {
            get {
                object obj = ResourceManager.GetObject("VideoWndBigBorder81", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndMedBorder0 {
            get {
                object obj = ResourceManager.GetObject("VideoWndMedBorder0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndMedBorder1 {
            get {
                object obj = ResourceManager.GetObject("VideoWndMedBorder1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndMedBorder2 {
            get {
                object obj = ResourceManager.GetObject("VideoWndMedBorder2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée du type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap VideoWndMedBorder3 {
            get {
                object obj = ResourceManager.GetObject("VideoWndMedBorder3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
