/*
 * Groups the licence codes as public string constants, arranged by prefix: Nb and Db entries,
 * Option flags, Grabber names, CamOption camera features and server addresses and ports. The class
 * holds no state or behaviour, and only the string values carry meaning for whatever reads them.
 */
namespace Ralvero.Core.FwkC.License;
/// <summary>
/// Codes pour la licence
/// </summary>
public class LicenseCode {
    /// <summary>
    /// Being const, each value is compiled into every assembly that references it, so a changed
    /// value only reaches callers after they are rebuilt.
    /// </summary>
    public const string NbWksMax = "MAX_WKS";
    public const string NbCamMax = "MAX_CAM";
    public const string DbRootUserName = "ROOT_USER_NAME";
    public const string DbRootPassword = "ROOT_PWD_DB";
    public const string DbIpAddress = "IP_ADDRESS_DB";
    public const string DbSqlServerInstanceName = "SQL_SERVER_INSTANCE_NAME";
    public const string DbMaster = "MASTER_DB";
    /// <summary>
    /// Values are spelled independently of the member names, here and in DbRedundantUdpPort and
    /// OptionDbRedundancy. Only the string value is the code, so it must stay exactly as written.
    /// </summary>
    public const string DbRedundantIp = "REDONDANT_IP_DB";
    public const string DbRedundantUdpPort = "REDONDANT_UDPPORT";
    public const string WpfServerIp = "WPF_SRV_IP";
    /// <summary>
    /// Option codes begin here. Several values drop the Option prefix and the underscores of their
    /// member names, such as HOTSPARE or SQLSERVER.
    /// </summary>
    public const string OptionAnalyzerSpare = "HOTSPARE";
    public const string OptionAnalyzerSeqStreaming = "ANA_SEQ_STREAMING";
    public const string OptionDbRedundancy = "REDONDANCY_DB";
    public const string OptionAviConversion = "AVI_CONVERSION";
    public const string OptionExportData = "EXPORT_DATA";
    public const string OptionCommTCP = "COMMUNICATION_TCP";
    public const string OptionCommSerial = "COMMUNICATION_SERIAL";
    public const string OptionCommRelay = "COMMUNICATION_RELAY";
    public const string OptionCommRelayApi = "COMMUNICATION_RELAY_API";
    public const string OptionCommActiveX = "COMMUNICATION_ACTIVEX";
    public const string OptionRedundancy = "REDUNDANCY";
    public const string OptionMatrixRalvero = "MATRIX_RALVERO";
    public const string OptionMatrixVisiowave = "MATRIX_VISIOWAVE";
    public const string OptionMatrixBosch = "MATRIX_BOSCH";
    public const string OptionLivePicolo = "LIVE_PICOLO";
    public const string OptionLiveMobotix = "LIVE_MOBOTIX";
    public const string OptionLiveVisiowave = "LIVE_VISIOWAVE";
    public const string OptionFilter = "FILTER";
    public const string OptionCitiMatrice = "CITIMATRICE";
    public const string OptionPtzControl = "PTZ_CONTROL";
    public const string OptionLogicConfig = "LOGIC_CONFIG";
    public const string OptionSeqUpload = "SEQ_UPLOAD";
    public const string OptionSqlServer = "SQLSERVER";
    public const string OptionPostgreSql = "POSTGRESQL";
    public const string OptionMySql = "MYSQL";
    public const string OptionSnmp = "SNMP";
    public const string OptionMatrixControl = "MATRIX_CONTROL";
    public const string OptionEqtSupervision = "EQT_SUPERVISION";
    public const string OptionLpr = "LPR";
    public const string OptionKeeneoSrv = "KEENEOSRV";
    public const string OptionRtspStreamServer = "RTSP_STREAM_SERVER";
    /// <summary>
    /// Grabber codes are bare names with no prefix, so only the value separates them from Option
    /// codes. For example, OptionLivePicolo is LIVE_PICOLO and GrabberPicolo is PICOLO.
    /// </summary>
    public const string GrabberPicolo = "PICOLO";
    public const string GrabberVBrick = "VBRICK";
    public const string GrabberVisiowave = "VISIOWAVE";
    public const string GrabberImpath = "IMPATH";
    public const string GrabberBosch = "BOSH";
    public const string GrabberCoe = "COE";
    public const string GrabberMobotix = "MOBOTIX";
    public const string GrabberDvs = "DVS";
    public const string CamOptionStdTraffic = "STANDARD_TRAFFIC";
    public const string CamOptionAdvTraffic = "ADVANCED_TRAFFIC";
    public const string CamOptionPermRecording = "PERMANENT_RECORDING";
    public const string CamOptionLvlOfServices = "LEVELS_OF_SERVICES";
    public const string CamOptionClassifiedSpatialCounting = "CLASSIFIED_SPATIAL_COUNTING";
    /// <summary>
    /// The last five codes hold a listening port and two address and port pairs, one primary and
    /// one secondary.
    /// </summary>
    public const string ServerListeningPort = "SRV_PORT";
    public const string PrimaryServerAddress = "PRIM_SRV_IP";
    public const string PrimaryServerPort = "PRIM_SRV_PORT";
    public const string SecondaryServerAddress = "SEC_SRV_IP";
    public const string SecondaryServerPort = "SEC_SRV_PORT";
}
