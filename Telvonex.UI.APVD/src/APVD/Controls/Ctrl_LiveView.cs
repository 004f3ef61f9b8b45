/*
 * Shows a camera's live stream inside a panel, with a placeholder camera picture until frames
 * arrive. When a camera device is given, the constructor builds the UI and starts a CLive player;
 * its OnFpsMeasure event is routed to the UI thread. The first positive measurement, or any later
 * change in frame size, hides the placeholder, fits the panel to the frame's aspect ratio and
 * passes the panel handle and size to SetHDCParams. Resize repeats that layout once the stream is
 * ready, and Close releases the player.
 */
using Telvonex.UI.Common.Images;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.FwkC;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telvonex.UI.APVD.Controls
{
    public partial class Ctrl_LiveView : DevExpress.XtraEditors.XtraUserControl
    {
        private CameraDeviceBase _cameraDeviceBase;
        private CLive _cLive = null;
        /// <summary>
        /// Stays -1 until GetImageSize first succeeds; later sizes are compared with these to
        /// detect a change.
        /// </summary>
        private int _imgWidth = -1;
        private int _imgHeight = -1;
        /// <summary>
        /// Set by the first successful sizing; Resize only lays out the panel once this is true.
        /// </summary>
        private bool _streamReady = false;

        public Ctrl_LiveView(CameraDeviceBase cameraDeviceBase) 
        {
            _cameraDeviceBase = cameraDeviceBase;
            // Must run before Init, which styles picCamera and panelControl, both created here.
            InitializeComponent();
            Init();
        }

        private void Init()
        {

            // Composant principal
            this.Appearance.BackColor = Color.Black;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;

            // Conteneur images
            panelControl.Appearance.BackColor = Color.Black;
            panelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;

            // Picture
            picCamera.SvgImage = CommonImg.GetSvgCamera();
            picCamera.Properties.ContextMenuStrip = new ContextMenuStrip();
            picCamera.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            picCamera.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            picCamera.BackColor = Color.Transparent;

            // With a null device no player exists, so the placeholder stays and Resize does
            // nothing.
            if (_cameraDeviceBase != null)
            {
                // The handle given here is IntPtr.Zero; the panel's handle only reaches the player
                // later through SetHDCParams.
                _cLive = new CLive(_cameraDeviceBase.MjpegStreamUrl, _cameraDeviceBase.User, _cameraDeviceBase.Pwd, IntPtr.Zero, -1, -1, 20000);
                _cLive.OnFpsMeasure += CLive_OnFpsMeasure;
                _cLive.Play();
            }
        }

        public delegate void OnFpsMeasureCallback(int fps);
        void CLive_OnFpsMeasure(int fps)
        {
            // The event may be raised off the UI thread; BeginInvoke queues this same method on
            // the UI thread without blocking the caller.
            if (this.InvokeRequired)
            {
                OnFpsMeasureCallback d = new OnFpsMeasureCallback(CLive_OnFpsMeasure);
                this.BeginInvoke(d, new object[] { fps });
            }
            else
            {
                // The null check lets callbacks that were queued before Close ran end here without
                // effect.
                if (fps > 0 && _cLive != null)
                {
                    int imgWidth = -1;
                    int imgHeight = -1;
                    if (_cLive.GetImageSize(out imgWidth, out imgHeight))
                    {
                        // Layout is redone only on first sizing or a size change, so steady
                        // callbacks cost just a size query.
                        if ((_imgWidth != imgWidth || _imgHeight != imgHeight) || (!_streamReady))
                        {
                            _imgWidth = imgWidth;
                            _imgHeight = imgHeight;
                            _streamReady = true;
                            picCamera.Visible = !_streamReady;
                            Rectangle panelRegion = GetPanelImageSizeRatio(_imgWidth, _imgHeight);
                            // Without undocking, Fill docking would override the bounds set next.
                            panelControl.Dock = DockStyle.None;
                            panelControl.SetBounds(panelRegion.X, panelRegion.Y, panelRegion.Width, panelRegion.Height);
                            _cLive.SetHDCParams(panelControl.Handle, panelControl.ClientSize.Width, panelControl.ClientSize.Height, 0, 0, _imgWidth, _imgHeight, -1.0f, -1.0f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unsubscribes before disposing; a second call finds _cLive null and does nothing.
        /// </summary>
        public void Close()
        {
            if (_cLive != null)
            {
                _cLive.OnFpsMeasure -= CLive_OnFpsMeasure;
                _cLive.Dispose();
                _cLive = null;
            }
        }

        private void Ctrl_LiveView_Resize(object sender, EventArgs e)
        {
            if (_cLive != null)
            {
                // Before the stream is ready the panel stays docked to Fill, so it already follows
                // the control's size.
                if (_streamReady)
                {
                    Rectangle panelRegion = GetPanelImageSizeRatio(_imgWidth, _imgHeight);
                    panelControl.Dock = DockStyle.None;
                    panelControl.SetBounds(panelRegion.X, panelRegion.Y, panelRegion.Width, panelRegion.Height);
                    _cLive.SetHDCParams(panelControl.Handle, panelControl.ClientSize.Width, panelControl.ClientSize.Height, 0, 0, _imgWidth, _imgHeight, -1.0f, -1.0f);
                }
            }
        }

        /// <summary>
        /// Fits the largest rectangle of the image's ratio into the client area, centred. Example:
        /// client 739x388 and image 640x480 give ratio 1.333; 1.333*388 = 517 &lt; 739, so the
        /// panel is 517x388 at X = (739-517)/2 = 111, Y = 0.
        /// </summary>
        private Rectangle GetPanelImageSizeRatio(int imgWidth, int imgHeight)
        {
            if ((imgWidth > 0) && (imgHeight > 0))
            {
                float imgRatio = (float)imgWidth / (float)imgHeight;
                Rectangle rectangleProposed = new Rectangle();
                if (this.ClientSize.Width > imgRatio * this.ClientSize.Height)
                {
                    rectangleProposed.Width = (int)(imgRatio * this.ClientSize.Height);
                    rectangleProposed.Height = this.ClientSize.Height;
                    rectangleProposed.X = (this.ClientSize.Width - rectangleProposed.Width) / 2;
                    rectangleProposed.Y = 0;
                }
                else
                {
                    rectangleProposed.Width = this.ClientSize.Width;
                    rectangleProposed.Height = (int)((float)this.ClientSize.Width / imgRatio);
                    rectangleProposed.X = 0;
                    rectangleProposed.Y = (this.ClientSize.Height - rectangleProposed.Height) / 2;
                }

                return rectangleProposed;
            }
            else
            {
                // A zero or negative image size falls back to the whole client area.
                Rectangle rectangleProposed = new Rectangle();
                rectangleProposed.Width = this.ClientSize.Width;
                rectangleProposed.Height = this.ClientSize.Height;
                rectangleProposed.X = 0;
                rectangleProposed.Y = 0;
                return rectangleProposed;
            }
        }


    }
}
