/*
 * Copies the images of a recorded sequence file that fall within a time window into a new
 * recording file on a background thread, then writes a filtered incident list into it.
 * StartConversion stores the file names, camera and window in fields and starts a thread running
 * ThreadProc, which reads those fields, walks the source image by image, and reports through
 * ConversionState, ConversionProgress and the two events. Dispose sets a stop flag, which the copy
 * loop checks before each image, and then waits briefly for the thread.
 */
using System;
using System.Threading;

using Ralvero.Core.Types;
using Ralvero.Core.Syst;
using Ralvero.Core.Controls.Bitmaps;
using Mask = Ralvero.Core.Types.Mask;

namespace Ralvero.Core.FwkC
{
    public class CFileRecConversionASync
    {
        public delegate void OnConversionProgressEventHandler(int progress);
        public delegate void OnConversionStateEventHandler(bool conversionOk, string seqSourceFileName, string aviDestFileName);
        /// <summary>
        /// Both events are raised from the conversion thread, so handlers run there and not on the
        /// thread that called StartConversion.
        /// </summary>
        public event OnConversionStateEventHandler OnConversionState;
        public event OnConversionProgressEventHandler OnConversionProgress;

        public enum CONVERSION_STATE
        {
            CONV_UNKNOWN = 0x00,
		    CONV_ERROR = 0x01,
		    CONV_PROGRESS = 0x02,
            CONV_OK = 0x03,
        };

        private  Thread _thread;
        /// <summary>
        /// Set only by Dispose. It ends the copy loop early and suppresses the success event,
        /// though the destination is still flushed and disposed.
        /// </summary>
        private  bool _threadEnd;

        private string _seqSourceFileName;
        private string _seqDestFileName;
        private DateTime _from;
        private DateTime _to;

        private int _cameraId;
        private string _cameraName;

        private CONVERSION_STATE _conversionState;
        private int _conversionProgress;
        public CONVERSION_STATE ConversionState { get { return _conversionState; } }
        public int ConversionProgress { get { return _conversionProgress; } }

        public CFileRecConversionASync ()
        {
        }

        /// <summary>
        /// Sets the state to CONV_PROGRESS before the thread starts, so a caller polling
        /// ConversionState sees progress at once. It returns true as soon as the thread is started,
        /// not when conversion ends. If creating or starting the thread throws, it returns false
        /// with CONV_ERROR.
        /// </summary>
        public bool StartConversion(string seqSourceFileName, string seqDestFileName, int cameraId, string cameraName, DateTime from, DateTime to)
        {
            try
            {
                _conversionState = CONVERSION_STATE.CONV_PROGRESS;
                _seqSourceFileName = seqSourceFileName;
                _seqDestFileName = seqDestFileName;
                _from = from;
                _to = to;
                _cameraId = cameraId;
                _cameraName = cameraName;
                _thread = new Thread(ThreadProc);
                _thread.Start();
                return true;
            }
            catch
            {
                _conversionState = CONVERSION_STATE.CONV_ERROR;
                return false;
            }
        }

