/*
 * Models one networked device and provides helpers that, given a list of devices, find RTSP live
 * or permanent-recording streams, camera ids and devices by type or address. Two devices are
 * identified by name alone: ==, != and Equals compare names, and the hash code matches that. Most
 * lookups read the device's generic info and its child nodes for tags such as the camera id, the
 * grabber license and the clip count. The static helpers scan a caller-supplied list in order and
 * usually stop at the first match. Many of them catch every exception and return false, null or
 * "?".
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.License;
using Ralvero.Core.Types.Streams;
using System;
using System.Collections.Generic;
using System.Text;

namespace Ralvero.Core.Types.Equipment
{
    /// <summary>
    /// One device: its identity (name), kind, address, live state, settings and reported info
    /// state; most fields may be null and are checked before use.
    /// </summary>
    public class Eqt
    {
        /// <summary>
        /// The name is the whole identity key: two Eqt objects with the same name are equal
        /// whatever their other fields hold.
        /// </summary>
        public string name                  = "";
        /// <summary>
        /// Defaults to the analyzer type, so an Eqt whose type is never set is treated as an
        /// analyzer by the stream lookups below.
        /// </summary>
        public EqtType eqtType              = EqtType.ANALYZER();
        public int id                       = -1;
        /// <summary>
        /// Null until assigned; ToString, ToStateString and EquipInfo dereference it, and so do the
        /// stream builders.
        /// </summary>
        public EqtAddress eqtAddress        = null;    
        public EqtState eqtState            = null;
        public EqtSettings eqtSettings      = null;
        /// <summary>
        /// Holds the device's reported tags, with a top-level generic info and per-node generic
        /// infos that the camera and stream lookups search.
        /// </summary>
        public EqtInfoState eqtInfoState    = null;

        public List<string> netWorkNames  = new List<string>();

        public Tuning configEqt             = null;
        public Tuning configSrv             = null;

        // string.format
        public string Format = "%name - %eqtaddress - %eqtype + \n + %eqtinfostate";

        // with %name, %eqtype and %eqtaddress strings
        public override string ToString()
        {
            // Any exception, such as a null eqtAddress, eqtType or eqtInfoState, makes the result
            // "?" rather than a partial string.
            try
            {
                // Placeholders are replaced in order, name first, so each placeholder is
                // substituted with the ToString of its field.
                return Format
                    .Replace("%name", name)
                    .Replace("%eqtaddress", eqtAddress.ToString())
                    .Replace("%eqtype", eqtType.ToString())
                    .Replace("%eqtinfostate", eqtInfoState.ToString());
            }
            catch
            {
                return "?";
            }
        }

        // with current language
        public string ToStateString(Languages languages)
        {
            // Any failure while building the text, such as a null eqtInfoState, returns "ERROR".
            try
            {
                string s_state = "";

                // A READY state gets the localized no-anomaly label; every other state, including
                // null, gets the localized error label, followed by the raw state text.
                if (eqtState != EqtState.READY())
                {
                    s_state = languages.dialogs.cmpEqtList2.GetString_Error() + " : " + eqtState + "\n\n";
                }
                else
                {
                    s_state = languages.dialogs.cmpEqtList2.GetString_NoAnomaly() + " : " + eqtState + "\n\n";
                }
                // The model appears in parentheses only when settings are present; otherwise the
                // same layout is used without it.
                if (eqtSettings != null)
                {
                    return name + " - " + eqtAddress + " - " + eqtType.ToLanguageString(languages) +
                      " (" + eqtSettings.eqtModel + ")" + "\n" +
                      s_state +
                      eqtInfoState.ToLanguageString(languages);
                }
                else
                {
                    return name + " - " + eqtAddress + " - " + eqtType.ToLanguageString(languages) + "\n" +
                     s_state +
                     eqtInfoState.ToLanguageString(languages);
                }
            }
            catch
            {
                return "ERROR";
            }
        }
        
        /// <summary>
        /// The casts to object force reference comparison with null, so this operator does not call
        /// itself; two nulls are equal, one null is unequal, otherwise names are compared.
        /// </summary>
        public static bool operator == (Eqt a, Eqt b)
        {
          if((object) a != (object) null && (object) b == (object) null)
            return false;
          if((object) a == (object) null && (object) b != (object) null)
            return false;
          if((object) a == (object) null && (object) b == (object) null)
            return true;
          return a.name == b.name;
        }

        /// <summary>
        /// Mirrors == case by case so the two operators always give opposite results.
        /// </summary>
        public static bool operator != (Eqt a, Eqt b)
        {
          if((object) a != (object) null && (object) b == (object) null)
            return true;
          if((object) a == (object) null && (object) b != (object) null)
            return true;
          if((object) a == (object) null && (object) b == (object) null)
            return false;
          return a.name != b.name;
        }

        /// <summary>
        /// Compares by name like ==; null or DBNull gives false, and a non-Eqt argument makes the
        /// cast throw, which is caught and also gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;
                return name == ((Eqt)obj).name;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes the name, as Equals compares the name, so equal Eqt objects share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return name != null ? name.GetHashCode() : 0;
        }

        /// <summary>
        /// Merges the streams of all devices that have settings into one list keyed by stream type
        /// and camera id, then diffs it against currentStreams to produce the streams to add or
        /// update and the streams to delete. Returns true when the diff completes.
        /// </summary>
        public static bool GetStreamsToAddOrDelFromEqt(List<Eqt> eqtList, 
            List<Stream> currentStreams, 
            out List<Stream> streamsToAddOrUpdate, 
            out List<Stream> streamsToDel)
        {
            // eqtList to Stream[]
            List<Stream> longList = new List<Stream>();
            // Devices without settings contribute no streams and so cannot keep a current stream
            // alive.
            foreach (Eqt eqt in eqtList)
              if (eqt.eqtSettings != null)
              {
                List<Stream> streams = eqt.eqtSettings.GetStreams(eqt.eqtAddress);
                if (streams != null)
                foreach (Stream stream in streams)
                {
                  bool found = false;
                  for(int i=0; i<longList.Count; i++)
                  {
                    // Duplicates share type and camera id. An analyzer's stream overwrites an
                    // existing entry, and any other device's stream is dropped. Example: a
                    // recorder then an analyzer both give type T, camera 3: the analyzer's stream
                    // stays. In the reverse order the analyzer's stream is also kept. With two
                    // analyzers, the later one wins.
                    if (longList[i].type == stream.type && longList[i].name.cameraId == stream.name.cameraId)
                    {
                      // The loop does not break, so every entry matching the key is overwritten by
                      // an analyzer's stream.
                      if (eqt.EqtType == EqtType.ANALYZER())
                        longList[i] = stream;
                      found = true;
                    }
                  }
                  if (found == false)
                    longList.Add(stream);
                }
              }

            // Streams to add or update
            streamsToAddOrUpdate = new List<Stream>();
            streamsToDel = new List<Stream>();

            // Only the comparison below is guarded; an exception during the merge above propagates
            // to the caller.
            try
            {
               foreach (Stream stream in longList)
               {
                  bool contained = false;
                  // A merged stream counts as present only if some current stream has an equal
                  // eqtAddress and compares equal with ==; otherwise it is queued as new or
                  // changed.
                  foreach (Stream cStream in currentStreams)
                      if (cStream.eqtAddress == stream.eqtAddress && stream == cStream)
                          contained = true;

                  if (!contained)
                    streamsToAddOrUpdate.Add(stream);
               }

               // Current streams with a null or invalid address are never scheduled for deletion.
               foreach(Stream cStream in currentStreams)
                  if (cStream.eqtAddress != null && cStream.eqtAddress != EqtAddress.INVALID_EQTADDRESS())
                  {
                      bool found = false;
                      foreach(Stream stream in longList)
                      {
                          // Deletion matches on name and type only, unlike the add test, so a
                          // stream whose other fields changed is updated but not deleted.
                          if(cStream.name == stream.name && cStream.type == stream.type)

                              found = true;
                      }
                     if(!found)
                       streamsToDel.Add(cStream);
                  }

                // Reached only if both loops finish; an exception returns false, and the out lists
                // may hold partial results.
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        // Get streams
        public Stream GetAnalyzerStreamFromEqt(int cameraId)
        {
            // Returns null on any exception, for example when eqtAddress is null at the point of
            // building the stream.
            try
            {
                if (eqtType == EqtType.ANALYZER() && eqtInfoState != null && eqtInfoState.eqtInfoGeneric != null && eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                {
                    // Only an analyzer whose top-level generic info holds a grabber license tag
                    // for AO_Grab_PicoloUx or AO_Grab_PicoloV16 can serve a live stream.
                    if ( // Si V16 ou Ux 
                            eqtInfoState.eqtInfoGeneric.Contains(
                                EqtInfoState.Tag.LICENSEGRABBER(LicenseCode.AO_Grab_PicoloUx().ToString(), EqtInfoState.Tag.Protocol.Na))
                            ||
                            eqtInfoState.eqtInfoGeneric.Contains(
                                EqtInfoState.Tag.LICENSEGRABBER(LicenseCode.AO_Grab_PicoloV16().ToString(), EqtInfoState.Tag.Protocol.Na))
                       )
                    {
                        // The first child node carrying the requested camera id decides the
                        // result; the stream URL is built from this device's ip.
                        foreach (EqtInfoState.InfoGeneric nodeInfo in eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                        {
                            if (nodeInfo.Contains(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                            {
                                return Stream.BuildLiveRtspStreamFromAnalyzerIp(this.eqtAddress.ip, cameraId);
                            }
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns a permanent-recording stream starting now for the camera, from an analyzer or
        /// recorder, or null.
        /// </summary>
        public Stream GetPermanentRecStreamFromEqt(int cameraId)
        {
            try
            {
                // Analyzer or recorder
                if (eqtType == EqtType.ANALYZER() || 
                    eqtType == EqtType.RECORDER())
                {
                    if (eqtInfoState != null && eqtInfoState.eqtInfoGeneric != null && eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                    {
                        // The search stops at the first node holding the camera id, so a later
                        // node cannot supply a stream if this one has no clips.
                        foreach (EqtInfoState.InfoGeneric nodeInfo in eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                        {
                            if (nodeInfo.Contains(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                            {
                                Stream ret = null;
                                // The node must report a positive VideoClips24 value; zero, a
                                // missing tag or a negative value gives null.
                                if (
                                      nodeInfo.GetTagValueInt(
                                        EqtInfoState.Tag.GenericTags.VideoClips24.ToString()) > 0
                                    )
                                {
                                    ret = Stream.BuildPermanentRecordingRtspStreamFromAnalyzerIp(this.eqtAddress.ip, cameraId, DateTime.Now);
                                }
                                return ret;
                            }
                        }
                    }

                }

                return null;
            }
            catch
            {
                return null;
            }
        }
        
        // Static find analyzer stream form eqt
        public static Stream FindAnalyzerStreamFromEqt(List<Eqt> eqtList, int cameraId)
        {
            // Scans devices in list order and returns the first live stream found. A null list or
            // a failure anywhere returns null. The checks match GetAnalyzerStreamFromEqt.
            try
            {
                foreach (Eqt eqt in eqtList)
                    if (eqt.eqtType == EqtType.ANALYZER() && eqt.eqtInfoState != null && eqt.eqtInfoState.eqtInfoGeneric != null && eqt.eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                    {
                        if (eqt.eqtInfoState.eqtInfoGeneric.Contains(
                                EqtInfoState.Tag.LICENSEGRABBER(LicenseCode.AO_Grab_PicoloUx().ToString(), EqtInfoState.Tag.Protocol.Na))
                             ||
                            eqt.eqtInfoState.eqtInfoGeneric.Contains(
                                EqtInfoState.Tag.LICENSEGRABBER(LicenseCode.AO_Grab_PicoloV16().ToString(), EqtInfoState.Tag.Protocol.Na))
                            )
                        {
                            foreach (EqtInfoState.InfoGeneric nodeInfo in eqt.eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                            {
                                if (nodeInfo.Contains(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                                {
                                    return Stream.BuildLiveRtspStreamFromAnalyzerIp(eqt.eqtAddress.ip, cameraId);
                                }
                            }
                        }
                    }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Looks for the camera id tag first on the top-level generic info, then on each child
        /// node; true on the first hit, false on none or on any exception.
        /// </summary>
        public bool ContainsCameraId(int cameraId)
        {
            try
            {
                if (eqtInfoState != null && eqtInfoState.eqtInfoGeneric != null)
                {
                    // Si node analyzer
                    if (eqtInfoState.eqtInfoGeneric.Contains(
                        EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                        return true;

                    // Si node storage
                    if (eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                        foreach (EqtInfoState.InfoGeneric nodeInfoGeneric in eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                            if (nodeInfoGeneric.Contains(
                                EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                                return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Is true when the top-level info or any child node reports a CameraId tag value above
        /// zero; ids of 0 or below do not count.
        /// </summary>
        public bool ContainsValidCameraIds()
        {
            try
            {
                if (eqtInfoState != null && eqtInfoState.eqtInfoGeneric != null)
                {
                    // Si node analyzer
                    if (eqtInfoState.eqtInfoGeneric.GetTagValueInt(
                        EqtInfoState.Tag.GenericTags.CameraId.ToString()) > 0)
                        return true;

                    // Si node storage
                    if (eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                        foreach (EqtInfoState.InfoGeneric nodeInfoGeneric in eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                            if (nodeInfoGeneric.GetTagValueInt(
                                EqtInfoState.Tag.GenericTags.CameraId.ToString()) > 0)
                                return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when some device matching the ip, and enabled if required, holds the camera
        /// id at top level or in a node. Otherwise returns false. When ip is non-null, a device
        /// with a null eqtAddress throws, and the method then returns false for the whole search.
        /// </summary>
        public static bool ContainsIpAndCameraIdFromEqtIfEnabled(List<Eqt> eqtList, string ip, int cameraId, bool onlyEnabledEqt)
        {
            try
            {
                foreach (Eqt eqt in eqtList)
                {
                    // A null ip matches every device; otherwise the local or remote ip must match.
                    // A device with null settings counts as disabled when onlyEnabledEqt is set.
                    if (ip == null || ip == eqt.eqtAddress.ip || ip == eqt.RemoteIp)
                    {
                        if (!onlyEnabledEqt || eqt.Enabled)
                        {
                            // The camera search is the same two-level search as ContainsCameraId.
                            if (eqt.eqtInfoState != null && eqt.eqtInfoState.eqtInfoGeneric != null)
                            {
                                // Si node analyzer
                                if (eqt.eqtInfoState.eqtInfoGeneric.Contains(
                                    EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                                    return true;

                                // Si node storage
                                if (eqt.eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                                    foreach (EqtInfoState.InfoGeneric nodeInfoGeneric in eqt.eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                                        if (nodeInfoGeneric.Contains(
                                            EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                                            return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns a new list; null list contents or other failures return whatever was collected
        /// before the exception.
        /// </summary>
        public static List<Eqt> FindEqtsWithType(List<Eqt> eqtList, EqtType eqtType)
        {
            List<Eqt> eqts = new List<Eqt>();
            try
            {
                foreach (Eqt eqt in eqtList)
                {
                    // A null eqtType acts as a wildcard and returns every device in the list.
                    if (eqtType == null || eqt.EqtType == eqtType)
                    {
                        eqts.Add(eqt);
                    }
                }
                return eqts;
            }
            catch
            {
                return eqts;
            }
        }
        /// <summary>
        /// Only the top-level generic info is searched, so devices that hold the camera id only in
        /// child nodes are not returned.
        /// </summary>
        public static List<Eqt> FindEqtsWithCameraId(List<Eqt> eqtList, int cameraId)
        {
            List<Eqt> eqts = new List<Eqt>();
            try
            {
                foreach (Eqt eqt in eqtList)
                {
                    if (eqt.eqtInfoState != null && eqt.eqtInfoState.eqtInfoGeneric != null && eqt.eqtInfoState.eqtInfoGeneric.Contains(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                    {
                        eqts.Add(eqt);
                    }
                }
                return eqts;
            }
            catch
            {
                return eqts;
            }
        }

        /// <summary>
        /// Returns the first device whose eqtAddress compares equal with the == of EqtAddress; a
        /// null list or address gives null.
        /// </summary>
        public static Eqt FindEqtByAddress(List<Eqt> eqtList, EqtAddress eqtAddress)
        {
            try
            {
                if (eqtList != null && eqtAddress != null)
                {
                    foreach (Eqt eqt in eqtList)
                    {
                        if (eqt.eqtAddress == eqtAddress)
                        {
                            return eqt;
                        }
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        // Static find permanent recording stream from eqt list (recorder first)
        public static Stream GetPermanentRecStreamFromEqtCameraId(List<Eqt> eqtList, int cameraId, DateTime dateTime)
        {
            // A recorder takes priority over an analyzer. A recorder with clips for the camera
            // returns at once, while an analyzer's stream is kept and the scan continues. Example:
            // list [analyzer A, recorder R], both with clips: R's stream. With [analyzer A,
            // analyzer B], B's stream is returned, because each later match overwrites ret.
            Stream ret = null;
            try
            {
                foreach (Eqt eqt in eqtList)
                {
                    // Analyzer or recorder
                    if (eqt.eqtType == EqtType.ANALYZER() ||
                        eqt.eqtType == EqtType.RECORDER())
                    {
                        if (eqt.eqtInfoState != null && eqt.eqtInfoState.eqtInfoGeneric != null && eqt.eqtInfoState.eqtInfoGeneric.nodesInfoGeneric != null)
                        {
                            foreach (EqtInfoState.InfoGeneric nodeInfo in eqt.eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
                            {
                                // Unlike GetPermanentRecStreamFromEqt, a node without clips does
                                // not end the search, and it does not clear an earlier result.
                                if (nodeInfo.Contains(EqtInfoState.Tag.CAMERAID(cameraId, EqtInfoState.Tag.Protocol.Na)))
                                {
                                    if (nodeInfo.GetTagValueInt(
                                            EqtInfoState.Tag.GenericTags.VideoClips24.ToString()) > 0)
                                    {
                                        ret = Stream.BuildPermanentRecordingRtspStreamFromAnalyzerIp(eqt.eqtAddress.ip, cameraId, dateTime);
                                        if (eqt.eqtType == EqtType.RECORDER())
                                            return ret;
                                    }
                                }
                            }
                        }
                    }
                }
                return ret;
            }
            catch
            {
                // Any exception discards a stream already found and returns null.
                return null;
            }
        }

        // Id
        public int Id
        {
            get { return id; }
        }
        // Name
        public string Name
        {
            get { return name; }
        }
        // Product
        public string Product
        {
            get
            {
                // Returns "" when there is no info state, and "N/A" when the generic info or
                // either tag is missing; otherwise returns the product name and version joined by
                // one space.
                if (eqtInfoState != null)
                {
                    if (eqtInfoState.eqtInfoGeneric != null)
                    {
                        if (eqtInfoState.eqtInfoGeneric.GetTag(EqtInfoState.Tag.GenericTags.ProductName.ToString()) != null)
                        {
                            if (eqtInfoState.eqtInfoGeneric.GetTag(EqtInfoState.Tag.GenericTags.ProductVersion.ToString()) != null)
                            {
                                return
                                    eqtInfoState.eqtInfoGeneric.GetTagValueString(EqtInfoState.Tag.GenericTags.ProductName.ToString()) + " " +
                                    eqtInfoState.eqtInfoGeneric.GetTagValueString(EqtInfoState.Tag.GenericTags.ProductVersion.ToString());
                            }
                        }
                        return "N/A";
                    }
                    return "N/A";
                }
                return "";
            }
        }
        // License
        public string License
        {
            get
            {
                // Both LicenseError and LicenseState tags must exist; the result is then two
                // lines, each ending with a newline, else "N/A".
                if (eqtInfoState != null && eqtInfoState.eqtInfoGeneric != null)
                {
                    if (eqtInfoState.eqtInfoGeneric.GetTag(EqtInfoState.Tag.GenericTags.LicenseError.ToString()) != null)
                    {
                        if (eqtInfoState.eqtInfoGeneric.GetTag(EqtInfoState.Tag.GenericTags.LicenseState.ToString()) != null)
                        {
                            StringBuilder ret = new StringBuilder();
                            ret.AppendLine("LicenseError = '" + eqtInfoState.eqtInfoGeneric.GetTagValueString(EqtInfoState.Tag.GenericTags.LicenseError.ToString()) + "'");
                            ret.AppendLine("State = '" + eqtInfoState.eqtInfoGeneric.GetTagValueString(EqtInfoState.Tag.GenericTags.LicenseState.ToString()) + "'");
                            return ret.ToString();
                        }
                    }
                }
                return "N/A";
            }
        }
        // IpAddress
        public string AddressIp
        {
            get
            {
                if (eqtAddress != null)
                    return eqtAddress.ip;
                return null;
            }
        }
        // RemoteIpAddress
        public string RemoteIp
        { 
            get; set; 
        }
        // Enabled
        public bool Enabled
        {
            // A device with no settings always reports disabled.
            get { return eqtSettings != null && eqtSettings.enabled; }
        }
        // Eqt Type
        public EqtType EqtType
        {
            get { return this.eqtType; }
        }        
        // Eqt Model
        public EqtModel EqtModel
        {
            // Null when settings are absent.
            get { return eqtSettings != null ? eqtSettings.eqtModel : null; }
        }
        // Eqt Information state
        public EqtInfoState EqtInfoState
        {
            get { return this.eqtInfoState; }
        }        

        // Get equipinfo from equiplist
        public string EquipInfo
        {
            get
            {
                return string.Format(@"{0}_{1};{2}_{3}", name.Replace("_", "-"), eqtAddress.ip.Replace("_", "-"), eqtAddress.index, eqtType.ToString().Replace("_", "-"));
            }
        }
    }
}
