/*
 * Shows an about dialog that disables the caller's form while it is open and enables it again when
 * the dialog closes. The constructor builds the controls, then Init sets the colours and logo, and
 * Translate fills every caption, so the texts set in the designer are replaced. The two link
 * handlers open the home page and a licence file next to the executable through the shell. Any
 * failure is reported in a generic dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telvonex.Core.Types;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>
    /// About box: the client version, a link to the product home page and one to the licence
    /// agreement shipped next to the executable.
    /// </summary>
    public partial class FormAbout : BaseForm
    {
        private const string HomePageUrl = "https://www.telvonex.com";
        private const string LicenseAgreementFileName = "LicenseAgreement.pdf";

        /// <summary>
        /// Created once in the constructor and reused by Translate and by the error messages of the
        /// licence link.
        /// </summary>
        private TranslateMain _translate;
        /// <summary>
        /// May be null; every use checks it first, so the dialog also works without an owner form.
        /// </summary>
        private XtraForm _parentForm;

        public FormAbout(XtraForm parentForm)
        {
            InitializeComponent();
            _parentForm = parentForm;

            if (_parentForm != null)
            {
                // Enabled again in FormAbout_FormClosed.
                _parentForm.Enabled = false;
            }

            _translate = new TranslateMain();
            // Init must run after InitializeComponent because it sets properties on the controls
            // created there.
            Init();
            Translate();
        }

        private void Init()
        {
            BackColor = ColorStyle.White;
            picLogo.Image = CommonImg.GetTelvonexLogoLarge();
            linkHomePage.LinkColor = ColorStyle.BlueNormal;
            linkLicense.LinkColor = ColorStyle.BlueNormal;
            Telvonex.UI.Common.Controls.Helper.Button.ApplyMainButtonStyle(btnOk);
        }

        private void Translate()
        {
            // The support tool shows its own name after the title.
            Text = Software.SupportMode ? _translate.TranslateForm.FormAbout.Title() + " - " + _translate.TranslateForm.FormAbout.SupportTitle()
                                        : _translate.TranslateForm.FormAbout.Title();
            // Example: the translated prefix "Client version" and a product version of 2.1.0 give
            // "Client version 2.1.0".
            lblVersion.Text = _translate.TranslateForm.FormAbout.ClientVersion() + " " + Application.ProductVersion;
            lblHomePage.Text = _translate.TranslateForm.FormAbout.ProductHomePage();
            linkHomePage.Text = HomePageUrl;
            linkLicense.Text = _translate.TranslateForm.FormAbout.LicenseAgreement();
            btnOk.Text = _translate.TranslateForm.Common.Button_Ok();
        }

        private void linkHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(HomePageUrl);
        }

        private void linkLicense_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string fileName = Path.Combine(Application.StartupPath, LicenseAgreementFileName);

            // A missing file is reported before any launch, so the catch below only handles a
            // failure to open a file that exists.
            if (!File.Exists(fileName))
            {
                FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormAbout.Error_LicenseAgreeNotFound(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                dlg.ShowDialog();
                return;
            }

            try
            {
                Process.Start(fileName);
            }
            catch (Exception)
            {
                FormGenericDialog dlg = new FormGenericDialog(_translate.TranslateForm.FormAbout.Error_LicenseAgreeNotOpen(), _translate.TranslateForm.Common.Button_Ok(), DialogResult.OK, this);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Pairs with the disable in the constructor; without it the caller's form would stay
        /// unusable after this dialog closes.
        /// </summary>
        private void FormAbout_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_parentForm != null)
            {
                _parentForm.Enabled = true;
            }
        }
    }
}
