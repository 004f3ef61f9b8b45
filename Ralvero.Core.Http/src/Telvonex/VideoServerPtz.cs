/*
 * Sends PTZ commands and queries to a camera's ptz.cgi and ptzconfig.cgi over plain HTTP GET, for
 * the camera input number given on each call. Every method builds its own request with the given
 * credentials, keep-alive and a timeout taken from a machine-wide registry setting, reads or
 * discards the response, and closes it. Command methods return true once a response arrives and
 * let request failures throw. GetPosition, GotoPosition and GetPtzCapabilities catch those
 * failures and return defaults or false. Position and Preset hold parsed query results and compare
 * them by value.
 */
namespace Ralvero.Core.Http.Telvonex
{
    using System;
    using System.IO;
    using System.Net;
    using System.Collections.Generic;
    using System.Globalization;

    // source : http://www.telvonex.com/partner_pages/vapix_library/vapixfs?method=getWadl&file=#com/ptz.xml
    public class VideoServerPtz
    {
        /// <summary>
        /// The ranges in the trailing comments are the values each parameter accepts.
        /// </summary>
        public enum PtzParams
        {
            PanSpeed,     //1..100
            TiltSpeed,    //1..100
            ZoomSpeed,    //1..100
            IrisSpeed,    //1..100
            FocusSpeed,   //1..100
            GotoPreset,   //0..X
            SetPreset     //1..X
        }

        static string IpPortToString(string ip, int port)
        {
            if (port > 0)
                return ip + ":" + port;
            return ip;
        }

        /// <summary>
        /// GetPreset CGI parameter to search
        /// </summary>
        const string presetPosNo = "presetposno";

        /// <summary>
        /// Pan + Tilt (consecutive Pan/Tilt move)
        /// </summary>
        public static bool PtMove(string ip, int port, string user, string pwd, int input, int panValue, int tiltValue)
        {
            // Pan and tilt speeds travel as one comma-separated value, so pan 10 and tilt -5 give
            // continuouspantiltmove=10,-5.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&continuouspantiltmove=" + panValue.ToString() + "," + tiltValue.ToString());
            // HttpWebRequest answers the server's authentication challenge with these credentials.
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            // The timeout comes from a registry setting, not from the caller, and is shared by
            // every request in this class.
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            // GetResponse throws a WebException on a timeout or an error status, so true is
            // returned only when the camera answered with success.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            // Closing the response releases the connection; with KeepAlive set, a response left
            // open holds that connection and later requests to the same host can stall.
            res.Close();
            return true;
        }

