/****
 * AdlCoreId
 * Class qui défini un requestId retourné en fonction d'une demande de détection à cette fonction
 * *****
 * Ajout de _requestIp et _pendingRequests pour gérer multi AdlCore
 */
using System;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Adl
{
    /// <summary>
    /// Class qui défini un requestId retourné en fonction d'une demande de classification à cette fonction
    /// </summary>
    public class AdlCoreId
    {
        /// <summary>
        /// Age in seconds after which IsObsolete turns true, counted from when the instance was
        /// constructed.
        /// </summary>
        const int lifeTimeSec = 60;
        /// <summary>
        /// Sentinel ids: -1 marks a failed request and 0 an empty one. IsValidId accepts only ids
        /// above 0, so LocalId(0) cannot be told apart from EmptyId().
        /// </summary>
        const int errorId = -1;
        const int emptyId = 0;

        /// <summary>
        /// The constructors are protected, so these factories are the public way to build ids; the
        /// network forms also record the server IP and its pending-request count.
        /// </summary>
        public static AdlCoreId ErrorId() { return new AdlCoreId(errorId); }
        public static AdlCoreId ErrorId(string ip, int pendingRequests) { return new AdlCoreId(errorId, ip, pendingRequests); }
        public static AdlCoreId EmptyId() { return new AdlCoreId(emptyId); }
        public static AdlCoreId LocalId(int id) { return new AdlCoreId(id); }
        public static AdlCoreId NetworkId(int id, string ip, int pendingRequests) { return new AdlCoreId(id, ip, pendingRequests); }

        private int _requestId = errorId;
        public int RequestId { get {return _requestId;} }

        private DateTime _requestDtUtc = DateTime.UtcNow;

        private string _requestIp;
        public string RequestIp { get { return _requestIp; } }

        /// <summary>
        /// Stays -1 when no count was supplied, and only ToString reads it.
        /// </summary>
        private int _pendingRequests = -1;

        public bool IsEmptyId { get { return _requestId == emptyId; } }
        public bool IsErrorId { get { return _requestId == errorId;} }
        public bool IsValidId { get { return _requestId > 0; } }

        /// <summary>
        /// Compares creation time against now minus 60 s: an id created at time t turns obsolete
        /// once the clock passes t + 60 s.
        /// </summary>
        public bool IsObsolete { get { return _requestDtUtc < DateTime.UtcNow.AddSeconds(-1 * lifeTimeSec); } }

        protected AdlCoreId(int id) {
            _requestId = id;
            _requestDtUtc = DateTime.UtcNow;
        }

        protected AdlCoreId(int id, string ip, int pendingRequests) {
            _requestId = id;
            _requestIp = ip;
            _requestDtUtc = DateTime.UtcNow;
            _pendingRequests = pendingRequests;
        }

        /// <summary>
        /// Ids match on RequestId and RequestIp; the strings are compared by value, so two null IPs
        /// are equal. Creation time and pending count are ignored. Two null ids are equal, and a
        /// null id never equals a non-null one.
        /// </summary>
        public static bool operator ==(AdlCoreId a, AdlCoreId b)
        {
            if(ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if(!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if(ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return (a.RequestId == b.RequestId && a.RequestIp == b.RequestIp);
        }

        public static bool operator !=(AdlCoreId a, AdlCoreId b)
        {
            if(!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if(ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return true;
            if(ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            return (a.RequestId != b.RequestId || a.RequestIp != b.RequestIp);
        }

        /// <summary>
        /// Unlike ==, this accepts only an exact AdlCoreId: a derived instance logs a warning and
        /// returns false. Null, DBNull and any exception also give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if(obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;
                if(obj.GetType() != typeof(AdlCoreId))
                {
                    CLog.Log("Ralvero.Core.Types", CLog.CT_EVT_TYPE.Warning, CLog.CT_EVT_CODE.Code1, CLog.CT_FUNCTION.Function1, "", "Bad type in MeasureLane.Equals " + obj.GetType().ToString() + " Stack : " + CLog.StackTraceString());
                    return false;
                }
                return (this.RequestId == ((AdlCoreId)obj).RequestId && this.RequestIp == ((AdlCoreId)obj).RequestIp);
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

        /// <summary>
        /// Example output for a local id: AdlCoreId(Id=5 Ip= Pending=-1 12.5msec), where the time
        /// is the elapsed time since creation.
        /// </summary>
        public override string ToString()
        {
            TimeSpan elapsed = DateTime.UtcNow.Subtract(_requestDtUtc);
            return string.Format("AdlCoreId(Id={0} Ip={1} Pending={2} {3}msec)", _requestId, _requestIp, _pendingRequests, elapsed.TotalMilliseconds);
        }
    }
}
