/*
 * Holds an incident type together with four integer parameters, and turns those parameters into
 * display text. Two static helpers switch on the incident type. One returns the localized label
 * for a parameter slot, and the other formats a parameter value with its unit or comparison sign.
 * Both use slot numbers 0 to 3 for param1 to param4. Instances cannot change once built, either
 * from explicit values or by parsing the dotted five-part text that ToString writes.
 */
using Ralvero.Core.Controls.Languages;
using System;

namespace Ralvero.Core.Types.Mask
{
    public class IncidentParams
    {
        private Aid.IncType _incType;
        /// <summary>
        /// The four parameter fields hold slots 0 to 3. They are all -1 when an instance is built
        /// from the type alone.
        /// </summary>
        private int _param1;
        private int _param2;
        private int _param3;
        private int _param4;


        /// <summary>
        /// Returns the label for slot paramNumber (0 for param1 through 3 for param4) of the given
        /// incident type. All four labels are filled for the type first and then indexed, so a
        /// paramNumber outside 0 to 3 throws IndexOutOfRangeException whatever the type. Types
        /// without parameters give empty strings, unused slots of a type are empty, and types not
        /// listed get the plain names param1 to param4.
        /// </summary>
        public static string IncParamNameToString(Aid.IncType incType, int paramNumber)
        {
            // A new Languages object is made on every call to reach the localized threshold
            // strings.
            Languages lng = new Languages();
            string[] ss = new string[4];
            switch (incType.ToType())
            {
                case Aid.IncType.INCTYPE.User:
                case Aid.IncType.INCTYPE.WrongWay:
                case Aid.IncType.INCTYPE.Pedestrian:
                case Aid.IncType.INCTYPE.Debris:
                case Aid.IncType.INCTYPE.Visibility:
                case Aid.IncType.INCTYPE.Sync:
                case Aid.IncType.INCTYPE.User24H:
                    ss[0] = "";
                    ss[1] = "";
                    ss[2] = "";
                    ss[3] = "";
                    break;

                case Aid.IncType.INCTYPE.StopF:
                    ss[0] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_StopF_P1();
                    ss[1] = "";
                    ss[2] = "";
                    ss[3] = "";
                    break;

                case Aid.IncType.INCTYPE.StopC:
                    ss[0] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_StopC_P1();
                    ss[1] = "";
                    ss[2] = "";
                    ss[3] = "";
                    break;

                // StopVisio reuses the generic Stop labels for its two slots.
                case Aid.IncType.INCTYPE.StopVisio:
                    ss[0] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_Stop_P1();
                    ss[1] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_Stop_P2();
                    ss[2] = "";
                    ss[3] = "";
                    break;

                case Aid.IncType.INCTYPE.SlowDown:
                    ss[0] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P1();
                    ss[1] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P2();
                    ss[2] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P3();
                    ss[3] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_SlowDown_P4();
                    break;

                case Aid.IncType.INCTYPE.SlowVeh:
                    ss[0] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P1();
                    ss[1] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_SlowVeh_P2();
                    ss[2] = "";
                    ss[3] = "";
                    break;

                case Aid.IncType.INCTYPE.OverSpeed:
                    ss[0] = lng.types.incThreshold.GetString_GLOBAL_STRING_INCTHRESHOLD_OverSpeed_P1();
                    ss[1] = "";
                    ss[2] = "";
                    ss[3] = "";
                    break;

                default:
                    ss[0] = "param1";
                    ss[1] = "param2";
                    ss[2] = "param3";
                    ss[3] = "param4";
                    break;
            }

            return ss[paramNumber];
        }