        /// <summary>
        /// Zoom (consecutive zoom move)
        /// </summary>
        public static bool ZMove(string ip, int port, string user, string pwd, int input, int zoomValue)
        {
            // The single zoomValue is sent as the continuous zoom speed, for example
            // continuouszoommove=-20.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&continuouszoommove=" + zoomValue.ToString());
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Focus (consecutive focus move)
        /// </summary>
        public static bool FMove(string ip, int port, string user, string pwd, int input, int focusValue)
        {
            // The focus speed goes out in the same way as zoom, under continuousfocusmove.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&continuousfocusmove=" + focusValue.ToString());
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        public static bool SetAutoFocus(string ip, int port, string user, string pwd, int input, bool on)
        {
            // The flag becomes the literal on or off in the query string.
            string autoFocus = (on == true) ? "on" : "off";

            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&autofocus=" + autoFocus);
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Iris (consecutive iris move)
        /// </summary>
        public static bool IMove(string ip, int port, string user, string pwd, int input, int irisValue)
        {
            // Iris speed is sent under continuousirismove, following the same pattern as focus and
            // zoom.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&continuousirismove=" + irisValue.ToString());
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Goto Preset
        /// </summary>
        public static bool GotoPreset(string ip, int port, string user, string pwd, int input, int preset)
        {
            // Moves to a preset selected by its number, as opposed to the overload below that
            // selects by name.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&gotoserverpresetno=" + preset.ToString());
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }
        /// <summary>
        /// Goto Preset
        /// </summary>
        public static bool GotoPreset(string ip, int port, string user, string pwd, int input, string presetName)
        {
            // presetName is placed into the query as is, without URL encoding, so the caller must
            // pass a name that is already valid in a URL.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&gotoserverpresetname=" + presetName);
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Set Preset
        /// </summary>
        public static bool SetPreset(string ip, int port, string user, string pwd, int input, int preset)
        {
            // Storing a preset goes to ptzconfig.cgi, while moving to one goes to ptz.cgi.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptzconfig.cgi?camera=" + input + "&setserverpresetno=" + preset.ToString());
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Set Preset
        /// </summary>
        public static bool SetPreset(string ip, int port, string user, string pwd, int input, string presetName)
        {
            // As with GotoPreset, the name is inserted without encoding.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptzconfig.cgi?camera=" + input + "&setserverpresetname=" + presetName);
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }
        /// <summary>
        /// Del Preset
        /// </summary>
        public static bool DelPreset(string ip, int port, string user, string pwd, int input, int preset)
        {
            // Removing a preset uses ptzconfig.cgi with the number as the key.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptzconfig.cgi?camera=" + input + "&removeserverpresetno=" + preset.ToString());
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Del Preset
        /// </summary>
        public static bool DelPreset(string ip, int port, string user, string pwd, int input, string presetName)
        {
            // Removes a preset by name; the name is inserted without encoding.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptzconfig.cgi?camera=" + input + "&removeserverpresetname=" + presetName);
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            res.Close();
            return true;
        }

        /// <summary>
        /// Get Presets and return back a list of Preset
        /// </summary>
        public static List<Preset> GetPresets(string ip, int port, string user, string pwd, int input)
        {
            // The presetposcam query returns one preset per line; only the status of the request
            // throws, while malformed lines are skipped during parsing.
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&query=presetposcam");
            req.Credentials = new NetworkCredential(user, pwd);
            req.Method = "GET";
            req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
            req.KeepAlive = true;

            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            TextReader reader = new StreamReader(res.GetResponseStream());
            string contenu = reader.ReadToEnd();
            res.Close();

            /* contenu=
                presetposno1=test1
                presetposno2=test2
                presetposno3=test3            
             */
            string[] values = contenu.Split(new Char[] { '\n', '\r' });
            // The first element of the split response is always discarded, whatever it holds.
            bool first = true;

            // Splitting on both \r and \n leaves empty entries between CRLF pairs; those fail the
            // length check below and add nothing.
            List<Preset> list = new List<Preset>();
            foreach (string line in values)
            {
                if (first)
                    first = false;
                else
                {
                    try
                    {
                        // Removing the key prefix turns presetposno1=test1 into 1=test1, which
                        // splits into id 1 and name test1.
                        string presetread = line.Replace(presetPosNo, "");
                        string[] Preset = presetread.Split(new Char[] { '=' });
                        int presetId = 0;
                        // A line must split into exactly two parts with a numeric id, so a name
                        // that itself contains = is dropped.
                        if (Preset != null && Preset.Length == 2 && int.TryParse(Preset[0], out presetId))
                            list.Add(new Preset(presetId, Preset[1]));
                    }
                    catch
                    {
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Holds a PTZ reading as decimals; the fields stay 0 until set by parsing or by the
        /// caller.
        /// </summary>
        public class Position
        {
            public decimal pan = 0;
            public decimal tilt = 0;
            public decimal zoom = 0;
            public decimal focus = 0;
            public Position()
            {
            }
            /// <summary>
            /// Parses the P=..|T=..|Z=..|F=.. form that ToString writes; ; is accepted as a
            /// separator as well, and any unknown key is ignored.
            /// </summary>
            public Position(string posString)
            {
                try
                {
                    // A culture cloned from InvariantCulture with . as the decimal separator keeps
                    // parsing independent of the machine's culture.
                    CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                    ci.NumberFormat.NumberDecimalSeparator = ".";

                    // P=-106.22|T=0.33|Z=1|F=9999
                    string[] param = posString.Split('|', ';');
                    // A parse error ends the loop through the catch, so keys read before the bad
                    // item keep their values and later ones stay 0.
                    foreach (string item in param)
                    {
                        string[] value = item.Split('=');
                        if (value.Length == 2)
                        {
                            // Keys are matched exactly and case-sensitively, so p=1 is ignored.
                            if(value[0]=="P") 
                                pan = decimal.Parse(value[1], ci);
                            else if (value[0] == "T") 
                                tilt = decimal.Parse(value[1], ci);
                            if (value[0] == "Z") 
                                zoom = decimal.Parse(value[1], ci);
                            if (value[0] == "F") 
                                focus = decimal.Parse(value[1], ci);
                        }
                    }
                }
                catch
                {
                }
            }
            public override string ToString()
            {
                CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ci.NumberFormat.NumberDecimalSeparator = ".";
                // For example pan -106.22, tilt 0.33, zoom 1 and focus 9999 give
                // P=-106.22|T=0.33|Z=1|F=9999, which the string constructor reads back to the same
                // values.
                return "P=" + pan.ToString(ci) + "|T=" + tilt.ToString(ci) + "|Z=" + zoom.ToString(ci) + "|F=" + focus.ToString(ci);
            }

            /// <summary>
            /// Two nulls are equal and one null never equals an object; otherwise all four fields
            /// must match exactly, with no tolerance.
            /// </summary>
            public static bool operator ==(Position a, Position b)
            {
                if ((object)a != null && (object)b == null)
                    return false;
                if ((object)a == null && (object)b != null)
                    return false;
                if ((object)a == null && (object)b == null)
                    return true;
                return (a.pan == b.pan && a.tilt == b.tilt && a.zoom == b.zoom && a.focus == b.focus);
            }
            /// <summary>
            /// The exact negation of the == operator, including its null cases.
            /// </summary>
            public static bool operator !=(Position a, Position b)
            {
                if ((object)a != null && (object)b == null)
                    return true;
                if ((object)a == null && (object)b != null)
                    return true;
                if ((object)a == null && (object)b == null)
                    return false;
                return ((a.pan != b.pan) || (a.tilt != b.tilt) || (a.zoom != b.zoom) || (a.focus != b.focus));
            }
            /// <summary>
            /// A null or a non-Position argument throws in the cast or the field access, and the
            /// catch turns that into false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    return (pan == ((Position)obj).pan &&
                            tilt == ((Position)obj).tilt &&
                            zoom == ((Position)obj).zoom &&
                            focus == ((Position)obj).focus);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Each telvonex difference is inclusive, e.g. a pan of 10.00 against 10.05 with a
            /// precision of 0.05 counts as similar; focus is not compared.
            /// </summary>
            public bool IsSimilar(Position p, decimal panPrecision, decimal tiltPrecision, decimal zoomPrecision)
            {
                try
                {
                    // This uses the overloaded ==, which handles null before any field is read.
                    if (p == null)
                        return false;
                    // A decimal subtraction that overflows throws OverflowException, which the
                    // catch below turns into false.
                    decimal panDiff = Math.Abs(pan - p.pan);
                    if (panDiff > panPrecision)
                        return false;

                    decimal tiltDiff = Math.Abs(tilt - p.tilt);
                    if (tiltDiff > tiltPrecision)
                        return false;

                    decimal zoomDiff = Math.Abs(zoom - p.zoom);
                    if (zoomDiff > zoomPrecision)
                        return false;
                    return true;
                }

                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Get PTZ Position (pan tilt zoom focus)
        /// </summary>
        /// <returns></returns>
        public static Position GetPosition(string ip, int port, string user, string pwd, int input)
        {
            // Calls the full overload and discards its autofocus result.
            bool autoFocus = false; ;
            return GetPosition(ip, port, user, pwd, input, out autoFocus);
        }

        public static Position GetPosition(string ip, int port, string user, string pwd, int input, out bool autoFocus)
        {
            // Values are rounded to two decimals, so a pan of -44.45635 becomes -44.46 and a tilt
            // of -4.184774 becomes -4.18.
            const int nbDigit = 2; // keep 2 digit after the point
            autoFocus = false;
            // pos is created before the try, so on any exception the caller gets the values read
            // so far, zeros for the rest, and autoFocus false.
            Position pos = new Position();
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&query=position");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
                req.KeepAlive = true;

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader reader = new StreamReader(res.GetResponseStream());
                string contenu = reader.ReadToEnd();
                res.Close();

                /* contenu=
                    pan=-44.45635
                    tilt=-4.184774
                    zoom=1
                    focus=9999
                    brightness=50
                    autofocus=on
                    autoiris=off
                    error=
                 */
                NumberStyles style;
                // Only a leading sign and a decimal point are allowed, so a value with spaces or
                // an exponent fails to parse.
                style = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
                CultureInfo provider = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                provider.NumberFormat.NumberDecimalSeparator = ".";

                String[] values = contenu.Split(new Char[] { '\n', '\r' });
                // values[0] = pan=-44.45635
                // values[1] = tilt=-4.184774
                // values[2] = zoom=1
                // values[3] = focus=9999
                foreach (string p in values)
                {
                    if (p.Contains("pan="))
                    {
                        // When TryParse fails it writes 0 to its out argument, so an unreadable
                        // value sets that axis to 0.
                        decimal.TryParse(p.Replace("pan=", ""), style, provider, out pos.pan);
                        pos.pan = Math.Round(pos.pan, nbDigit);
                    }
                    if (p.Contains("tilt="))
                    {
                        decimal.TryParse(p.Replace("tilt=", ""), style, provider, out pos.tilt);
                        pos.tilt = Math.Round(pos.tilt, nbDigit);
                    }
                    if (p.Contains("zoom="))
                    {
                        decimal.TryParse(p.Replace("zoom=", ""), style, provider, out pos.zoom);
                        pos.zoom = Math.Round(pos.zoom, nbDigit);
                    }
                    // focus= also appears inside autofocus=, so that line is excluded here to keep
                    // the autofocus on flag out of the focus value.
                    if (p.Contains("focus=") && !p.Contains("autofocus="))
                    {
                        decimal.TryParse(p.Replace("focus=", ""), style, provider, out pos.focus);
                        pos.focus = Math.Round(pos.focus, nbDigit);
                    }
                    if (p.Contains("autofocus="))
                    {
                        // Only the exact text on sets the flag; any other value leaves it false.
                        autoFocus = (p.Replace("autofocus=", "") == "on");
                    }
                }
                return pos;
            }
            catch
            {
                return pos;
            }
        }

        /// <summary>
        /// Sends pan, tilt and zoom in a single absolute move; focus is not sent, and any failure,
        /// including a null position, returns false.
        /// </summary>
        public static bool GotoPosition(string ip, int port, string user, string pwd, int input, Position position)
        {
            // http://192.168.33.3/telvonex-cgi/com/ptz.cgi?camera=1&pan=9.04&tilt=5.93&zoom=1&brightness=50&error=no
            try
            {
                // limitation to x.xx
                string pan = position.pan.ToString("0.##", CultureInfo.InvariantCulture);
                string tilt = position.tilt.ToString("0.##", CultureInfo.InvariantCulture);
                // Zoom is sent as a whole number, so a zoom of 1.6 is sent as 2.
                string zoom = position.zoom.ToString("0", CultureInfo.InvariantCulture);

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&pan=" + pan + "&tilt=" + tilt + "&zoom=" + zoom);
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
                req.KeepAlive = true;

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                res.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Pairs a preset number with its name, as read by GetPresets.
        /// </summary>
        public class Preset
        {
            public int Id = 0;
            public string Name = "";
            public Preset()
            {
            }
            public Preset(int id, string name)
            {
                Id = id;
                Name = name;
            }
            public override string ToString()
            {
                return "Id=" + Id + " Name='" + Name + "'";
            }
            /// <summary>
            /// Nulls compare as for Position, and otherwise both Id and Name must match, with the
            /// name compared case-sensitively.
            /// </summary>
            public static bool operator ==(Preset a, Preset b)
            {
                if ((object)a != null && (object)b == null)
                    return false;
                if ((object)a == null && (object)b != null)
                    return false;
                if ((object)a == null && (object)b == null)
                    return true;
                return (a.Id == b.Id && a.Name == b.Name);
            }
            public static bool operator !=(Preset a, Preset b)
            {
                if ((object)a != null && (object)b == null)
                    return true;
                if ((object)a == null && (object)b != null)
                    return true;
                if ((object)a == null && (object)b == null)
                    return false;
                return (a.Id != b.Id || a.Name != b.Name);
            }
            /// <summary>
            /// A null or a non-Preset argument throws in the cast and the catch returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    return (Id == ((Preset)obj).Id && Name == ((Preset)obj).Name);
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
        /// <summary>
        /// Retrieves ptz param (ptz.cgi)
        /// </summary>
        static public bool GetPtzCapabilities(string ip, int port, string user, string pwd, int input, out bool p, out bool t, out bool z, out bool i, out bool f, out bool af, out bool preset)
        {
            // All flags start false, so a failed request leaves every capability false and returns
            // false.
            p = t = z = i = f = af = false;
            preset = false;
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create("http://" + IpPortToString(ip, port) + "/telvonex-cgi/com/ptz.cgi?camera=" + input + "&info=1");
                req.Credentials = new NetworkCredential(user, pwd);
                req.Method = "GET";
                req.Timeout = Types.Reg.LocalMachine.Http.VapixPtzTimeOutMSec;
                req.KeepAlive = true;

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                TextReader reader = new StreamReader(res.GetResponseStream());
                string contents = reader.ReadToEnd();
                res.Close();
                // contents are
                // autoiris=yes
                // gotoserverpresetname=yes
                // gotoserverpresetno=yes
                // restorepresets=yes
                // rpan=1.00,360.00
                // rtilt=1.00,100.00
                // rzoom=1,9999
                // continuousfocusmove=yes
                // continuousirismove=yes
                // continuouspantiltmove=yes
                // continuouszoommove=yes
                // setserverpresetname=yes
                // setserverpresetno=yes
                // removeserverpresetname=yes
                // removeserverpresetno=yes
                string[] values = contents.Replace("\r\n", "\n").Split('\n');
                foreach (string value in values)
                {
                    // Matching ignores case and looks for the key anywhere in the line; the key
                    // being present sets the flag, and its value after = is not read.
                    if (value.Trim() != "")
                    {
                        // Pan and tilt share one continuous move command, so both flags come from
                        // the same key.
                        if (value.ToLower().Contains("continuouspantiltmove"))
                            p = t = true;
                        if (value.ToLower().Contains("continuouszoommove"))
                            z = true;
                        if (value.ToLower().Contains("continuousfocusmove"))
                            f = true;
                        if (value.ToLower().Contains("continuousirismove"))
                            i = true;
                        // A line reading "autofocus=on" or "autofocus=yes" sets af.
                        if (value.ToLower().Contains("autofocus=on") || value.ToLower().Contains("autofocus=yes"))
                            af = true;
                    }
                }
                // Preset support is not read from the listing's preset lines; it is set equal to
                // pan and tilt support.
                preset = p;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
