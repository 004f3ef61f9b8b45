/*
 * Represents an equipment's reported state as a single enum value, with a factory method per
 * state, value-based equality, and conversion to and from text. States built from unknown text or
 * with the default constructor fall back to NORESPONSE, and ToLanguageString maps each state to a
 * localized string through the Languages object passed in.
 */
using System;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Equipment
{
	public class EqtState
	{
		#region Constants

		/// <summary>
		/// EQTSTATE_COUNT follows the real states and serves as the loop bound in the text
		/// constructor rather than as a state of its own.
		/// </summary>
		public enum EQTSTATE
		{
			READY = 0,//valid adds
			WARNING = 1,//valid adds
			ERROR = 2,//cannot add or restart
			NA = 3,
			NORESPONSE = 4,
			EQTSTATE_COUNT
		} 
		
		#endregion Constants

		#region Members

		public EqtState.EQTSTATE _eqtState;

		#endregion Members

		#region Static methods

		public static EqtState READY()
		{
			return new EqtState(EqtState.EQTSTATE.READY);
		}

		public static EqtState NORESPONSE()
		{
			return new EqtState(EqtState.EQTSTATE.NORESPONSE);
		}

		public static EqtState NA()
		{
			return new EqtState(EqtState.EQTSTATE.NA);
		}

		public static EqtState ERROR()
		{
			return new EqtState(EqtState.EQTSTATE.ERROR);
		}
		public static EqtState WARNING()
		{
		    return new EqtState(EqtState.EQTSTATE.WARNING);
		}

        #endregion Static methods
		#region Methods

		public bool IsReady()
		{
			if (_eqtState == EqtState.EQTSTATE.READY)
				return true;

			return false;
		}
        #endregion
        #region operators

        /// <summary>
        /// Casts to object so the null checks do not call this operator again; two nulls are equal,
        /// one null against a non-null is unequal, and otherwise the enum values decide.
        /// </summary>
        public static bool operator == (EqtState a, EqtState b)
		{
            if ((((object)(a) != null) && ((object)(b) == null)) ||
                (((object)(a) == null) && ((object)(b) != null)))
                return false;
            if ((((object)(a) == null) && ((object)(b) == null)))
                return true;
            if (a._eqtState == b._eqtState)
                return true;
            return false;
		}

        /// <summary>
        /// Exact negation of ==, with the same null rules.
        /// </summary>
        public static bool operator != (EqtState a, EqtState b)
        {
            if ((((object)(a) != null) && ((object)(b) == null)) ||
                (((object)(a) == null) && ((object)(b) != null)))
                return true;
            if ((((object)(a) == null) && ((object)(b) == null)))
                return false;
            if (a._eqtState == b._eqtState)
                return false;
            return true;
        }

		/// <summary>
		/// A null argument throws inside the try and a non-EqtState argument fails the cast, so
		/// both return false, as does DBNull; otherwise the enum values are compared.
		/// </summary>
		public override bool Equals (object obj)
		{
			try
			{
				if (obj.GetType ()== Type.GetType("System.DBNull"))
					return false;
                
				return this._eqtState == ((EqtState)obj)._eqtState;
			}
			catch
			{ return false; }
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		#endregion Methods

		#region Constructors
		
		public EqtState ()
		{
			this._eqtState = EqtState.EQTSTATE.NORESPONSE;
		}

		/// <summary>
		/// Compares the text against each state name with CompareTo; for example "WARNING" gives
		/// WARNING, while null or text matching no name gives NORESPONSE. The loop stops before
		/// EQTSTATE_COUNT, so that name never matches.
		/// </summary>
		public EqtState (string eqtState)
		{
			try
			{
				for (EqtState.EQTSTATE i = 0; i < EQTSTATE.EQTSTATE_COUNT; i++)
				{
					if (eqtState.CompareTo (i.ToString ()) == 0)
					{
						_eqtState = i;
						return;
					}
				}
				_eqtState = EqtState.EQTSTATE.NORESPONSE;
			}
			catch
			{ _eqtState = EqtState.EQTSTATE.NORESPONSE; }
		}

		protected EqtState (
			EqtState.EQTSTATE eqtState)
		{
			this._eqtState = eqtState;
		}

		#endregion Constructors

		#region ToString

		/// <summary>
		/// EQTSTATE_COUNT yields an empty string; every other value yields its enum name, which the
		/// text constructor parses back.
		/// </summary>
		public override string ToString ()
		{
			if (_eqtState == EqtState.EQTSTATE.EQTSTATE_COUNT)
				return "";
				
			return _eqtState.ToString ();
		}

		/// <summary>
		/// Values without a case, such as EQTSTATE_COUNT, return "?".
		/// </summary>
		public string ToLanguageString (Languages languages)
		{
			switch (this._eqtState)
			{
				case EqtState.EQTSTATE.ERROR:
					return languages.types.eqtState.GetString_GLOBAL_STRING_EQT_StateError ();
				case EqtState.EQTSTATE.NA:
					return languages.types.eqtState.GetString_GLOBAL_STRING_EQT_StateNA ();
				case EqtState.EQTSTATE.NORESPONSE:
					return languages.types.eqtState.GetString_GLOBAL_STRING_EQT_StateNoResponse ();
				case EqtState.EQTSTATE.READY:
					return languages.types.eqtState.GetString_GLOBAL_STRING_EQT_StateReady ();
				case EqtState.EQTSTATE.WARNING:
					return languages.types.eqtState.GetString_GLOBAL_STRING_EQT_StateWarning ();
				default:
                    return "?";
			}
		}

		#endregion ToString
	}
}
