using System.Drawing;
namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
        public static class ToolInstallMgr
        {
            // Buttons Project
            public static Bitmap GetBmpProjectNew() { return Resources.ToolInstallMgr.ProjectNew_norm; }
            public static Bitmap GetBmpProjectNewOver() { return Resources.ToolInstallMgr.ProjectNew_over; }
            public static Bitmap GetBmpProjectNewDisable() { return Resources.ToolInstallMgr.ProjectNew_disabled; }
            public static Bitmap GetBmpProjectOpen() { return Resources.ToolInstallMgr.ProjectOpen_norm; }
            public static Bitmap GetBmpProjectOpenOver() { return Resources.ToolInstallMgr.ProjectOpen_over; }
            public static Bitmap GetBmpProjectOpenDisable() { return Resources.ToolInstallMgr.ProjectOpen_disabled; }
            public static Bitmap GetBmpProjectSave() { return Resources.ToolInstallMgr.ProjectSave_norm; }
            public static Bitmap GetBmpProjectSaveOver() { return Resources.ToolInstallMgr.ProjectSave_over; }
            public static Bitmap GetBmpProjectSaveDisable() { return Resources.ToolInstallMgr.ProjectSave_disabled; }
            public static Bitmap GetBmpProjectDel() { return Resources.ToolInstallMgr.ProjectDelete_norm; }
            public static Bitmap GetBmpProjectDelOver() { return Resources.ToolInstallMgr.ProjectDelete_over; }
            public static Bitmap GetBmpProjectDelDisable() { return Resources.ToolInstallMgr.ProjectDelete_disabled; }
            // Buttons License
            public static Bitmap GetBmpLicenseNew() { return Resources.ToolInstallMgr.LicenseNew_norm; }
            public static Bitmap GetBmpLicenseNewOver() { return Resources.ToolInstallMgr.LicenseNew_over; }
            public static Bitmap GetBmpLicenseNewDisable() { return Resources.ToolInstallMgr.LicenseNew_disabled; }
            public static Bitmap GetBmpLicenseEdit() { return Resources.ToolInstallMgr.LicenseEdit_norm; }
            public static Bitmap GetBmpLicenseEditOver() { return Resources.ToolInstallMgr.LicenseEdit_over; }
            public static Bitmap GetBmpLicenseEditDisable() { return Resources.ToolInstallMgr.LicenseEdit_disabled; }
            public static Bitmap GetBmpParamEdit() { return Resources.ToolInstallMgr.ParamEdit_norm; }
            public static Bitmap GetBmpParamEditOver() { return Resources.ToolInstallMgr.ParamEdit_over; }
            public static Bitmap GetBmpParamEditDisable() { return Resources.ToolInstallMgr.ParamEdit_disabled; }
            public static Bitmap GetBmpLicenseDuplicate() { return Resources.ToolInstallMgr.LicenseDuplicate_norm; }
            public static Bitmap GetBmpLicenseDuplicateOver() { return Resources.ToolInstallMgr.LicenseDuplicate_over; }
            public static Bitmap GetBmpLicenseDuplicateDisable() { return Resources.ToolInstallMgr.LicenseDuplicate_disabled; }
            public static Bitmap GetBmpLicenseReInit() { return Resources.ToolInstallMgr.LicenseReInit_norm; }
            public static Bitmap GetBmpLicenseReInitOver() { return Resources.ToolInstallMgr.LicenseReInit_over; }
            public static Bitmap GetBmpLicenseReInitDisable() { return Resources.ToolInstallMgr.LicenseReInit_disabled; }
            public static Bitmap GetBmpLicenseDel() { return Resources.ToolInstallMgr.LicenseDel_norm; }
            public static Bitmap GetBmpLicenseDelOver() { return Resources.ToolInstallMgr.LicenseDel_over; }
            public static Bitmap GetBmpLicenseDelDisable() { return Resources.ToolInstallMgr.LicenseDel_disabled; }
            // Buttons Install
            public static Bitmap GetBmpServiceStart() { return Resources.ToolInstallMgr.ServiceStart_norm; }
            public static Bitmap GetBmpServiceStartOver() { return Resources.ToolInstallMgr.ServiceStart_over; }
            public static Bitmap GetBmpServiceStartDisable() { return Resources.ToolInstallMgr.ServiceStart_disabled; }
            public static Bitmap GetBmpServiceStop() { return Resources.ToolInstallMgr.ServiceStop_norm; }
            public static Bitmap GetBmpServiceStopOver() { return Resources.ToolInstallMgr.ServiceStop_over; }
            public static Bitmap GetBmpServiceStopDisable() { return Resources.ToolInstallMgr.ServiceStop_disabled; }
            public static Bitmap GetBmpGetLicense() { return Resources.ToolInstallMgr.GetLicense_norm; }
            public static Bitmap GetBmpGetLicenseOver() { return Resources.ToolInstallMgr.GetLicense_over; }
            public static Bitmap GetBmpGetLicenseDisable() { return Resources.ToolInstallMgr.GetLicense_disabled; }
            public static Bitmap GetBmpSendLicense() { return Resources.ToolInstallMgr.SendLicense_norm; }
            public static Bitmap GetBmpSendLicenseOver() { return Resources.ToolInstallMgr.SendLicense_over; }
            public static Bitmap GetBmpSendLicenseDisable() { return Resources.ToolInstallMgr.SendLicense_disabled; }
            public static Bitmap GetBmpInstall() { return Resources.ToolInstallMgr.Install_norm; }
            public static Bitmap GetBmpInstallOver() { return Resources.ToolInstallMgr.Install_over; }
            public static Bitmap GetBmpInstallDisable() { return Resources.ToolInstallMgr.Install_disabled; }
            public static Bitmap GetBmpUnInstall() { return Resources.ToolInstallMgr.UnInstall_norm; }
            public static Bitmap GetBmpUnInstallOver() { return Resources.ToolInstallMgr.UnInstall_over; }
            public static Bitmap GetBmpUnInstallDisable() { return Resources.ToolInstallMgr.UnInstall_disabled; }
            public static Bitmap GetBmpReBoot() { return Resources.ToolInstallMgr.ReBoot_norm; }
            public static Bitmap GetBmpReBootOver() { return Resources.ToolInstallMgr.ReBoot_over; }
            public static Bitmap GetBmpReBootDisable() { return Resources.ToolInstallMgr.ReBoot_disabled; }
            // Status
            public static Bitmap GetBmpStateReady() { return Resources.ToolInstallMgr.State_Ready; }
            public static Bitmap GetBmpStateProcessing() { return Resources.ToolInstallMgr.State_Processing; }
            public static Bitmap GetBmpStateError() { return Resources.ToolInstallMgr.State_Error; }
            public static Bitmap GetBmpStateNA() { return Resources.ToolInstallMgr.State_NA; }
            //Buttons ReloadUsers
            public static Bitmap GetBmpRefresh() { return Resources.ToolInstallMgr.Refresh_norm; }
            public static Bitmap GetBmpRefreshOver() { return Resources.ToolInstallMgr.Refresh_over; }
            public static Bitmap GetBmpRefreshDisable() { return Resources.ToolInstallMgr.Refresh_disabled; }
        }
    }
}
