/*
 * Starts the support tool: it sets up Windows Forms rendering and DevExpress skins, registers the
 * APVD support software, then runs the main form with a fresh settings object.
 */
namespace Telvonex.Software.APVD.SupportTool
{
    using System;
    using System.Windows.Forms;
    using Telvonex.Core.Types;
    using Telvonex.Core.Types.Settings;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.UserSkins;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Bonus skins are registered and form skinning is enabled before the form is built,
            // ready for the skin changes made in its first Paint.
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            Software.Set_APVDSupport();
            Application.Run(new FormApvdSupportMain(new APVDConfigSettings()));
        }
    }
}
