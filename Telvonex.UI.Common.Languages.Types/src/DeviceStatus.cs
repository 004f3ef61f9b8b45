/*
 * Maps each device status to a localized short name and a matching recommendation text, both
 * fetched from the injected ResourceManager at call time. Status_X and StatusRecommendation_X come
 * in pairs, so showing a status together with its advice means calling the two methods with the
 * same suffix. No lookup result is cached, so a change of UI culture shows up on the next call.
 */
using Telvonex.UI.Common.Languages.Types.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Types
{
    public class DeviceStatus
    {
        /// <summary>
        /// Supplied by the caller and never replaced; a null here is not caught and makes every
        /// lookup throw.
        /// </summary>
        private readonly ResourceManager _rm;

        public DeviceStatus(ResourceManager rm)
        {
            _rm = rm;
        }

        /// <summary>
        /// Each of the 13 status names has a StatusRecommendation_ counterpart with the same
        /// suffix, so adding a status means adding both methods and both resource keys.
        /// </summary>
        public string Status_NotJoinable()
        {
            return _rm.GetString("TYPE_STATUS_NotJoinable");
        }

        public string Status_InvalidCredentials()
        {
            return _rm.GetString("TYPE_STATUS_InvalidCredentials");
        }

        public string Status_AppNotInstalled()
        {
            return _rm.GetString("TYPE_STATUS_AppNotInstalled");
        }

        public string Status_AppNotRunning()
        {
            return _rm.GetString("TYPE_STATUS_AppNotRunning");
        }

        public string Status_InvalidLicense()
        {
            return _rm.GetString("TYPE_STATUS_InvalidLicense");
        }

        public string Status_Error()
        {
            return _rm.GetString("TYPE_STATUS_Error");
        }
        public string Status_ReducedPerformance()
        {
            return _rm.GetString("TYPE_STATUS_ReducedPerformance");
        }
        public string Status_ConfigNeeded()
        {
            return _rm.GetString("TYPE_STATUS_ConfigNeeded");
        }
        public string Status_Initialization()
        {
            return _rm.GetString("TYPE_STATUS_Initialization");
        }

        public string Status_StandBy()
        {
            return _rm.GetString("TYPE_STATUS_StandBy");
        }

        public string Status_Ready()
        {
            return _rm.GetString("TYPE_STATUS_Ready");
        }

        public string Status_NotVerified()
        {
            return _rm.GetString("TYPE_STATUS_NotVerified");
        }
        /// <summary>
        /// Recommendation texts are looked up under their own key group, separate from the short
        /// status names, so the name and the advice can be translated independently. Each key
        /// string is spelled out here and must match the resource entry exactly, or GetString
        /// returns null.
        /// </summary>
        public string StatusRecommendation_NotJoinable()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENATION_NotJoinable");
        }

        public string StatusRecommendation_InvalidCredentials()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_InvalidCredentials");
        }

        public string StatusRecommendation_AppNotInstalled()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_AppNotInstalled");
        }

        public string StatusRecommendation_AppNotRunning()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_AppNotRunning");
        }

        public string StatusRecommendation_InvalidLicense()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_InvalidLicense");
        }

        public string StatusRecommendation_Error()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_Error");
        }
        public string StatusRecommendation_ReducedPerformance()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_ReducedPerformance");
        }
        public string StatusRecommendation_ConfigNeeded()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_ConfigNeeded");
        }
        public string StatusRecommendation_Initialization()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_Initialization");
        }

        public string StatusRecommendation_StandBy()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_StandBy");
        }

        public string StatusRecommendation_Ready()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_Ready");
        }

        public string StatusRecommendation_NotVerified()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_NotVerified");
        }

        /// <summary>
        /// Unlike the other pairs, the offline-support name and its recommendation are declared
        /// side by side at the end; keep them matched with the pattern above when editing.
        /// </summary>
        public string Status_OfflineSupport()
        {
            return _rm.GetString("TYPE_STATUS_OfflineSupport");
        }

        public string StatusRecommendation_OfflineSupport()
        {
            return _rm.GetString("TYPE_STATUSRECOMMENDATION_OfflineSupport");
        }
    }
}
