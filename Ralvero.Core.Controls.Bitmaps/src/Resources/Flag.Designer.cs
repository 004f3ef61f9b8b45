namespace Ralvero.Core.Controls.Bitmaps.Resources
{
    /// <summary>
    ///   Une classe de ressource fortement typée, permettant de consulter les chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Flag {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Flag() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager, mise en cache par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.Flag", typeof(Flag).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Redéfinit la propriété CurrentUICulture du thread actuel pour tous
        ///   les accès aux ressources à l'aide de cette classe de ressource fortement typée.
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
		internal static System.Drawing.Bitmap Austria {
			get {
				object obj = ResourceManager.GetObject("Austria", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Belgium {
			get {
				object obj = ResourceManager.GetObject("Belgium", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Brazil {
			get {
				object obj = ResourceManager.GetObject("Brazil", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap China {
			get {
				object obj = ResourceManager.GetObject("China", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Czech_Republic {
			get {
				object obj = ResourceManager.GetObject("Czech_Republic", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Denmark {
			get {
				object obj = ResourceManager.GetObject("Denmark", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Finland {
			get {
				object obj = ResourceManager.GetObject("Finland", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap France {
			get {
				object obj = ResourceManager.GetObject("France", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Germany {
			get {
				object obj = ResourceManager.GetObject("Germany", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Greece {
			get {
				object obj = ResourceManager.GetObject("Greece", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Hong_Kong {
			get {
				object obj = ResourceManager.GetObject("Hong_Kong", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Hungary {
			get {
				object obj = ResourceManager.GetObject("Hungary", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Italy {
			get {
				object obj = ResourceManager.GetObject("Italy", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Netherlands {
			get {
				object obj = ResourceManager.GetObject("Netherlands", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Norway {
			get {
				object obj = ResourceManager.GetObject("Norway", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Portugal {
			get {
				object obj = ResourceManager.GetObject("Portugal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Russia {
			get {
				object obj = ResourceManager.GetObject("Russia", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap South_Korea {
			get {
				object obj = ResourceManager.GetObject("South_Korea", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Spain {
			get {
				object obj = ResourceManager.GetObject("Spain", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Sweden {
			get {
				object obj = ResourceManager.GetObject("Sweden", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Turkey {
			get {
				object obj = ResourceManager.GetObject("Turkey", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap United_Kingdom {
			get {
				object obj = ResourceManager.GetObject("United_Kingdom", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap United_States {
			get {
				object obj = ResourceManager.GetObject("United_States", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
		
		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap Vietnam {
			get {
				object obj = ResourceManager.GetObject("Vietnam", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
