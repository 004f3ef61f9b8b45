namespace Ralvero.Core.Controls.Bitmaps.Resources
{
	/// <summary>
	///   Une classe de ressource fortement typée, permettant de consulter les chaînes localisées, etc.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class CtrlSlideshow
	{

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal CtrlSlideshow()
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
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.CtrlSlideshow", typeof(CtrlSlideshow).Assembly);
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

		internal static System.Drawing.Bitmap informations_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("informations_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap informations_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("informations_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap informations_over
		{
			get
			{
				object obj = ResourceManager.GetObject("informations_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap mapmode_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("mapmode_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap mapmode_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("mapmode_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap mapmode_over
		{
			get
			{
				object obj = ResourceManager.GetObject("mapmode_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap next_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("next_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap next_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("next_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap next_over
		{
			get
			{
				object obj = ResourceManager.GetObject("next_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap pause_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("pause_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap pause_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("pause_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap pause_over
		{
			get
			{
				object obj = ResourceManager.GetObject("pause_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap play_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("play_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap play_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("play_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap play_over
		{
			get
			{
				object obj = ResourceManager.GetObject("play_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap prev_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("prev_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap prev_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("prev_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap prev_over
		{
			get
			{
				object obj = ResourceManager.GetObject("prev_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_asc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_asc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_asc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_asc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_asc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_asc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_desc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_desc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_desc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_desc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_desc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_desc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_inactive_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_inactive_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_inactive_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_inactive_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_id_inactive_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_id_inactive_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_asc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_asc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_asc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_asc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_asc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_asc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_desc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_desc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_desc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_desc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_desc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_desc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_inactive_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_inactive_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_inactive_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_inactive_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_kp_inactive_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_kp_inactive_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_asc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_asc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_asc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_asc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_asc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_asc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_desc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_desc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_desc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_desc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_desc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_desc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_inactive_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_inactive_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_inactive_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_inactive_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_rate_inactive_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_rate_inactive_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_asc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_asc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_asc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_asc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_asc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_asc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_desc_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_desc_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_desc_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_desc_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_desc_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_desc_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_inactive_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_inactive_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_inactive_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_inactive_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap sort_route_inactive_over
		{
			get
			{
				object obj = ResourceManager.GetObject("sort_route_inactive_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap thumbnails_less_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("thumbnails_less_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap thumbnails_less_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("thumbnails_less_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap thumbnails_less_over
		{
			get
			{
				object obj = ResourceManager.GetObject("thumbnails_less_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap thumbnails_more_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("thumbnails_more_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap thumbnails_more_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("thumbnails_more_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap thumbnails_more_over
		{
			get
			{
				object obj = ResourceManager.GetObject("thumbnails_more_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_120_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_120_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_120_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_120_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_120_over
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_120_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_150_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_150_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_150_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_150_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_150_over
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_150_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_180_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_180_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_180_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_180_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_180_over
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_180_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_30_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_30_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_30_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_30_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_30_over
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_30_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_60_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_60_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_60_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_60_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_60_over
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_60_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_90_disabled
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_90_disabled", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_90_norm
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_90_norm", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}

		internal static System.Drawing.Bitmap timer_90_over
		{
			get
			{
				object obj = ResourceManager.GetObject("timer_90_over", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}
