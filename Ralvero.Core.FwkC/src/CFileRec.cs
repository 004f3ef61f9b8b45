/*
 * Wraps a native recorded-sequence file library through P/Invoke: each instance holds one native
 * file handle, obtained by opening an existing file or creating a new one, and the instance
 * methods pass that handle to the native calls. Opening reads into fields the incident records,
 * the length in images and seconds, and a semicolon-separated classification string. Incidents
 * edited in incidentList reach the file only through Flush, while SetAcqCommentAndNote and
 * SetFilteredBy rewrite the classification at once. Writing video takes OpenImageOffset,
 * WriteImage and CloseImageOffset for each frame, then Flush and Dispose. Image reads seek with
 * GotoImage or GotoImageByTime, convert the native image to RGB and copy it into a managed Bitmap,
 * and the static helpers open or create a file, act on it, close it and turn any exception into
 * false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

using Ralvero.Core.Syst;

using Drawing = System.Drawing;
using Imaging = System.Drawing.Imaging;

using Ralvero.Core.Http;

using Ralvero.Core.Types;
using Ralvero.Core.Types.Base;
using static Ralvero.Core.Types.Aid;
using Mask = Ralvero.Core.Types.Mask;
using BoundingBox = Ralvero.Core.Types.BoundingBox;

namespace Ralvero.Core.FwkC
{
    /// <summary>
    /// Classe decrivant les fonctions d'un objet CFileRec
    /// </summary>
    public class CFileRec
    // NE PAS IMPLEMENTER IClonable
    {
        /// <summary>
        /// Module name passed to CLog.Log when SetIncident fails to write an incident back.
        /// </summary>
        private const string ModuleName = "Ralvero.Core.FwkC.CFileRec";
        // Top bit of the native incident filter word: set when the incident is filtered
        private const uint INCFILTER_MASK = 0x80000000;

        /// <summary>
        /// Every import here is cdecl with ANSI strings. The int-returning ones are read by the
        /// callers in this class as success when nonzero; GetClassifFichier and DisplayImage are
        /// tested for greater than zero. Time arguments are unmanaged buffers made by
        /// ApiTypes.DateTimeToCT_Time, or allocated here and decoded with
        /// ApiTypes.CT_TimeToDateTime.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_SetFileInfo(IntPtr hFileRec, int idCamera, int modeCompression, string cameraName);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_AddIncidentToHeader(IntPtr hFileRec, int idVoie, int typeIncid, bool debut,
          IntPtr pDateTimeEvt, IntPtr pDateTimeIncid, int ligneIncid, int colonneIncid);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_AddIncidentToHeaderEx2(IntPtr hFileRec, int idVoie, int typeIncid, bool debut,
          IntPtr pDateTimeEvt, IntPtr pDateTimeIncid, int ligneIncid, int colonneIncid, int nbLigImage, int nbColImage, IntPtr pTag);

        /// <summary>
        /// Header variant used by both AddIncident overloads: the tag goes as a string and the
        /// filter word carries its top bit.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_AddIncidentToHeaderEx3(IntPtr hFileRec, int idVoie, int typeIncid, bool debut,
          IntPtr pDateTimeEvt, IntPtr pDateTimeIncid, int ligneIncid, int colonneIncid, int nbLigImage, int nbColImage, string tag, int incFiltered);

        /// <summary>
        /// Returns a zero handle when the file can't be opened, which the reading constructor turns
        /// into an exception.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILEREC_API_Open(string fileName);

        /// <summary>
        /// startTime is an unmanaged time buffer that the caller frees once the call returns.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILEREC_API_Create(string fileName, IntPtr startTime);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_ReOpen(IntPtr hFileRec);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_Close(IntPtr hFileRec);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_Flush(IntPtr hFileRec);

        /// <summary>
        /// Returns a native object of the requested type at the current position, or zero. The size
        /// getters below free it with CImage.CT_FreeObjet after reading one value.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILEREC_API_GetObject(IntPtr hFileRec, CImage.CT_TYPE_OBJETS type);

        /// <summary>
        /// Returns the image at the current position, or zero when there is none; GetIncidentImage
        /// falls back to other reads on zero.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILEREC_API_GetImage(IntPtr hFileRec);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_DisplayImage(IntPtr hFileRecApi, IntPtr hDC, int displaySizeX, int displaySizeY, [MarshalAs(UnmanagedType.Bool)] bool visuCroix);

        /// <summary>
        /// Reports two counts; only nbIncidents bounds the loading loops in the constructors.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_FileGetNbrIncidents(IntPtr hFileRec, out int nbIncidents, out int nbIncidentsReels);

        /// <summary>
        /// Flush calls this first so the native table is sized to incidentList before each slot is
        /// rewritten by index.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_FileSetNbrIncidents(IntPtr hFileRec, int nbIncidents);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_FileGetIncidentsEx3(IntPtr hFileRec, int numberIncident,
          out int idCamera, out int idVoie, out int typeIncid, out byte enCours, out int incFilter,
          IntPtr dateTimeStartEvt, IntPtr dateTimeStartInc, IntPtr dateTimeStopInc, out int ligCroix, out int colCroix,
          out int imgHeight, out int imgWidth, StringBuilder tag);

        /// <summary>
        /// Fills the same fields as the Ex3 read plus a CT_BOUNDING_BOXES structure at
        /// pBoundingBoxes, which the caller allocates and frees.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_FileGetIncidentsEx4(IntPtr hFileRec, int numberIncident,
          out int idCamera, out int idVoie, out int typeIncid, out byte enCours, out int incFilter,
          IntPtr dateTimeStartEvt, IntPtr dateTimeStartInc, IntPtr dateTimeStopInc, out int ligCroix, out int colCroix,
          out int imgHeight, out int imgWidth, StringBuilder tag, IntPtr pBoundingBoxes);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_FileSetIncidentsEx3(IntPtr hFileRec, int numberIncident,
          int idCamera, int idVoie, int typeIncid, byte enCours, int incFilter,
          IntPtr dateTimeStartEvt, IntPtr dateTimeStartInc, IntPtr dateTimeStopInc, int ligCroix, int colCroix,
          int imgHeight, int imgWidth, string tag);

        /// <summary>
        /// Write counterpart of the Ex4 read: SetIncident marshals the bounding-box structure into
        /// pBoundingBoxes before calling it.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_FileSetIncidentsEx4(IntPtr hFileRec, int numberIncident,
          int idCamera, int idVoie, int typeIncid, byte enCours, int incFilter,
          IntPtr dateTimeStartEvt, IntPtr dateTimeStartInc, IntPtr dateTimeStopInc, int ligCroix, int colCroix,
          int imgHeight, int imgWidth, string tag, IntPtr pBoundingBoxes);

        /// <summary>
        /// GetCameraName passes a 256-character buffer here.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetCameraName(IntPtr hFileRec, StringBuilder cameraName);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetFileLengthInSeconds(IntPtr hFileRec, out int nbSeconds);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetFileLengthInImages(IntPtr hFileRec, out int nbImages);

        /// <summary>
        /// The wrapper GotoImage ignores this result and judges success by reading the position
        /// back.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GotoImage(IntPtr hFileRec, int position);

        /// <summary>
        /// Returns a managed Boolean directly, unlike the int-returning calls.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern Boolean FILEREC_API_ExtractFile(string sourceFileName, string destFileName, IntPtr pHeureDeb, IntPtr pHeureFin);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetTotalFileLengthInImages(IntPtr hFileRecApi, out int totalFileLengthInImages);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_SetTotalFileLengthInImages(IntPtr hFileRecApi, int totalFileLengthInImages);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_SetTotalFileLengthInSec(IntPtr hFileRecApi, int totalFileLengthInSec);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetFirstAndLastImageNumber(IntPtr hFileRecApi, out int firstImage, out int lastImage);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_IsInvalidImagePositionRequested(IntPtr hFileRecApi, out int invalidPosition);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_IsInvalidImageTimeRequested(IntPtr hFileRecApi, IntPtr invalidTime);

        /// <summary>
        /// GotoImageByTime clamps the requested time to startDateTime before making this call.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GotoImageByTime(IntPtr hFileRec, IntPtr pCitiTime);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetCurrentImage(IntPtr hFileRec, out int currentImage);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetCurrentCompteurTrame(IntPtr hFileRec, out int compteurTrame);

        /// <summary>
        /// Starts a frame with its frame counter and timestamp; WriteImage and CloseImageOffset
        /// must follow.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_OpenImageOffset(IntPtr hFileRec, int compteurTrame, IntPtr pCitiTime);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_WriteImage(IntPtr hFileRec, IntPtr pImage);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_CloseImageOffset(IntPtr hFileRec);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetCurrentDateTime(IntPtr hFileRec, IntPtr dateTimeStartInc);

        /// <summary>
        /// The label buffer is the 255-capacity StringBuilder built in the reading constructor.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetClassifFichier(IntPtr hFileRecApi, out int classifIncident, StringBuilder label);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_SetClassifFichier(IntPtr hFileRecApi, int classifIncident, string label);

        /// <summary>
        /// Read only by the complete property, which treats an out value of 1 as not complete.
        /// </summary>
        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_GetFileState(IntPtr hFileRecApi, out int openForWrite);

        [DllImport("FileRec.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILEREC_API_SetFileState(IntPtr hFileRecApi, int complete);


        /// <summary>
        /// Retourne les infos d'un fichier sequence. Retourn true en cas de succes, false en cas d'erreur
        /// </summary>
        /// <param name="fileName">[IN] nom du fichier</param>
        /// <param name="fileDurationSec">[OUT] duree en secondes depuis le debut jusqu'a la fin</param>
        /// <param name="frameRate">[OUT] nombre de trames par seconde (peut etre -1 si la duree est nulle)</param>
        /// <returns></returns>
        public static bool GetFileInfo(string fileName, out int fileDurationSec, out int frameRate)
        {
            // These are what callers see when opening fails and false is returned.
            fileDurationSec = 0;
            frameRate = -1;

            try
            {
                CFileRec clFileRec = new CFileRec(fileName);

                // fileLengthSec reads as the stored seconds plus one, or 0 when the file reported
                // no length or the read failed.
                fileDurationSec = clFileRec.fileLengthSec;
                try
                {
                    // Integer division: 250 images with 9 stored seconds gives fileLengthSec 10
                    // and frameRate 25. When fileLengthSec is 0 the division throws
                    // DivideByZeroException, the empty catch swallows it, and frameRate stays -1.
                    frameRate = clFileRec.fileLengthIm / clFileRec.fileLengthSec;
                }
                catch
                {
                }
                // Closes the native handle once both values are copied out.
                clFileRec.Dispose();
                return true;
            }
            catch
            {
                // Any exception becomes false, including the one the constructor throws for a zero
                // handle.
                return false;
            }
        }

        /// <summary>
        /// Enregistre un message + un code acquittement et le booleen acquitte comme metadonnees.
        /// Retourn true en cas de succes, false en cas d'erreur
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="strIncType">Incident</param>
        /// <param name="comment">Commentaire</param>
        /// <param name="note">Note</param>
        /// <returns></returns>
        public static bool AcqnowledgeSequence(string fileName, string strIncType, string comment, string note)
        {
            try
            {
                // Opening loads the current type, comment and note, but SetAcqCommentAndNote
                // replaces all three, so only the filter state is carried over from the file.
                CFileRec clFileRec = new CFileRec(fileName);

                // Writes the classification string straight to the native setter; this helper
                // calls no Flush before closing.
                clFileRec.SetAcqCommentAndNote(strIncType, comment, note);

                clFileRec.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes a synthetic sequence of 50 frames that cycle through three test patterns at 200
        /// ms spacing from startTime, 10 seconds of video in all. It also keeps one incident in
        /// incidentList for Flush and writes a start and an end header record. Returns false on any
        /// exception.
        /// </summary>
        public static bool CreateSequenceFileBySimulation(string fileName, System.DateTime startTime, int cameraId, int laneId, IncType incType)
        {
            try
            {
                // The three compressed patterns are built once and reused by index i % 3, so each
                // frame write needs no new image.
                IntPtr[] test_pattern = new IntPtr[3];
                for (int i = 0; i < 3; i++)
                {
                    IntPtr pRawImageTP = IntPtr.Zero;
                    // The three calls differ only in their last three arguments; the first two
                    // give the image size used throughout, 286 by 384.
                    if (i == 0) pRawImageTP = CImage.CT_CreateTestPatternImage(286, 384, 2, 255, 0, 0);
                    else if (i == 1) pRawImageTP = CImage.CT_CreateTestPatternImage(286, 384, 2, 0, 255, 0);
                    else pRawImageTP = CImage.CT_CreateTestPatternImage(286, 384, 2, 0, 0, 255);

                    // The compressed object is a separate native object: the patterns are written
                    // long after the raw image is freed on the next line.
                    test_pattern[i] = CImage.CT_CompressionImageWave(pRawImageTP, 10);
                    CImage.CT_FreeObjet(out pRawImageTP);
                }

                // cameraName is empty, and the file start is stamped with startTime, so it equals
                // the time of frame 0 below.
                CFileRec clFileRec = new CFileRec(fileName, cameraId, "", startTime); // ne pas mettre DateTime.Now mais startTime

                // Event start, incident start and incident stop are the same instant, which gives
                // a zero-length incident.
                System.DateTime startEvt = startTime;
                System.DateTime startInc = startTime;
                System.DateTime stopInc = startTime;

                // Added only to the in-memory list; it reaches the file as slot 0 when Flush
                // rewrites the incident table through SetIncident.
                clFileRec.incidentList.Add(new IncidentFileRec(cameraId, laneId, incType, startEvt, startInc, stopInc, IncFilter.Approved(""), -1/*arrowLig*/, -1/*arrowCol*/, Mask.Direction.NA(), null, -1, -1));

                //faire une boucle pour envoyer les images test	
                for (int i = 0; i < 50; i++)
                {
                    // Frame i gets counter i and time startTime + i*200 ms, so frame 49 sits at
                    // 9.8 s. Each frame is opened, written and closed in that order.
                    clFileRec.OpenImageOffset(i, startTime.AddMilliseconds(i * 200));
                    clFileRec.WriteImage(test_pattern[i % 3]);
                    clFileRec.CloseImageOffset();
                }

                // Header records go straight to the native header call, a start record (debut
                // true) and then an end record, both NotFiltered. They bypass incidentList.
                clFileRec.AddIncident(cameraId, laneId, true, incType, IncFilter.NotFiltered(), startTime, startTime, startTime, -1/*arrowLig*/, -1/*arrowCol*/, -1, -1);
                clFileRec.AddIncident(cameraId, laneId, false, incType, IncFilter.NotFiltered(), startTime, startTime, startTime, -1/*arrowLig*/, -1/*arrowCol*/, -1, -1);

                // Freed only after the last frame, because every write reuses these handles.
                for (int i = 0; i < 3; i++)
                {
                    CImage.CT_FreeObjet(out test_pattern[i]);
                }

                // Flush has to run before Dispose: it writes incidentList and flushes, while
                // Dispose only closes the handle.
                clFileRec.Flush();
                clFileRec.Dispose();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the same kind of synthetic sequence, sized from the incident. It starts
        /// timeBeforeIncSec before StartEvt and writes 5 frames per second. With 10 s before and 20
        /// s after, frameCount is 150, running from StartEvt − 10 s to StartEvt + 19.8 s.
        /// </summary>
        public static bool CreateSequenceFileBySimulation(string fileName, int timeBeforeIncSec, int timeAfterIncSec, IncidentsEx2 incident)
        {
            try
            {
                int frameCount = (timeBeforeIncSec + timeAfterIncSec) * 5;

                // A negative AddSeconds moves the video start back from the event start.
                DateTime startVideoTime = incident.StartEvt.AddSeconds(-timeBeforeIncSec);
                IntPtr[] test_pattern = new IntPtr[3];
                for (int i = 0; i < 3; i++)
                {
                    IntPtr pRawImageTP = IntPtr.Zero;
                    if (i == 0) pRawImageTP = CImage.CT_CreateTestPatternImage(286, 384, 2, 255, 0, 0);
                    else if (i == 1) pRawImageTP = CImage.CT_CreateTestPatternImage(286, 384, 2, 0, 255, 0);
                    else pRawImageTP = CImage.CT_CreateTestPatternImage(286, 384, 2, 0, 0, 255);

                    test_pattern[i] = CImage.CT_CompressionImageWave(pRawImageTP, 10);
                    CImage.CT_FreeObjet(out pRawImageTP);
                }

                // Camera id -1 goes into the file info; the incident's own camera id is used for
                // the incident records.
                CFileRec clFileRec = new CFileRec(fileName, -1, "", startVideoTime);

                // The arrow coordinates are cast to int and the image size comes from the
                // incident. The list entry carries the Approved state, while the header records
                // below carry NotFiltered.
                clFileRec.incidentList.Add(new IncidentFileRec(incident.CameraId, incident.LaneId, incident.IncType, incident.StartEvt, incident.StartInc, incident.StopInc, IncFilter.Approved(""), (int)incident.ArrowXpc, (int)incident.ArrowYpc, Mask.Direction.NA(), null, incident.ImgWidth, incident.ImgHeight));

                //faire une boucle pour envoyer les images test	
                for (int i = 0; i < frameCount; i++)
                {
                    clFileRec.OpenImageOffset(i, startVideoTime.AddMilliseconds(i * 200));
                    clFileRec.WriteImage(test_pattern[i % 3]);
                    clFileRec.CloseImageOffset();
                }

                // Header times come from the incident rather than from the video start, unlike the
                // first overload.
                clFileRec.AddIncident(incident.CameraId, incident.LaneId, true, incident.IncType, IncFilter.NotFiltered(), incident.StartEvt, incident.StartInc, incident.StopInc, -1/*arrowLig*/, -1/*arrowCol*/, -1, -1);
                clFileRec.AddIncident(incident.CameraId, incident.LaneId, false, incident.IncType, IncFilter.NotFiltered(), incident.StartEvt, incident.StartInc, incident.StopInc, -1/*arrowLig*/, -1/*arrowCol*/, -1, -1);

                for (int i = 0; i < 3; i++)
                {
                    CImage.CT_FreeObjet(out test_pattern[i]);
                }

                clFileRec.Flush();
                clFileRec.Dispose();
            }
            catch
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------------
        //------------------------ METHODES PUBLIQUES -------------------------
        //---------------------------------------------------------------------
        public IntPtr GetFileRecHandle()
        {
            // Exposes the raw handle. This instance still owns it, and Dispose closes it.
            return _hFileRec;
        }

        //---------------------------------------------------------------------
        //------------------------ DECLARATIONS DE PROPRIETES -----------------
        //---------------------------------------------------------------------
        public String FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Native file handle shared by every native call in this class; both constructors throw
        /// when it is zero.
        /// </summary>
        private IntPtr _hFileRec;
        private string _fileName;


        /// <summary>
        /// A stored value of 9 reads as 10. A stored 0 reads as 0, and so does a stored -1 (failed
        /// read, or forced by the reading constructor).
        /// </summary>
        public int fileLengthSec
        {
            get { if (_fileLengthSec == 0) return (0); else return (_fileLengthSec + 1); }
        }
        private int _fileLengthSec;
        /// <summary>
        /// Set to -1 when the native length read fails, both here and in ReLoad.
        /// </summary>
        public int fileLengthIm;

        /// <summary>
        /// Set only by the reading constructor, to the time of image 0; GotoImageByTime uses it as
        /// the earliest seek time.
        /// </summary>
        public DateTime startDateTime;

        public float Fps
        {
            get { return _fps; }
        }
        /// <summary>
        /// Left at 0 unless the stored seconds are positive when the file is opened.
        /// </summary>
        private float _fps;

        public string strAcqIncType
        {
            get { return (_strAcqIncType); }
        }
        /// <summary>
        /// First field of the classification string, or null when the file has none.
        /// </summary>
        private string _strAcqIncType;

        public string comment
        {
            get { return (_comment); }
        }
        /// <summary>
        /// Second field of the classification string; it is public, so it can be set without going
        /// through SetAcqCommentAndNote.
        /// </summary>
        public string _comment;

        public string note
        {
            get { return (_note); }
        }
        /// <summary>
        /// Third field of the classification string.
        /// </summary>
        public string _note;
        public IncFilter filteredState
        { get { return _filteredState; } }

        /// <summary>
        /// Set only by the create constructor; GetCameraName reads the name from the file instead.
        /// </summary>
        public string cameraName = "";

        /// <summary>
        /// INCFILTER_COUNT serves as the no-state marker until the reading constructor settles a
        /// real state.
        /// </summary>
        public IncFilter _filteredState = new IncFilter(IncFilter.INCFILTER.INCFILTER_COUNT);

        /// <summary>
        /// In-memory copy of the incident table: loaded by the constructors, edited by callers, and
        /// written back only by Flush.
        /// </summary>
        public List<Ralvero.Core.Types.IncidentFileRec> incidentList;
        //---------------------------------------------------------------------
        //------------------------ PROGRAMMES EVENEMENTS ----------------------
        //---------------------------------------------------------------------
        /// <summary>
        /// Ouvre un fichier sequence existant et charge ses incidents et metadonnees
        /// </summary>
        /// <param name="fileName"></param>
        public CFileRec(String fileName)
        {
            _fileName = fileName;
            // A zero handle means the open failed, and nothing else is read.
            _hFileRec = FILEREC_API_Open(fileName);
            if (_hFileRec == IntPtr.Zero)
            {
                throw (new Exception("Unable to open file : " + fileName));
            }

            // Seeking to image 0 has to come before the time read below; otherwise startDateTime
            // would be the time of whatever image is current.
            FILEREC_API_GotoImage(_hFileRec, 0);

            // GetCurrentDateTime = date de la premiere image
            startDateTime = GetCurrentDateTime();

            int nbIncidents, nbIncidentsReels;

            if (FILEREC_API_FileGetNbrIncidents(_hFileRec, out nbIncidents, out nbIncidentsReels) == 0)
            {
                throw (new Exception("error FILEREC_API_FileGetNbrIncidents() == 0"));
            }

            incidentList = new List<IncidentFileRec>();
            // Unreadable incidents, whether GetIncident returns null or throws, are skipped, so
            // incidentList can be shorter than nbIncidents. Because Flush rewrites the table from
            // incidentList, a skipped record is not written back on the next Flush.
            for (int i = 0; i < nbIncidents; i++)
            {
                try
                {
                    IncidentFileRec incident = GetIncident(i);
                    if (incident != null)
                        incidentList.Add(incident);
                }
                catch
                {
                }
            }

            // The out value is overwritten with -1 when the native call reports failure.
            if (FILEREC_API_GetFileLengthInImages(_hFileRec, out fileLengthIm) == 0)
            {
                fileLengthIm = -1;
            }

            if (FILEREC_API_GetFileLengthInSeconds(_hFileRec, out _fileLengthSec) == 0)
            {
                _fileLengthSec = -1;
            }

            // The property adds one, so it reads 0 only when the stored value is 0 or -1. Both
            // cases are stored as -1, which leaves Fps at 0 below.
            if (fileLengthSec == 0)
                _fileLengthSec = -1;

            if (_fileLengthSec > 0)
            {
                // Divides by the stored seconds, not by the property: 250 images over a stored 9
                // gives about 27.8, while GetFileInfo reports 25 for the same file.
                _fps = (float)fileLengthIm / (float)_fileLengthSec;
            }

            // read metadata
            StringBuilder classifText = new StringBuilder(255);
            int classifIncident = 0;

            // The string holds up to four ';'-separated fields, in the order SetAcqCommentAndNote
            // writes them: incident type text, comment, note and filter state.
            if (FILEREC_API_GetClassifFichier(_hFileRec, out classifIncident, classifText) > 0)
            {
                string[] strClassif = null;
                try
                { strClassif = classifText.ToString().Split(';'); }
                catch
                {
                    _strAcqIncType = null;
                    _comment = null;
                    _note = null;
                    // rien
                }

                // strAcqIncType
                _strAcqIncType = null;
                try
                {
                    // Missing trailing fields stay null: "X;seen" sets the type and the comment
                    // and leaves the note null.
                    if (strClassif.Length >= 1)
                        _strAcqIncType = strClassif[0];
                }
                catch
                {
                }

                _comment = null;
                try
                {
                    if (strClassif.Length >= 2)
                        _comment = strClassif[1];
                }
                catch
                {
                }

                _note = null;
                try
                {
                    if (strClassif.Length >= 3)
                        _note = strClassif[2];
                }
                catch
                {
                }

                // INCFILTER_COUNT is used here as the "no file-level state" marker; the block below
                // replaces it with a state taken from the incidents.
                _filteredState = new IncFilter(IncFilter.INCFILTER.INCFILTER_COUNT);
                try
                {
                    // An empty fourth field, as in "X;seen;ok;", is treated as missing, and the
                    // marker state stays.
                    if ((strClassif.Length >= 4) && strClassif[3] != "")
                        _filteredState = IncFilter.IncFilterFromString(strClassif[3]);
                }
                catch
                {
                }
            }
            else
            {
                // Without a readable classification the state is null rather than the marker; both
                // lead to the incident-based choice below.
                _strAcqIncType = null;
                _comment = null;
                _note = null;
                _filteredState = null;
            }

            // When the file carries no filter state, the last incident's state is taken, but an
            // Approved incident wins: once Approved is set, later incidents do not replace it.
            if (_filteredState == null || _filteredState._incFilter == IncFilter.INCFILTER.INCFILTER_COUNT)
            {
                // Once a state other than the marker is held, only an Approved incident replaces
                // it. Incidents NotFiltered, Approved, NotFiltered give the Approved state. With
                // none Approved, the result is the first incident not carrying the marker. With no
                // incidents, the state stays null or the marker.
                if (incidentList != null)
                    foreach (IncidentFileRec fi in incidentList)
                    {
                        if (_filteredState == null || _filteredState._incFilter == IncFilter.INCFILTER.INCFILTER_COUNT || fi.incFilter._incFilter == IncFilter.INCFILTER.Approved)
                            _filteredState = fi.incFilter;
                    }
            }
        }

        /// <summary>
        /// Cree un nouveau fichier sequence
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="cameraId"></param>
        /// <param name="cameraName"></param>
        /// <param name="dtStartDateTime"></param>
        public CFileRec(String fileName, int cameraId, String cameraName, System.DateTime dtStartDateTime)
        {
            _fileName = fileName;
            // The start-time buffer is needed only by the Create call and is freed right after it.
            IntPtr pHDeb = ApiTypes.DateTimeToCT_Time(dtStartDateTime);
            _hFileRec = FILEREC_API_Create(fileName, pHDeb);
            Marshal.FreeHGlobal(pHDeb);

            this.cameraName = cameraName;

            // The camera id and name are stored in the file header; GetCameraName later reads the
            // name back, Base64-decoding it when that succeeds.
            FILEREC_API_SetFileInfo(_hFileRec, cameraId, 1, cameraName);

            // A zero handle from Create aborts construction with an exception.
            if (_hFileRec == IntPtr.Zero)
            {
                throw (new Exception("Unable to create file : " + fileName));
            }

            int nbIncidents, nbIncidentsReels;

            // Loads the incident table of the newly created file the same way the reading
            // constructor does.
            if (FILEREC_API_FileGetNbrIncidents(_hFileRec, out nbIncidents, out nbIncidentsReels) == 0)
            {
                throw (new Exception("error FILEREC_API_FileGetNbrIncidents() == 0"));
            }

            incidentList = new List<IncidentFileRec>();
            for (int i = 0; i < nbIncidents; i++)
            {
                try
                {
                    incidentList.Add(GetIncident(i));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the whole in-memory table back: first the count, so the native table has one slot
        /// per list entry, then each entry by index through SetIncident. Exceptions in that part
        /// are swallowed, so the result reflects only the native flush.
        /// </summary>
        public bool Flush()
        {
            try
            {
                FILEREC_API_FileSetNbrIncidents(_hFileRec, incidentList.Count);
                for (int i = 0; i < incidentList.Count; i++)
                    SetIncident(i, incidentList[i]);
            }
            catch
            {

            }

            if (FILEREC_API_Flush(_hFileRec) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Re-opens the native file and refreshes only fileLengthIm and the stored seconds.
        /// incidentList, the metadata, startDateTime and Fps keep their earlier values.
        /// </summary>
        public bool ReLoad()
        {
            FILEREC_API_ReOpen(_hFileRec);

            if (FILEREC_API_GetFileLengthInImages(_hFileRec, out fileLengthIm) == 0)
            {
                fileLengthIm = -1;
            }

            if (FILEREC_API_GetFileLengthInSeconds(_hFileRec, out _fileLengthSec) == 0)
            {
                _fileLengthSec = -1;
            }

            return true;
        }

        /// <summary>
        /// Closes the native handle and returns true; every helper in this class calls it last,
        /// after Flush when writing.
        /// </summary>
        public bool Dispose()
        {
            FILEREC_API_Close(_hFileRec);
            return true;
        }

        /// <summary>
        /// state starts at 0, so the result is true unless the native call reports 1. The native
        /// return value is ignored, and an exception also leaves 0, which gives true.
        /// </summary>
        public bool complete
        {
            get
            {
                int state = 0;
                try
                {
                    FILEREC_API_GetFileState(_hFileRec, out state);
                }
                catch
                {
                }
                return (state != 1);
            }
        }

        //---------------------------------------------------------------------
        //------------------------ DEFINITIONS DES FONCTIONS DE L'OBJET -------
        //---------------------------------------------------------------------
        /// <summary>
        /// Retourn le nom de la camera original utilisé lors de la creation du fichier
        /// </summary>
        /// <returns></returns>
        public String GetCameraName()
        {
            // A zero native result gives an empty string. Otherwise the name is decoded from
            // Base64 through CTBase64_To_UTF8, and returned as stored when decoding throws.
            try
            {
                StringBuilder strCameraName = new StringBuilder(256);

                if (FILEREC_API_GetCameraName(_hFileRec, strCameraName) == 0)
                    return ("");

                try
                {
                    return (Compression.CTBase64_To_UTF8(strCameraName.ToString()));
                }
                catch
                {
                    return (strCameraName.ToString());
                }
            }
            catch
            {
                return ("");
            }
        }

        /// <summary>
        /// retourn position X & Y in 100% of blob location in image.
        /// </summary>
        /// <returns></returns>
        public Drawing.Bitmap GetIncidentImage()
        {
            // Convenience overload that drops the percentage position.
            int ligPc;
            int colPc;
            return GetIncidentImage(out ligPc, out colPc);
        }
        /// <summary>
        /// Seeks to the event start of the first incident, loads the image there and returns it as
        /// a managed Bitmap. ligPc and colPc receive the first incident's arrow position as
        /// percentages of its recorded image size.
        /// </summary>
        public Drawing.Bitmap GetIncidentImage(out int ligPc, out int colPc)
        {
            ligPc = -1;
            colPc = -1;

            try
            {
                // With an empty list the positions stay -1 and no seek happens, so the image at
                // the current position is used.
                if (incidentList.Count > 0)
                {
                    // ligPc retourne en %
                    if (incidentList[0].imgHeight > 0)
                        ligPc = (100 * incidentList[0].incArrowY) / incidentList[0].imgHeight;
                    // Integer percent: Y 143 in a height of 286 gives 50. A zero height skips the
                    // division, and any result of 0 or less becomes -1, so an arrow on the first
                    // row also reads as unknown.
                    if (ligPc <= 0)
                        ligPc = -1;

                    // colPc retourne en %
                    if (incidentList[0].imgWidth > 0)
                        colPc = (100 * incidentList[0].incArrowX) / incidentList[0].imgWidth;
                    // X 96 in a width of 384 gives 25; the same zero and negative rules apply as
                    // for rows.
                    if (colPc <= 0)
                        colPc = -1;
                }
            }
            catch
            {
                throw (new Exception("FileRec.GetIncidentImage : incArrowLig"));
            }

            try
            {
                // GotoImageByTime moves a time earlier than startDateTime up to startDateTime.
                if (incidentList.Count > 0)
                    GotoImageByTime(incidentList[0].startEvt);
            }
            catch
            {
                throw (new Exception("FileRec.GetIncidentImage : GotoImageByTime"));
            }

            IntPtr pImg;

            // recupere l'image compressee
            try
            {
                pImg = FILEREC_API_GetImage(_hFileRec);
            }
            catch
            {
                throw (new Exception("FileRec.GetIncidentImage : FILEREC_API_GetImage 1"));
            }
            try
            {
                // When no image is available at the incident time, this rewinds to image 0 and
                // tries the normal image object, then the plain image. It returns null if both are
                // zero.
                if (pImg == IntPtr.Zero)
                {
                    GotoImage(0);
                    pImg = FILEREC_API_GetObject(_hFileRec, CImage.CT_TYPE_OBJETS.OBJET_IMG_NORMALE);

                    if (pImg == IntPtr.Zero)
                    {
                        pImg = FILEREC_API_GetImage(_hFileRec);
                        if (pImg == IntPtr.Zero)
                            return (null);
                    }
                }
            }
            catch
            {
                throw (new Exception("FileRec.GetIncidentImage : FILEREC_API_GetImage 2"));
            }

            IntPtr hRgb;

            // decompresse l'image
            try
            {
                // The source handle is freed as soon as the RGB object exists; from here on only
                // hRgb must be released.
                hRgb = CImage.CT_ConvertImageToRGB(pImg);
                CImage.CT_FreeObjet(out pImg);

                if (hRgb == IntPtr.Zero) return (null);
            }
            catch
            {
                throw (new Exception("FileRec.GetIncidentImage : CT_ConvertImageToRGB"));
            }

            //--- retourne image + position X & Y of blob in 100% ---
            IntPtr pBits;
            int bitMapWidth, bitMapHeight;

            // recupere l'adresse des pixels
            try
            {
                // The Bitmap below assumes 3 bytes per pixel and rows of exactly 3*width bytes, so
                // a width of 384 gives 1152 bytes per row.
                pBits = CImage.CT_GetImageBits(hRgb);
                bitMapWidth = CImage.CT_GetImageWidth(hRgb);
                bitMapHeight = CImage.CT_GetImageHeigth(hRgb);
                int size = CImage.CT_GetImageSize(hRgb);
                int reduction = CImage.CT_GetImageReduction(hRgb);
                int Bpp = CImage.CT_GetImageBytesPerPixel(hRgb);
            }
            catch
            {
                throw (new Exception("FileRec.GetIncidentImage : CT_GetImageBits"));
            }

            // cree le objet .NET
            try
            {
                // This Bitmap only wraps the native pixel buffer without copying it. The copy made
                // next owns its own pixels, which is why hRgb can be freed before bmp is returned.
                Drawing.Bitmap bitmap = new Drawing.Bitmap(bitMapWidth, bitMapHeight, 3 * bitMapWidth, Imaging.PixelFormat.Format24bppRgb, pBits);

                // Neccessaire afin de ne pas etre dependant du pitch qui est arrondi a un multiple de 4, sinon
                // pour une image de 286X384, on a pitch = 856 au lieu de 858 et le bitmap a un decalage latéral
                Drawing.Bitmap bmp = new Drawing.Bitmap(bitmap);

                // ne pas oublier de detruire Bitmap.C
                CImage.CT_FreeObjet(out hRgb);
                bitmap.Dispose();

                return bmp;
            }
            catch
            {
                // On failure the RGB object is still freed before null is returned.
                CImage.CT_FreeObjet(out hRgb);
                return (null);
            }
        }



        /// <summary>
        /// Affiche l'image sur un handle de dialog ou fenetre via HDC.
        /// Retourn true si aucune erreur.
        /// </summary>
        /// <param name="hDC"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public bool DrawImage(IntPtr hDC, int width, int height)
        {
            try
            {
                // Draws the current image scaled to width by height on hDC, with the cross overlay
                // enabled by the last argument.
                return (FILEREC_API_DisplayImage(_hFileRec, hDC, width, height, true) > 0);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Retoune la taille de l'image compressee de type typeImage en octets
        /// </summary>
        /// <param name="typeImage"></param>
        /// <returns></returns>
        public int GetImageSize(CImage.CT_TYPE_OBJETS typeImage)
        {
            // Each of these four getters fetches a fresh object of the requested type at the
            // current position, reads one value and frees it. They return 0 when there is no
            // object, so that case can't be told apart from a real zero.
            IntPtr hImage = FILEREC_API_GetObject(_hFileRec, typeImage);

            if (hImage == IntPtr.Zero) return (0);

            int size = CImage.CT_GetImageSize(hImage);
            CImage.CT_FreeObjet(out hImage);

            return (size);
        }
        /// <summary>
        /// Retoune la taille de l'image en heigth du type typeImage
        /// </summary>
        /// <param name="typeImage"></param>
        /// <returns></returns>
        public int GetImageSizeHeigth(CImage.CT_TYPE_OBJETS typeImage)
        {
            IntPtr hImage = FILEREC_API_GetObject(_hFileRec, typeImage);

            if (hImage == IntPtr.Zero) return (0);

            int size = CImage.CT_GetImageHeigth(hImage);
            CImage.CT_FreeObjet(out hImage);

            return (size);
        }

        /// <summary>
        /// Retoune la taille de l'image en width du type typeImage
        /// </summary>
        /// <param name="typeImage"></param>
        /// <returns></returns>
        public int GetImageSizeWidth(CImage.CT_TYPE_OBJETS typeImage)
        {
            IntPtr hImage = FILEREC_API_GetObject(_hFileRec, typeImage);

            if (hImage == IntPtr.Zero) return (0);

            int size = CImage.CT_GetImageWidth(hImage);
            CImage.CT_FreeObjet(out hImage);

            return (size);
        }

        /// <summary>
        /// Retoune la reduction de l'image de type typeImage
        /// </summary>
        /// <param name="typeImage"></param>
        /// <returns></returns>
        public int GetImageReduction(CImage.CT_TYPE_OBJETS typeImage)
        {
            IntPtr hImage = FILEREC_API_GetObject(_hFileRec, typeImage);

            if (hImage == IntPtr.Zero) return (0);

            int size = CImage.CT_GetImageReduction(hImage);
            CImage.CT_FreeObjet(out hImage);

            return (size);
        }

        /// <summary>
        /// Retoune le handle de l'objet de type typeImage
        /// </summary>
        /// <param name="typeImage"></param>
        /// <returns></returns>
        public IntPtr GetObject(CImage.CT_TYPE_OBJETS typeImage)
        {
            try
            {
                // Unlike the getters above, this returns the handle without freeing it; the caller
                // holds it and releases it with CImage.CT_FreeObjet, as those getters do.
                return FILEREC_API_GetObject(_hFileRec, typeImage);
            }
            catch
            {
                return (IntPtr.Zero);
            }
        }

        /// <summary>
        /// Retourne l'image visible a la position courante
        /// </summary>
        /// <returns></returns>
        public Drawing.Bitmap GetImage(out int reduction)
        {
            // Same conversion as GetIncidentImage, but at the current position and with no
            // fallback when no image is found; reduction is read from the RGB object.
            reduction = -1;
            IntPtr hImage = FILEREC_API_GetImage(_hFileRec);

            IntPtr hImageRGB = CImage.CT_ConvertImageToRGB(hImage);
            CImage.CT_FreeObjet(out hImage);

            IntPtr i = CImage.CT_GetImageBits(hImageRGB);
            int w = CImage.CT_GetImageWidth(hImageRGB);
            int h = CImage.CT_GetImageHeigth(hImageRGB);
            int size = CImage.CT_GetImageSize(hImageRGB);
            reduction = CImage.CT_GetImageReduction(hImageRGB);
            int Bpp = CImage.CT_GetImageBytesPerPixel(hImageRGB);

            try
            {
                // Stride 3*w has the same meaning as in GetIncidentImage, and the copy on the next
                // line again makes it possible to free the native pixels.
                Drawing.Bitmap bitmap = new Drawing.Bitmap(w, h, 3 * w, Imaging.PixelFormat.Format24bppRgb, i);

                // Neccessaire afin de ne pas etre dependant du pitch qui est arrondi a un multiple de 4, sinon
                // pour une image de 286X384, on a pitch = 856 au lieu de 858 et le bitmap a un decalage latéral
                Drawing.Bitmap bmp = new Drawing.Bitmap(bitmap);

                // ne pas oublier de detruire Bitmap.C
                CImage.CT_FreeObjet(out hImageRGB);
                bitmap.Dispose();
                return bmp;
            }
            catch
            {
                CImage.CT_FreeObjet(out hImageRGB);
                return (null);
            }
        }
        /// <summary>
        /// Retourne l'image visible a la position courante
        /// </summary>
        /// <returns></returns>
        public Drawing.Bitmap GetImage()
        {
            int i = -1;
            return GetImage(out i);
        }

        /// <summary>
        /// Va a l'image numero n du fichier.
        /// Retourn false si erreur. true sinon.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public bool GotoImage(int position)
        {
            // Success is judged by reading the position back. A position the native side doesn't
            // land on, or a failed read that returns -1, gives false; the native result itself is
            // ignored.
            FILEREC_API_GotoImage(_hFileRec, position);
            return (GetCurrentImagePosition() == position);
        }

        /// <summary>
        /// Retourne la position courante d'image.
        /// Retourne -1 en cas d'erreur.
        /// </summary>
        /// <returns></returns>
        public int GetCurrentImagePosition()
        {
            int currentImage;
            // A nonzero native result means currentImage is valid; otherwise -1 is returned.
            if (FILEREC_API_GetCurrentImage(_hFileRec, out currentImage) != 0)
                return (currentImage);
            return (-1);
        }

        /// <summary>
        /// Methode pour enregistrements directs
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="laneId"></param>
        /// <param name="debut"></param>
        /// <param name="incType"></param>
        /// <param name="incFilterState"></param>
        /// <param name="startEvt"></param>
        /// <param name="startInc"></param>
        /// <param name="stopInc"></param>
        /// <param name="incArrowLig"></param>
        /// <param name="incArrowCol"></param>
        /// <param name="imgHeight"></param>
        /// <param name="imgWidth"></param>
        /// <returns></returns>
        public bool AddIncident(int cameraId, int laneId, bool debut, IncType incType, IncFilter incFilterState, DateTime startEvt, DateTime startInc, DateTime stopInc, int incArrowLig, int incArrowCol, int imgHeight, int imgWidth)
        {
            IntPtr pHDeb = ApiTypes.DateTimeToCT_Time(startEvt);
            IntPtr pHDebInc = ApiTypes.DateTimeToCT_Time(startInc);
            IntPtr pHFinInc = ApiTypes.DateTimeToCT_Time(stopInc);

            // INCFILTER_MASK a 0x80000000 , on force le type unsigned 
            // car si la negation sur int peut sembler fonctionner je prefere la solution sur unsigned ... pour l'avenir
            uint incFilter = (uint)(INCFILTER_MASK | (uint)incFilterState._incFilter);

            // The filter word always has its top bit set: a state value of 3 becomes 0x80000003,
            // and the cast to int keeps the bits, giving a negative int. debut selects a start or
            // an end record, as the simulations write one of each.
            int res = FILEREC_API_AddIncidentToHeaderEx3(_hFileRec, laneId, (int)incType._incType, debut, pHDeb, pHDebInc, incArrowLig, incArrowCol, imgHeight, imgWidth, null, (int)incFilter);

            Marshal.FreeHGlobal(pHDeb);
            Marshal.FreeHGlobal(pHDebInc);
            Marshal.FreeHGlobal(pHFinInc);

            return (res != 0);
        }

        /// <summary>
        /// Methode pour enregistrements directs, avec un tag
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="laneId"></param>
        /// <param name="debut"></param>
        /// <param name="incType"></param>
        /// <param name="incFilterState"></param>
        /// <param name="startEvt"></param>
        /// <param name="startInc"></param>
        /// <param name="stopInc"></param>
        /// <param name="incArrowLig"></param>
        /// <param name="incArrowCol"></param>
        /// <param name="imgHeight"></param>
        /// <param name="imgWidth"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool AddIncident(int cameraId, int laneId, bool debut, IncType incType, IncFilter incFilterState, DateTime startEvt, DateTime startInc, DateTime stopInc, int incArrowLig, int incArrowCol, int imgHeight, int imgWidth, string tag)
        {
            IntPtr pHDeb = ApiTypes.DateTimeToCT_Time(startEvt);
            IntPtr pHDebInc = ApiTypes.DateTimeToCT_Time(startInc);
            IntPtr pHFinInc = ApiTypes.DateTimeToCT_Time(stopInc);

            // INCFILTER_MASK a 0x80000000 , on force le type unsigned 
            // car si la negation sur int peut sembler fonctionner je prefere la solution sur unsigned ... pour l'avenir
            uint incFilter = (uint)(INCFILTER_MASK | (uint)incFilterState._incFilter);

            // Same as the overload above, except that the caller's tag string goes to the native
            // call instead of null.
            int res = FILEREC_API_AddIncidentToHeaderEx3(_hFileRec, laneId, (int)incType._incType, debut, pHDeb, pHDebInc, incArrowLig, incArrowCol, imgHeight, imgWidth, tag, (int)incFilter);

            Marshal.FreeHGlobal(pHDeb);
            Marshal.FreeHGlobal(pHDebInc);
            Marshal.FreeHGlobal(pHFinInc);

            return (res != 0);
        }

        /// <summary>
        /// Charge un objet incident a partir du fichier a incNumber.
        /// </summary>
        /// <param name="incNumber"></param>
        /// <returns></returns>
        private IncidentFileRec GetIncident(int incNumber)
        {
            byte enCours;
            int idCamera, idVoie, typeIncid, ligCroix, colCroix, imgHeight, imgWidth;
            int incFilter = -1;

            // The native call fills three fixed-size time buffers and one CT_BOUNDING_BOXES
            // buffer; both the failure path and the success path free all four.
            IntPtr pStartEvt = Marshal.AllocHGlobal(28);
            IntPtr pStartInc = Marshal.AllocHGlobal(28);
            IntPtr pStopInc = Marshal.AllocHGlobal(28);
            IntPtr pBoundingBoxes = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES)));

            // The tag buffer holds the name of a custom incident type.
            StringBuilder tag = new StringBuilder(256);
            // A zero result marks the record as unreadable; null is returned, and the reading
            // constructor skips it.
            if (FILEREC_API_FileGetIncidentsEx4
              (_hFileRec, incNumber,
              out idCamera, out idVoie, out typeIncid, out enCours, out incFilter,
              pStartEvt, pStartInc, pStopInc, out ligCroix, out colCroix, out imgHeight, out imgWidth, tag, pBoundingBoxes) == 0)
            {
                Marshal.FreeHGlobal(pStartEvt);
                Marshal.FreeHGlobal(pStartInc);
                Marshal.FreeHGlobal(pStopInc);
                Marshal.FreeHGlobal(pBoundingBoxes);

                return (null);
            }

            IncType incType = null;

            // A Custom type takes its name from the tag. This is the reverse of SetIncident, which
            // writes enum values above 31 as Custom with their name as the tag.
            if (typeIncid == (int)IncType.INCTYPE.Custom) // custom
            {
                incType = IncType.CUSTOM(tag.ToString());
            }
            else
            {
                incType = new IncType((IncType.INCTYPE)typeIncid);
            }
            

            // With the top bit clear the record reads as NotFiltered; with it set, the remaining
            // bits give the state, so 0x80000003 rebuilds state 3.
            IncFilter incFiltre = IncFilter.NotFiltered();
            // si le bit de masque INCFILTER_MASK est setté, alors l'incident est filtré
            if ((INCFILTER_MASK & incFilter) != 0)
            {
                // on retire le masque de l'int
                incFiltre = new IncFilter((IncFilter.INCFILTER)(~INCFILTER_MASK & incFilter));                
            }

            DateTime startEvt = ApiTypes.CT_TimeToDateTime(pStartEvt);
            DateTime startInc = ApiTypes.CT_TimeToDateTime(pStartInc);
            DateTime stopInc = ApiTypes.CT_TimeToDateTime(pStopInc);

            Marshal.FreeHGlobal(pStartEvt);
            Marshal.FreeHGlobal(pStartInc);
            Marshal.FreeHGlobal(pStopInc);

            Mask.Direction incDirection;
            // Direction codes other than approaching or outgoing map to NA.
            Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES incBoundingBoxes = (Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES)Marshal.PtrToStructure(pBoundingBoxes, typeof(Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES));
            if(incBoundingBoxes.incDirection == (int) Ralvero.Core.Types.Aid.CT_INC_DIRECTION.INC_DIR_APPROCHE)
            {
                incDirection = Mask.Direction.APPROACHING();
            }
            else if (incBoundingBoxes.incDirection == (int)Ralvero.Core.Types.Aid.CT_INC_DIRECTION.INC_DIR_ELOIGNEMENT)
            {
                incDirection = Mask.Direction.OUTGOING();
            }
            else
            {
                incDirection = Mask.Direction.NA();
            }

            List<BoundingBox> incBbx = new List<BoundingBox>();
            // Reads nbBoundingBox entries from the fixed rect array; SetIncident never writes more
            // than 32.
            for (int i = 0; i < incBoundingBoxes.nbBoundingBox; i++)
            {
                BoundingBox bbx = new BoundingBox();
                bbx.Left = incBoundingBoxes.rect[i].left;
                bbx.Right = incBoundingBoxes.rect[i].right;
                bbx.Top = incBoundingBoxes.rect[i].top;
                bbx.Bottom = incBoundingBoxes.rect[i].bottom;
                incBbx.Add(bbx);
            }

            Marshal.FreeHGlobal(pBoundingBoxes);

            // Only the low 16 bits of each cross coordinate are kept, so 0x000100C8 gives 200. The
            // column goes in as the X position and the row as Y, the same pairing SetIncident
            // writes back.
            return new IncidentFileRec(idCamera, idVoie, incType, startEvt, startInc, stopInc, incFiltre,
              colCroix & 0xFFFF, ligCroix & 0xFFFF, incDirection, incBbx, imgWidth, imgHeight);
        }

        /// <summary>
        /// Writes one incident into slot incNumber of the native table, building time buffers and a
        /// bounding-box structure that are freed after the call. A failure is logged, not thrown,
        /// so Flush carries on with the next slot.
        /// </summary>
        private void SetIncident(int incNumber, IncidentFileRec incident)
        {
            IntPtr pStartEvt = ApiTypes.DateTimeToCT_Time(incident.startEvt);
            IntPtr pStartInc = ApiTypes.DateTimeToCT_Time(incident.startInc);
            IntPtr pStopInc = ApiTypes.DateTimeToCT_Time(incident.stopInc);

            Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES rect;
            rect = new Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES();
            rect.version = 20190716;
            rect.incDirection = (int)Ralvero.Core.Types.Aid.BoundingBox.MaskDirectionToIncDirection(incident.direction._direction);
            // At most 32 boxes are written: an incident with 40 boxes gets nbBoundingBox 32, and
            // its last 8 are dropped.
            if(incident.BoundingBoxes.Count <= 32)
            {
                rect.nbBoundingBox = incident.BoundingBoxes.Count;
            }
            else
            {
                rect.nbBoundingBox = 32;
            }
            // The array always has 32 entries, with unused ones left zero, before StructureToPtr
            // copies the struct into unmanaged memory.
            rect.rect = new Ralvero.Core.Types.Aid.BoundingBox.CT_RECT[32];
            for (int i = 0; i<rect.nbBoundingBox; i++)
            {
                rect.rect[i].left = incident.BoundingBoxes[i].Left;
                rect.rect[i].right = incident.BoundingBoxes[i].Right;
                rect.rect[i].top = incident.BoundingBoxes[i].Top;
                rect.rect[i].bottom = incident.BoundingBoxes[i].Bottom;
            }
            IntPtr pBoundingBoxes =  Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Ralvero.Core.Types.Aid.BoundingBox.CT_BOUNDING_BOXES)));
            Marshal.StructureToPtr(rect, pBoundingBoxes, false);

            bool r;
            // Enum values of 31 or less are written by number, with _extIncType as the tag. Larger
            // values are written as Custom with ToString as the tag, which GetIncident reads back
            // as IncType.CUSTOM(tag).
            if((int)incident.incType._incType <= 31)
            {
                // The filter word gets the same top bit as in AddIncident. The row argument takes
                // incArrowY and the column takes incArrowX.
                r = FILEREC_API_FileSetIncidentsEx4(_hFileRec, incNumber, incident.cameraId, incident.laneId, incident.incType.ToInt(), (byte)0 // continue pour toutes les iterations !!
                  , (int)(INCFILTER_MASK | (uint)incident.incFilter._incFilter), pStartEvt, pStartInc, pStopInc, incident.incArrowY, incident.incArrowX, incident.imgHeight, incident.imgWidth, incident.incType._extIncType, pBoundingBoxes) != 0;
            }
            else
            {
                r = FILEREC_API_FileSetIncidentsEx4(_hFileRec, incNumber, incident.cameraId, incident.laneId, IncType.CUSTOM().ToInt(), (byte)0 // continue pour toutes les iterations !!
                  , (int)(INCFILTER_MASK | (uint)incident.incFilter._incFilter), pStartEvt, pStartInc, pStopInc, incident.incArrowY, incident.incArrowX, incident.imgHeight, incident.imgWidth, incident.incType.ToString(), pBoundingBoxes) != 0;
            }
            if (!r)
            {
                // The log entry carries the slot number, the type and the three times, so the
                // failed record can be identified.
                CLog.Log(ModuleName, incident.cameraId, incident.laneId, CLog.CT_EVT_TYPE.MSG_ERREUR, CLog.CT_EVT_CODE.ERR_RIEN, CLog.CT_FUNCTION.ANIMATE, "",
                  "FILEREC_API_FileSetIncidentsEx4: " +
                  "IncidentNumber=" + incNumber + " IncType=" + incident.incType + " StartEvt=" + incident.startEvt.ToLongTimeString() + " StartInc=" + incident.startInc.ToLongTimeString() + " StopInc=" + incident.stopInc.ToLongTimeString());
            }

            Marshal.FreeHGlobal(pStartEvt);
            Marshal.FreeHGlobal(pStartInc);
            Marshal.FreeHGlobal(pStopInc);
            Marshal.FreeHGlobal(pBoundingBoxes);
        }

        /// <summary>
        /// Retournr true en cas de succes, sinon retourn false
        /// </summary>
        /// <param name="FileSourceWP"></param>
        /// <param name="FileDestWP"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static bool ExtractFile(string FileSourceWP, string FileDestWP, DateTime startTime, DateTime endTime)
        {
            // Both times go as unmanaged buffers, which are freed once the native call returns;
            // its Boolean result is returned unchanged.
            IntPtr pHDeb = ApiTypes.DateTimeToCT_Time(startTime);
            IntPtr pHFin = ApiTypes.DateTimeToCT_Time(endTime);

            bool res = FILEREC_API_ExtractFile(FileSourceWP, FileDestWP, pHDeb, pHFin);
            Marshal.FreeHGlobal(pHDeb);
            Marshal.FreeHGlobal(pHFin);
            return (res);
        }

        /// <summary>
        /// Retourne le nombre d'images finalement stockees dans le fichier
        /// </summary>
        /// <returns></returns>
        public int GetTotalFileLengthInImages()
        {
            // Returns 0 when the native call fails, just as for a file that stores no images.
            int totalFileLengthInImages = 0;
            if (FILEREC_API_GetTotalFileLengthInImages(_hFileRec, out totalFileLengthInImages) != 0)
                return totalFileLengthInImages;
            else
                return (0);
        }

        /// <summary>
        /// Retourn true en cas de succes, sinon retourn false
        /// </summary>
        /// <param name="totalFileLengthInImages"></param>
        /// <returns></returns>
        public bool SetTotalFileLengthInImages(int totalFileLengthInImages)
        {
            return (FILEREC_API_SetTotalFileLengthInImages(_hFileRec, totalFileLengthInImages) != 0);
        }

        /// <summary>
        /// Retourn true en cas de succes, sinon retourn false
        /// </summary>
        /// <param name="totalFileLengthInSec"></param>
        /// <returns></returns>
        public bool SetTotalFileLengthInSec(int totalFileLengthInSec)
        {
            return (FILEREC_API_SetTotalFileLengthInSec(_hFileRec, totalFileLengthInSec) != 0);
        }

        /// <summary>
        /// true s'il a tente de gotoImage x avec un x invalide.
        /// </summary>
        /// <param name="invalidPosition"></param>
        /// <returns></returns>
        public bool IsInvalidImagePositionRequested(out int invalidPosition)
        {
            invalidPosition = -1;
            // Returns true when the native side reports an invalid position request, with that
            // position in invalidPosition.
            if (FILEREC_API_IsInvalidImagePositionRequested(_hFileRec, out invalidPosition) != 0)
                return (true);
            return (false);
        }

        /// <summary>
        /// true s'il a tente de gotoImage à un timestamp invalide (inférieur à la première image)
        /// </summary>
        /// <param name="invalidImageTime"></param>
        /// <returns></returns>
        public bool IsInvalidImageTimeRequested(out DateTime invalidImageTime)
        {
            // When false is returned, invalidImageTime is the current local time, not a time taken
            // from the file.
            IntPtr pTime = Marshal.AllocHGlobal(28);
            invalidImageTime = DateTime.Now;

            if (FILEREC_API_IsInvalidImageTimeRequested(_hFileRec, pTime) != 0)
            {
                invalidImageTime = ApiTypes.CT_TimeToDateTime(pTime);
                Marshal.FreeHGlobal(pTime);
                return (true);
            }

            Marshal.FreeHGlobal(pTime);
            return (false);
        }

        public bool GotoImageByTime(DateTime time)
        {
            IntPtr pHFinInc;
            // Times before startDateTime are clamped to it. startDateTime is set only by the
            // reading constructor; a created instance leaves it at DateTime's default minimum, so
            // nothing is clamped there.
            if (startDateTime.CompareTo(time) > 0)
                pHFinInc = ApiTypes.DateTimeToCT_Time(startDateTime);
            else
                pHFinInc = ApiTypes.DateTimeToCT_Time(time);
            
            bool res = FILEREC_API_GotoImageByTime(_hFileRec, pHFinInc) != 0;
            Marshal.FreeHGlobal(pHFinInc);
            return (res);
        }

        public int GetCurrentCompteurTrame()
        {
            int compteurTrame = 0;
            // Returns 0 on failure, the same as a real frame counter of 0.
            if (FILEREC_API_GetCurrentCompteurTrame(_hFileRec, out compteurTrame) == 0)
                return (0);
            else
                return (compteurTrame);
        }

        /// <summary>
        /// Retourn la date de l'image courante, ou le 01/08/1997 en cas d'erreur
        /// </summary>
        /// <returns></returns>
        public DateTime GetCurrentDateTime()
        {
            // Returns a fixed fallback date when the native read fails; the reading constructor
            // stores whatever this returns as startDateTime.
            IntPtr h = Marshal.AllocHGlobal(28);

            if (FILEREC_API_GetCurrentDateTime(_hFileRec, h) == 0)
            {
                Marshal.FreeHGlobal(h);
                return (new DateTime(1997, 8, 1, 0, 0, 0));
            }
            else
            {
                DateTime time = ApiTypes.CT_TimeToDateTime(h);
                Marshal.FreeHGlobal(h);
                return (time);
            }
        }

        /// <summary>
        /// Retourn true en cas de succes, sinon retourn false
        /// </summary>
        /// <param name="compteurTrame"></param>
        /// <param name="dateTime"></param>
        public bool OpenImageOffset(int compteurTrame, DateTime dateTime)
        {
            // Starts frame compteurTrame at dateTime. WriteImage and CloseImageOffset must follow,
            // the order both simulations use; any exception becomes false.
            try
            {
                IntPtr pStartInc = ApiTypes.DateTimeToCT_Time(dateTime);
                bool b = FILEREC_API_OpenImageOffset(_hFileRec, compteurTrame, pStartInc) != 0;
                Marshal.FreeHGlobal(pStartInc);
                return (b);
            }
            catch
            {
                return (false);
            }
        }

        public bool WriteImage(IntPtr pImage)
        {
            try
            {
                // Writes the given native image object; the caller keeps ownership, as the
                // simulations free their patterns afterwards.
                return FILEREC_API_WriteImage(_hFileRec, pImage) != 0;
            }
            catch
            {
                return (false);
            }
        }

        public bool WriteConfig(string xmlMask)
        {
            try
            {
                // A null mask gives false without any native call.
                if (xmlMask == null)
                    return (false);

                // The mask object built from the XML goes through the same native write as frames,
                // and is freed after the write whatever its result.
                IntPtr pImage = CImage.CT_CreateObjetMask(xmlMask);
                bool b = FILEREC_API_WriteImage(_hFileRec, pImage) != 0;
                CImage.CT_FreeObjet(out pImage);

                return (b);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Retourn true en cas de succes, sinon retourn false
        /// </summary>
        /// <returns></returns>
        public bool CloseImageOffset()
        {
            try
            {
                // Ends the frame started by OpenImageOffset; any exception becomes false.
                return FILEREC_API_CloseImageOffset(_hFileRec) != 0;
            }
            catch
            {
                return (false);
            }
        }

        public bool SetAcqCommentAndNote(string strAcqIncType, string comment, string note)
        {
            // Null arguments become empty strings. The fields are joined with ';' in the order the
            // reading constructor splits them, with the current filter state last and
            // classification code 0. A ';' inside any argument adds a field and shifts the later
            // ones on the next read.
            _strAcqIncType = "";
            if (strAcqIncType != null)
                _strAcqIncType = strAcqIncType;

            _comment = "";
            if (comment != null)
                _comment = comment;

            _note = "";
            if (note != null)
                _note = note;

            if (FILEREC_API_SetClassifFichier(_hFileRec, /*acqIncType*/0, _strAcqIncType + ";" + _comment + ";" + _note + ";" + IncFilter.IncFilterToString(_filteredState)) > 0)
                return (true);

            return (false);
        }

        public bool SetFilteredBy(IncFilter filteredState)
        {
            // Keeps the stored type, comment and note. If they were never read and are still null,
            // string concatenation writes them as empty fields.
            _filteredState = filteredState;

            if (FILEREC_API_SetClassifFichier(_hFileRec, /*acqIncType*/0, _strAcqIncType + ";" + _comment + ";" + _note + ";" + IncFilter.IncFilterToString(_filteredState)) > 0)
                return (true);

            return (false);
        }


        //---------------------------------------------------------------------
        //------------------------ PROGRAMMES LOCAUX --------------------------
        //---------------------------------------------------------------------
        /// <summary>
        /// Retourne true en cas de succès, sinon retourne false
        /// </summary>
        /// <param name="complete"></param>
        /// <returns></returns>
        public bool SetFileState(int complete)
        {
            // Passes the value straight to the native setter; the complete property reads the
            // native state back.
            return (FILEREC_API_SetFileState(_hFileRec, complete) != 0);
        }
    }
}