        /// <summary>
        /// Formats a parameter value for display, with the same slot numbering as
        /// IncParamNameToString. Unlike that method it never indexes an array, so any paramNumber
        /// is accepted. Slots with no defined meaning, and types not listed, give the value
        /// followed by "(?)". For example SlowDown with paramNumber 2 and value 30 gives
        /// "Start&lt;30km/h", while paramNumber 5 gives "30(?)".
        /// </summary>
        public static string IncParamValueToString(Aid.IncType incType, int paramNumber, int value)
        {
            switch (incType.ToType())
            {
                case Aid.IncType.INCTYPE.User:
                case Aid.IncType.INCTYPE.WrongWay:
                case Aid.IncType.INCTYPE.Pedestrian:
                case Aid.IncType.INCTYPE.Debris:
                case Aid.IncType.INCTYPE.Visibility:
                case Aid.IncType.INCTYPE.Sync:
                case Aid.IncType.INCTYPE.User24H:
                    // Types without parameters show nothing, even for a non-zero value.
                    return "";

                case Aid.IncType.INCTYPE.StopF:
                    if (0 == paramNumber)
                        return "Stop>" + value.ToString() + "s";
                    else 
                        return value.ToString() + "(?)";

                case Aid.IncType.INCTYPE.StopC:
                    if (0 == paramNumber)
                        return "Stop>" + value.ToString() + "s";
                    else 
                        return value.ToString() + "(?)";

                // The first slot of StopVisio is shown as Flu and the second as Cng, each a
                // duration in seconds.
                case Aid.IncType.INCTYPE.StopVisio:
                    if (0 == paramNumber)
                        return "Stop(Flu)>" + value.ToString() + "s";
                    else if (1 == paramNumber)
                        return "Stop(Cng)>" + value.ToString() + "s";
                    else 
                        return value.ToString() + "(?)";

                case Aid.IncType.INCTYPE.SlowDown:
                    if (0 == paramNumber)
                        return "StartPer=" + value.ToString() + "s";
                    else if (1 == paramNumber)
                        return "StopPer=" + value.ToString() + "s";
                    else if (2 == paramNumber)
                        return "Start<" + value.ToString() + "km/h";
                    else if (3 == paramNumber)
                        return "Stop>" + value.ToString() + "km/h";
                    else 
                        return value.ToString() + "(?)";

                case Aid.IncType.INCTYPE.SlowVeh:
                    if (0 == paramNumber)
                        return "<" + value.ToString() + "km/h";
                    else if (1 == paramNumber)
                        return "1/3=" + value.ToString();
                    else 
                        return value.ToString() + "(?)";

                case Aid.IncType.INCTYPE.OverSpeed:
                    if (0 == paramNumber)
                        return ">" + value.ToString() + "km/h";
                    else 
                        return value.ToString() + "(?)";

                default:
                    return value.ToString() + "(?)";
            }
        }



        public Aid.IncType incType
        {
            get { return _incType; }
        }


        public int param1
        {
            get { return _param1; }
        }


        public int param2
        {
            get { return _param2; }
        }


        public int param3
        {
            get { return _param3; }
        }


        public int param4
        {
            get { return _param4; }
        }


        /// <summary>
        /// Leaves the type and all parameters at their default values.
        /// </summary>
        public IncidentParams()
        {
        }


        /// <summary>
        /// Splits on '.' and requires exactly five parts: the incident type text followed by four
        /// integers. Any other part count throws SystemException. A part that is not a valid Int32
        /// makes Int32.Parse throw FormatException, or OverflowException when it is too large. A
        /// negative value such as -1 parses, since '-' is not a separator. A null string throws
        /// NullReferenceException at the Split call.
        /// </summary>
        public IncidentParams(string strIncParam)
        {
            string[] ss = strIncParam.Split('.');
            if (ss.Length != 5)
                throw new SystemException("Invalid parameters for Inc");

            this._incType = new Aid.IncType(ss[0]);
            this._param1 = Int32.Parse(ss[1]);
            this._param2 = Int32.Parse(ss[2]);
            this._param3 = Int32.Parse(ss[3]);
            this._param4 = Int32.Parse(ss[4]);
        }


        public IncidentParams(Aid.IncType incType, int param1, int param2, int param3, int param4)
        {
            this._incType = incType;
            this._param1 = param1;
            this._param2 = param2;
            this._param3 = param3;
            this._param4 = param4;
        }


        /// <summary>
        /// Sets only the type. All four parameters are -1, which ToString writes out as "-1".
        /// </summary>
        public IncidentParams(Aid.IncType incType)
        {
            this._incType = incType;
            this._param1 = -1;
            this._param2 = -1;
            this._param3 = -1;
            this._param4 = -1;
        }



        /// <summary>
        /// Joins the type and the four parameters with '.', giving the same five-part layout the
        /// string constructor reads. For example, parameters 15, -1, -1, -1 end in ".15.-1.-1.-1".
        /// </summary>
        public override string ToString()
        {
            return this._incType.ToString() + "." +
                        this._param1.ToString() + "." +
                        this._param2.ToString() + "." +
                        this._param3.ToString() + "." +
                        this._param4.ToString();

        }
    }
}