        public void ThreadProc()
        {
            CFileRec seqSourceFile = null;
            CFileRec seqDestFile = null;
            try
            {
                // If either file fails to open, any file already opened is disposed and the state
                // event is raised with false, passing the exception message in its third argument.
                seqSourceFile = new CFileRec(_seqSourceFileName);
                seqDestFile = new CFileRec(_seqDestFileName, _cameraId, _cameraName, _from);
            }
            catch (Exception e)
            {
                if (seqSourceFile != null)
                {
                    seqSourceFile.Dispose();
                }
                if (seqDestFile != null)
                {
                    seqDestFile.Dispose();
                }
                _conversionState = CONVERSION_STATE.CONV_ERROR;
                if (OnConversionState != null)
                {
                    OnConversionState(false, _seqSourceFileName, e.Message);
                }
                return;
            }
            try
            {
                // Débuter à l'image la plus courant dans le temps
				seqSourceFile.GotoImageByTime(_from);

                // Position, frame counter and timestamp are read after the seek and refreshed
                // after each GotoImage, so every pass copies the image the source currently points
                // to.
                int imagePositionCourantFromSeqSourceFile = seqSourceFile.GetCurrentImagePosition();
			    int compteurTrameCourantFromSeqSourceFile = seqSourceFile.GetCurrentCompteurTrame();
                DateTime timeCourantFromSeqSourceFile = seqSourceFile.GetCurrentDateTime();
                // Stops on the stop flag, on reaching _to (the image at _to is not copied), or
                // past the last image of the source.
                while ((!_threadEnd) && (timeCourantFromSeqSourceFile < _to) && (imagePositionCourantFromSeqSourceFile < seqSourceFile.fileLengthIm))
				{
                    // Progress is reported only once the current time is strictly after _from and
                    // the window is non-empty, which keeps the division on the next line from
                    // using a zero or negative span.
                    if ((timeCourantFromSeqSourceFile > _from) && (_from < _to))
                    {
                        int progress = 0;
                        // For example, with a window from 10:00:00 to 10:10:00 (600 s) and a
                        // current image at 10:03:00, this gives 180 / 600 = 0.3 and a progress of
                        // 30. Values outside 0..1 are clamped to 0 or 100.
                        float progress_totalseconds = ((float)((timeCourantFromSeqSourceFile - _from).TotalSeconds) / (float)((_to - _from).TotalSeconds));
                        if (progress_totalseconds < 0)
                        {
                            progress = 0;
                        }
                        else if ((progress_totalseconds >= 0) && (progress_totalseconds <= 1))
                        {
                            progress = (int)(progress_totalseconds * 100);
                        }
                        else
                        {
                            progress = 100;
                        }
                        _conversionProgress = progress;
                        if (OnConversionProgress != null)
                        {
                            OnConversionProgress(progress);
                        }
                    }
					#region Copie simple des images
					// Ecriture de la première à la dernière image
					seqDestFile.OpenImageOffset(compteurTrameCourantFromSeqSourceFile, timeCourantFromSeqSourceFile);
					// Tries each object type from OBJET_IMG_NORMALE while its integer value stays
					// below 32. Types with no object in the current image return IntPtr.Zero and
					// are skipped.
					for (CImage.CT_TYPE_OBJETS i = CImage.CT_TYPE_OBJETS.OBJET_IMG_NORMALE; (int)i < 32; i++)
					{
                        #region Contournement de la copie de OBJET_IMG_VECTOR
						// On ne tient compte de ce type d'objet
						if (i == CImage.CT_TYPE_OBJETS.OBJET_IMG_VECTOR)
						{
							continue;
						}
                        #endregion
						IntPtr ptrObjet = seqSourceFile.GetObject (i);
						if (ptrObjet != IntPtr.Zero)
						{
							// Each object is freed with CT_FreeObjet right after it is written, so
							// each object is released within the same pass that copies it.
							seqDestFile.WriteImage(ptrObjet);
							// Libération de memoire
							CImage.CT_FreeObjet (out ptrObjet);
						}
					}

					seqDestFile.CloseImageOffset();

					// Image suivante : incrementation de la position
					imagePositionCourantFromSeqSourceFile++;
					// Aller a l'image suivante
					seqSourceFile.GotoImage(imagePositionCourantFromSeqSourceFile);
					// Image suivante
                    timeCourantFromSeqSourceFile = seqSourceFile.GetCurrentDateTime();
					// Compteur de trame pour l'image suivante
					compteurTrameCourantFromSeqSourceFile = seqSourceFile.GetCurrentCompteurTrame();
					#endregion
                    #region Simuler un petit lag pour permettre au GUI de respirer
                    // Sleeps 1 ms every tenth image position, yielding the CPU so other threads
                    // such as the GUI can run during long copies.
                    if (imagePositionCourantFromSeqSourceFile % 10 == 0)
                    {
                        Thread.Sleep(1);
                    }
                    #endregion
                }
                // Any incidents held in the destination are cleared first. The entry built below
                // is then added, so it is always the first item in the list.
                seqSourceFile.Dispose();
                // Remove from incidentList "from"
                seqDestFile.incidentList.Clear();
                // Card to define From box
                Ralvero.Core.Types.IncidentFileRec incidentFrom = new Ralvero.Core.Types.IncidentFileRec(_cameraId, 100, Ralvero.Core.Types.Aid.IncType.USER24H(), _from, _from, _to, Ralvero.Core.Types.Aid.IncFilter.Approved(""), -1, -1, Mask.Direction.NA(), null, -1, -1);
                seqDestFile.incidentList.Add(incidentFrom);
                foreach (Ralvero.Core.Types.IncidentFileRec incident in seqSourceFile.incidentList)
                {
                    // Keeps the incidents that overlap the window. For example, an incident from
                    // 09:55 to 10:02 overlaps a window from 10:00 to 10:10 and is kept.
                    if ((incident.startEvt <= _to) && (incident.stopInc >= _from))
                    {
                        seqDestFile.incidentList.Add(incident);
                    }
                }
                seqDestFile.Flush();
                seqDestFile.Dispose();
                _conversionState = CONVERSION_STATE.CONV_OK;
                if ((_threadEnd == false) && (OnConversionState != null))
                {
                    OnConversionState(true, _seqSourceFileName, _seqDestFileName);
                }
            }
            catch (Exception e)
            {
                if(seqSourceFile != null)
                {
                    seqSourceFile.Dispose();
                }
                if (seqDestFile != null)
                {
                    seqDestFile.Dispose();
                }
                // On any failure during copying, both files are disposed. The state event is
                // raised before the state is set to CONV_ERROR, so a handler that reads
                // ConversionState at that point still sees the earlier value.
                if (OnConversionState != null)
                {
                    OnConversionState(false, _seqSourceFileName, e.Message);
                }
                _conversionState = CONVERSION_STATE.CONV_ERROR;
            }
        }

        /// <summary>
        /// Can be called more than once. After the first call the thread field is null, so later
        /// calls only set the flag again.
        /// </summary>
        public void Dispose()
        {
            _threadEnd = true;
            if (!(_thread == null))
            {
                _threadEnd = true;
                try
                {
                    // Waits up to 200 ms for the loop to notice the flag. If the thread is still
                    // running after that, it is aborted, and any exception from Join or Abort is
                    // ignored.
                    _thread.Join(200);
                    if (_thread.IsAlive)
                    {
                        _thread.Abort();
                    }
                }
                catch
                {
                }
                _thread = null;
            }
        }
    }
}
