/*
 * Stores the settings and page list, styles the controls, sets the translated captions, then shows
 * the first page. The arrow handlers move _pageIndex by one through ShowPage, which clamps the
 * index and redraws every field from the chosen page; Got it only closes the form. Init reads
 * _appSettings and attaches the check box handler, so it must run after the fields are assigned,
 * and ShowPage relies on _pages never being null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Images;
using Telvonex.UI.Common.Languages;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.APVD.Controls
{
    /// <summary>
    /// Shows tutorial pages one at a time, with previous/next arrows. The "hide" check box is
    /// written to APVDConfigSettings.HideTutorial as soon as it changes, and OnUpdateAppSettings
    /// asks the owner to save the settings.
    /// </summary>
    public partial class FormTutorial : BaseForm
    {
        private readonly APVDConfigSettings _appSettings;
        private readonly List<TutorialPage> _pages;
        private TranslateMain _translate;
        private int _pageIndex;

        public FormTutorial(APVDConfigSettings appSettings, List<TutorialPage> pages)
        {
            InitializeComponent();
            _appSettings = appSettings;
            // A null list becomes empty, so ShowPage can read Count without a null check.
            _pages = pages ?? new List<TutorialPage>();
            _translate = new TranslateMain();

            Init();
            Translate();
            ShowPage(0);
        }

        private void Init()
        {
            BackColor = ColorStyle.White;
            lblTitle.ForeColor = ColorStyle.BlueNormal;
            lblNote.ForeColor = ColorStyle.Gray6;
            Telvonex.UI.Common.Controls.Helper.Button.ApplyImageButtonStyle(btnPrevious, CommonImg.GetSvgTutorialBackwardArrow(), new Size(20, 20));
            Telvonex.UI.Common.Controls.Helper.Button.ApplyImageButtonStyle(btnNext, CommonImg.GetSvgTutorialForwardArrow(), new Size(20, 20));
            Telvonex.UI.Common.Controls.Helper.Button.ApplyMainButtonStyle(btnGotIt);

            // Set before the handler is attached, so showing the stored value is not a change.
            checkHideTuto.Checked = _appSettings.HideTutorial;
            checkHideTuto.EditValueChanged += checkHideTuto_EditValueChanged;
        }

        private void Translate()
        {
            Text = _translate.TranslateForm.FormTutorial.Title();
            btnGotIt.Text = _translate.TranslateForm.FormTutorial.Button_GotIt();
            checkHideTuto.Properties.Caption = _translate.TranslateForm.FormTutorial.CheckBox_HideTuto();
        }

        private void ShowPage(int index)
        {
            // With no pages, both arrows are off, _pageIndex stays 0, and the labels and image
            // keep their designer values.
            if (_pages.Count == 0)
            {
                btnPrevious.Enabled = false;
                btnNext.Enabled = false;
                return;
            }

            // Clamped to 0..Count-1, so a call past either end shows the nearest page: with 3
            // pages, ShowPage(5) shows index 2 and lblPage reads "3 / 3".
            _pageIndex = Math.Max(0, Math.Min(index, _pages.Count - 1));
            TutorialPage page = _pages[_pageIndex];

            lblTitle.Text = page.Title;
            picImage.Image = page.Image;
            lblText.Text = page.Text;
            lblNote.Text = page.Note;
            lblPage.Text = (_pageIndex + 1) + " / " + _pages.Count;

            // An arrow is enabled only when a neighbouring page exists. With a single page, both
            // arrows are off.
            btnPrevious.Enabled = _pageIndex > 0;
            btnNext.Enabled = _pageIndex < _pages.Count - 1;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            ShowPage(_pageIndex - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowPage(_pageIndex + 1);
        }

        private void btnGotIt_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void checkHideTuto_EditValueChanged(object sender, EventArgs e)
        {
            // The setting is written before UpdateAppSettings runs, so that call sees the new
            // value on every toggle.
            _appSettings.HideTutorial = checkHideTuto.Checked;
            UpdateAppSettings();
        }
    }
}
