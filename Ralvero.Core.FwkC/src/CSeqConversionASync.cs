/*
 * Runs one SEQ-to-AVI conversion on a background thread and reports the outcome through an event.
 * StartConversion stores the file names, timeout and settings in fields and starts ThreadProc,
 * which reads those fields. ThreadProc builds a CSeqRecorderDS, polls its state and refreshes its
 * overlay every 100 ms until the state leaves CONV_PROGRESS or the timeout passes. It then
 * disposes the recorder and raises OnConversionState.
 */
using System;
using System.Threading;

using Ralvero.Core.Types;
using Ralvero.Core.Types.Gui;
using static Ralvero.Core.Types.Gui.ImgNames;
using Ralvero.Core.Types.Settings;

using Ralvero.Core.Syst;
using Ralvero.Core.FwkC;


namespace Ralvero.Core.FwkC
{
    public class CSeqConversionASync
    {
        /// <summary>
        /// conversionOk is true only when the last polled state is CONV_OK; errorCode is the native
        /// error text from that poll.
        /// </summary>
        public delegate void OnConversionStateEventHandler(bool conversionOk, string seqSourceFileName, string aviDestFileName, string errorCode);
        public event OnConversionStateEventHandler OnConversionState;

        private Thread _thread;
		/// <summary>
		/// This is only the initial value; StartConversion replaces it with the caller's timeout.
		/// </summary>
		private const int TimeOutPeriodMSec = 60000;
        private string _seqSourceFileName;
        private string _aviDestFileName;

        private int _timeOutMs = TimeOutPeriodMSec;

        private AviConversionSettings _aviConversionSettings;

        public CSeqConversionASync() { }

        /// <summary>
        /// Returns false only if creating or starting the thread throws; conversion errors arrive
        /// later through OnConversionState.
        /// </summary>
        public bool StartConversion(string seqSourceFileName, string aviDestFileName, int conversionTimeOutMs, AviConversionSettings aviConversionSettings)
        {
            try
            {
                _seqSourceFileName = seqSourceFileName;
                _aviDestFileName = aviDestFileName;
                _timeOutMs = conversionTimeOutMs;
                _aviConversionSettings = aviConversionSettings;
                // A null settings object becomes a default one, so ThreadProc can read its members
                // without null checks.
                if (_aviConversionSettings == null) _aviConversionSettings = new AviConversionSettings();

                _thread = new Thread(ThreadProc);
                _thread.Start();
                return true;
            }
            catch
            {
                return false;
            }
        }

        //-------------------------------------------------
        // thread procedure
        //-------------------------------------------------
        public void ThreadProc()
        {
            try
            {
                DateTime incStartDate = DateTime.MinValue;
                string osdText = _aviConversionSettings.OsdText;
                // MinValue and MaxValue are the sentinels that CSeqRecorderDS maps to "no start
                // bound" and "no stop bound".
                DateTime startConvDateTime = DateTime.MinValue;
                DateTime stopConvDateTime = DateTime.MaxValue;
                if (incStartDate != DateTime.MinValue)
                {
                    if (_aviConversionSettings.ConversionDurationBeforeIncSec >= 0) startConvDateTime = incStartDate.AddSeconds(-_aviConversionSettings.ConversionDurationBeforeIncSec);
                    if (_aviConversionSettings.ConversionDurationAfterIncSec >= 0) stopConvDateTime = incStartDate.AddSeconds(_aviConversionSettings.ConversionDurationAfterIncSec);
                }

                CSeqRecorderDS _seqRecorderDs = new CSeqRecorderDS(_seqSourceFileName, _aviDestFileName, startConvDateTime, stopConvDateTime,
                    _aviConversionSettings.ConvSamplingFps, _aviConversionSettings.ConvSamplingSize, _aviConversionSettings.ConvCodec, _aviConversionSettings.ConvCompressionRate,
                    _aviConversionSettings.OsdDate,
                    _aviConversionSettings.OsdTime,
                    _aviConversionSettings.OsdDateTimeHorzAlign,
                    _aviConversionSettings.OsdDateTimeVertAlign,
                    osdText,
                    _aviConversionSettings.OsdTextHorzAlign,
                    _aviConversionSettings.OsdTextVertAlign,
                    _aviConversionSettings.OsdIncArrow,
                    _aviConversionSettings.OsdIncidentLocation,
                    _aviConversionSettings.OsdStyle,
                    null, true);

                string strErrorCode = "";
                CSeqRecorderDS.CONVERSION_STATE convState = _seqRecorderDs.GetState(out strErrorCode);
                int ct = 0;
                // Timeout trace with 60000 ms: the condition ct*100 <= 60000 holds for ct 0 to
                // 600, so there are at most 601 polls, about 60 s. After a timeout the state is
                // still CONV_PROGRESS, so the conversion is reported as not OK.
                while (convState == CSeqRecorderDS.CONVERSION_STATE.CONV_PROGRESS && (ct * 100) <= _timeOutMs)
                {
                    convState = _seqRecorderDs.GetState(out strErrorCode);
                    _seqRecorderDs.UpdateOverlay();
                    System.Threading.Thread.Sleep(100);
                    ct++;
                }
                // The recorder is disposed before the event is raised, which stops the native
                // conversion even after a timeout.
                _seqRecorderDs.Dispose();

                // Handlers run on the worker thread, not on the caller's thread.
                if (OnConversionState != null)
                    OnConversionState(convState == CSeqRecorderDS.CONVERSION_STATE.CONV_OK, _seqSourceFileName, _aviDestFileName, strErrorCode);

            }
            catch (Exception e)
            {
                // On an exception the message is passed as the third argument and the error code
                // is empty.
                if (OnConversionState != null)
                    OnConversionState(false, _seqSourceFileName, e.Message, "");
            }
        }

    }
}
