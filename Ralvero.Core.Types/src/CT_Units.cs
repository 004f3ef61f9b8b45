using System;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types
{
	/// <summary>
	/// Units of masks, settings and measures, and the metric/imperial conversions.
	/// </summary>
	public class CT_Units
	{
		/// <summary>
		/// The names are the stored text form (Unit attributes, measure files).
		/// </summary>
		public enum Unit { None, M, Dm, Foot, Kmh, Mph, Ms, Sec, pc }

		private const double MetersPerFoot = 0.3048;
		private const double KmPerMile = 1.609344;

		public static double MetersToFeet(double meters)
		{
			return meters / MetersPerFoot;
		}

		public static double FeetToMeters(double feet)
		{
			return feet * MetersPerFoot;
		}

		public static double KmToMile(double km)
		{
			return km / KmPerMile;
		}

		public static double MileToKm(double miles)
		{
			return miles * KmPerMile;
		}

		/// <summary>
		/// Reads the enum name, ignoring case; anything else (or null) throws.
		/// </summary>
		public static Unit StringToUnit(string strUnit)
		{
			return (Unit)Enum.Parse(typeof(Unit), strUnit.Trim(), true);
		}

		/// <summary>
		/// Localised short unit text, for example "s" for Sec; "" for None.
		/// </summary>
		public static string UnitToDisplayString(Unit unit)
		{
			Languages language = new Languages();
			switch (unit)
			{
				case Unit.M: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Meter();
				case Unit.Dm: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Decimeter();
				case Unit.Foot: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Feet();
				case Unit.Kmh: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_KM_PER_HOUR();
				case Unit.Mph: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_MILE_PER_HOUR();
				case Unit.Ms: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_MilliSecond();
				case Unit.Sec: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Second();
				case Unit.pc: return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Purcent();
				default: return "";
			}
		}
	}
}
