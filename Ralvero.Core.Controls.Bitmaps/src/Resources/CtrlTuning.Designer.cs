namespace Ralvero.Core.Controls.Bitmaps.Resources
{
	/// <summary>
	///   Une classe de ressource fortement typée, permettant de consulter les chaînes localisées, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class CtrlTuning
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal CtrlTuning()
		{
		}

		/// <summary>
		///   Retourne l'instance de ResourceManager, mise en cache par cette classe.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.CtrlTuning", typeof(CtrlTuning).Assembly);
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
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap BlackScreen_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("BlackScreen_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap BlackScreen_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("BlackScreen_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap BlackScreen_over
		{
			get
			{
				object obj = ResourceManager.GetObject("BlackScreen_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap expand_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("expand_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap expand_normal
		{
			get
			{
				object obj = ResourceManager.GetObject("expand_normal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap expand_over
		{
			get
			{
				object obj = ResourceManager.GetObject("expand_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap informations_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("informations_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap informations_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("informations_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap informations_over
		{
			get
			{
				object obj = ResourceManager.GetObject("informations_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap LoadfromServer_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("LoadfromServer_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap LoadfromServer_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("LoadfromServer_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap LoadfromServer_over
		{
			get
			{
				object obj = ResourceManager.GetObject("LoadfromServer_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap reduct_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("reduct_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap reduct_normal
		{
			get
			{
				object obj = ResourceManager.GetObject("reduct_normal", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap reduct_over
		{
			get
			{
				object obj = ResourceManager.GetObject("reduct_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap SavetoServer_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("SavetoServer_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap SavetoServer_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("SavetoServer_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		/// <summary>
		///   Recherche une ressource localisée du type System.Drawing.Bitmap.
		/// </summary>
		internal static System.Drawing.Bitmap SavetoServer_over
		{
			get
			{
				object obj = ResourceManager.GetObject("SavetoServer_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
