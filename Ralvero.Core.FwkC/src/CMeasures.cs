/*
 * Wraps native measurement objects and measurement lists behind raw handles. A Measure is built in
 * one native call from its lane, type names, unit, aggregation method, category and value. A
 * MeasureList accumulates measures by handle and can export its content as an XML string. Neither
 * class implements IDisposable, so each handle is released only when Dispose is called explicitly.
 */
using System;
using Ralvero.Core.FwkC;
using Ralvero.Core.Types.Base;
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// Manage statistical measurements from native Mesure.dll
	/// </summary>
    public class CMeasures
    {
		/// <summary>
		/// Measurement list
		/// </summary>
		public class MeasureList
		{
			// Handle of the measurement list
			private IntPtr _pListMesure;

			public MeasureList()
			{
				// The parameterless form passes a zero handle to the native constructor; the other
				// overload passes the given list handle instead.
				_pListMesure = CreateCListMesures(IntPtr.Zero);
			}

			public MeasureList(IntPtr pListMeasure)
			{
				_pListMesure = CreateCListMesures(pListMeasure);
			}

			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			private static extern IntPtr CreateCListMesures(IntPtr pListMesure);

			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			public static extern int CloseCListMesures(IntPtr pListMesure);

			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			private static extern int MES_CumulMeasureToList(IntPtr pListMesure, IntPtr pMesure);

			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			private static extern IntPtr CListMesuresToXml(IntPtr pListMesure);

			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			private static extern int CListMesuresDeleteXmlString(IntPtr pListMesure, IntPtr xmlData);

			public bool Dispose()
			{
				// Afterwards the handle is zero, so any further call on this list passes a zero
				// handle to the native library.
				MeasureList.CloseCListMesures(_pListMesure);
				_pListMesure = IntPtr.Zero;
				return true;
			}

			public string ToXmlString()
			{
				string str = null;
				// The native string is copied into a managed string before its buffer is handed
				// back for deletion; reversing these two steps would read released memory. A zero
				// result gives null.
				IntPtr pStr = CListMesuresToXml(_pListMesure);
				if (pStr != IntPtr.Zero)
				{
					str = Marshal.PtrToStringAnsi(pStr);
					CListMesuresDeleteXmlString(_pListMesure, pStr);
				}
				return str;
			}

			public bool CumulMeasuresStr(Measure measure)
			{
				// Passes only the measure's handle, so the Measure object still has its own
				// Dispose; success means a positive native result.
				return (MES_CumulMeasureToList(_pListMesure, measure.GetHandle()) > 0);
			}

			public IntPtr GetHandle()
			{
				return _pListMesure;
			}
		}

		/// <summary>
		/// Measurement
		/// </summary>
		public class Measure
		{
			/// <summary>
			/// The three category values occupy separate bits: 1, 2 and 4.
			/// </summary>
			public const int CT_MES_TRAFIC = 1;			// Mesure de trafic
			public const int CT_MES_MAINTENANCE = 2;	// Mesure de maintenance
			public const int CT_MES_SYSTEME = 4;		// Mesure système

			// Unités de mesure
			public enum CT_UNIT
			{
				/// <summary>
				/// Passed to native code as its integer value, so member order sets the numbers:
				/// U_NULL is 0, U_KMH is 1, up to CT_UNIT_COUNT at 9. Inserting a member shifts all
				/// later values.
				/// </summary>
				U_NULL,
				U_KMH,		// Kilomètre par heure
				U_SECOND,	// Seconde
				U_MSECOND,	// Milliseconde
				U_METER,	// Mètre
				U_DMETER,	// Décimètre
				U_PC, 		// Pourcentage
				U_MPH,		// Mile per hour
				U_FOOT,		// Foot
				CT_UNIT_COUNT
			};

			// Méthode d'agrégation
			public enum CT_AGREG
			{
				/// <summary>
				/// Numbered from 0 for A_LAST to 3 for A_MAX and sent as integers, so reordering
				/// changes the values the native library receives.
				/// </summary>
				A_LAST,		// Aggrège en prenant la dernière valeur
				A_SUM,		// Aggrège en faisant la somme
				A_MEAN,		// Aggrège en faisant la moyenne
				A_MAX		// Aggrège en faisant le maximum
			};


			private IntPtr _pMesure;

			public Measure(int laneId, int subLaneId, string typeMeasure, string subTypeMeasure, CT_UNIT unit, CT_AGREG agregMethod, int category, float value)
			{
				// Every argument is forwarded unchanged; the two strings are marshalled as ANSI.
				_pMesure = CreateCMesure(laneId, subLaneId, typeMeasure, subTypeMeasure, unit, agregMethod, category, value);
			}
			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			public static extern IntPtr CreateCMesure(int laneId, int subLaneId, string typeMeasure, string subTypeMeasure, CT_UNIT unit, CT_AGREG agregMethod, int category, float value);

			[DllImport("Mesure.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			private static extern int CloseCMesure(IntPtr pMesure);

			public bool Dispose()
			{
				Measure.CloseCMesure(_pMesure);
				_pMesure = IntPtr.Zero;
				return true;
			}

			public IntPtr GetHandle()
			{
				return _pMesure;
			}
		}
    }
}
