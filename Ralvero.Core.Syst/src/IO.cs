/*
 * Gathers static Windows file-system helpers and a few small helper types: network-share creation
 * and removal through WMI, string parsing of UNC and local paths, timed existence probes, folder
 * scans, a self-healing folder watcher, exclusive file open/read/write, and a periodic memory
 * sampler. FileAccess and DirAccess each run their check on a worker thread that the constructor
 * polls until it ends or times out, and the result is shared through a field written by the worker
 * and read by the constructor. DirChange keeps a background loop that rebuilds its watcher after
 * errors until Dispose sets the stop flag. MemoryCheck must be called repeatedly: each call acts
 * only after ten minutes have passed since the last sample.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Management;
using Ralvero.Core.Net.FtpClient;

namespace Ralvero.Core.Syst
{
    public class IO
    {
        //------------------------------------------------------------------
        public static bool ShareFolder(string folderName, string shareName)
        {
            try
            {
                // The folder is created first so the share points at an existing path;
                // CreateDirectory does nothing if it already exists.
                Directory.CreateDirectory(folderName);
                
                // The share is created by invoking the WMI Create method; its parameter block is
                // filled in below and passed back to InvokeMethod.
                ManagementClass managementClass = new ManagementClass("Win32_Share");
                ManagementBaseObject inParams = managementClass.GetMethodParameters("Create");

                inParams["Description"] = shareName;
                inParams["Name"] = shareName;
                inParams["Path"] = folderName;
                inParams["Type"] = 0x0;

                // The trustee is the world SID, and WMI expects it as the SID's raw binary form,
                // so it is serialized into a byte array sized by BinaryLength.
                SecurityIdentifier securityIdentifier = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                byte[] aceBinary = new byte[securityIdentifier.BinaryLength];
                securityIdentifier.GetBinaryForm(aceBinary, 0);

                ManagementObject trustee = new ManagementClass(new ManagementPath("Win32_Trustee"), null);
                trustee["SID"] = aceBinary;

                ManagementObject ace = new ManagementClass(new ManagementPath("WIN32_Ace"), null);
                ace["AccessMask"] = 2032127;
                ace["AceFlags"] = 3;
                ace["AceType"] = 0x0;
                ace["Trustee"] = trustee;

                // The security descriptor carries a DACL with the single ACE built above and is
                // passed as the share's Access parameter.
                ManagementObject security = new ManagementClass(new ManagementPath("Win32_SecurityDescriptor"), null);
                security["ControlFlags"] = 4; //SE_DACL_PRESENT 
                security["DACL"] = new object[] { ace };

                inParams["Access"] = security;

                ManagementBaseObject outParams = managementClass.InvokeMethod("Create", inParams, null);

                // Return value 0 and 22 both count as success here; any other value, or any
                // exception during the WMI calls, makes the method return false.
                uint ret = (uint)outParams.Properties["ReturnValue"].Value;

                if (ret == 0 || ret == 22)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes a share by binding to its WMI instance by name; a missing share or any other
        /// failure is reported as false instead of an exception.
        /// </summary>
        public static bool UnShare(string shareName)
        {
            try
            {
                ManagementObject share = new ManagementObject("Win32_Share.Name=\"" + shareName + "\"");
                share.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        //------------------------------------------------------------------
        public static string ExtractServerNameFromNetworkPath(string path)
        {
            try
            {
                // Example: a path starting with two backslashes and then "srv\share\dir" yields
                // "srv". A path shorter than two characters throws on indexing and a null path
                // throws too; both land in the catch and return null.
                if ((path[0] != '\\') || (path[1] != '\\'))
                    return null;
                return (path.Substring(2).Split(new char[] { '\\' })[0]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        //------------------------------------------------------------------
        public static string ExtractFolderNameFromNetworkPath(string path)
        {
            try
            {
                // Same UNC check as the server extraction, so a non-UNC, short or null path gives
                // null.
                if( (path[0] != '\\') || (path[1] != '\\') )
                    return null;

                // After the leading backslashes are dropped, element 0 is the server and every
                // later element belongs to the result. Example: server "srv" then "share\a\b"
                // gives "share\a\b"; a bare server name gives only one element and returns null.
                string[] splitted = path.Substring(2).Split(new char[] { '\\' });

                if (splitted.Length < 2)
                    return null;
                
                string folder = "";
                // The segments are rejoined with single backslashes, so any empty segments from
                // doubled separators stay in the result as empty parts.
                for (int i=1; i<splitted.Length; i++)
                {
                    if(i>1)
                        folder += "\\";
                    folder += splitted[i];
                }
                return folder;
            }
            catch (Exception)
            {
                return null;
            }
        }

        //------------------------------------------------------------------
        public static string ExtractRessourceNameFromNetworkPath(string path)
        {
            try
            {
                // Returns only the first element after the server, so server "srv" then
                // "share\a\b" yields "share"; a null path throws inside StartsWith and is caught
                // as null.
                if (!path.StartsWith(@"\\"))
                    return null;

                string[] splitted = path.Substring(2).Split(new char[] { '\\' });

                if (splitted.Length < 2)
                    return null;

                return (splitted[1]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        //------------------------------------------------------------------
        public static bool IsNetworkPath(string path)
        {
            try
            {
                // Only the two-backslash prefix is tested; a null path throws here and the catch
                // turns it into false.
                return path.StartsWith(@"\\");
            }
            catch (Exception)
            {
                return false;
            }
        }

        //------------------------------------------------------------------
        public class FileExcept : Exception
        {
            /// <summary>
            /// Count sits after the real codes, so its value equals the number of codes before it
            /// (four).
            /// </summary>
            public enum FileError
            {
                SUCCESS = 0,
                FILE_NOT_EXISTS,
                FILE_TIMEOUT,
                UNKNOWN_ERROR,
                Count
            };
            public FileError fileError;
            public FileExcept(FileError fileError)
            {
                this.fileError = fileError;
            }
        };

        //------------------------------------------------------------------
        public class FileAccess
        {
            /// <summary>
            /// Worker thread that runs ThreadProc; it only lives for the duration of the
            /// constructor's wait.
            /// </summary>
            private Thread _thread;
            private string _fileName;
            /// <summary>
            /// Filled only when creating the FileInfo fails with a security or access error;
            /// otherwise it stays null.
            /// </summary>
            public string errorMessage;

            /// <summary>
            /// Starts as UNKNOWN_ERROR so that a worker that never reaches an assignment is still
            /// reported as a failure; ThreadProc sets SUCCESS only at its very end.
            /// </summary>
            private FileExcept.FileError _fileError = FileExcept.FileError.UNKNOWN_ERROR;
            public FileExcept.FileError FileError
            {
                get { return _fileError; }
            }

            //----------------------------------------------------------------
            public FileAccess(string fileName, int timeOutMSec)
            {
                // The check runs on a separate thread so a path that blocks, such as an
                // unreachable network location, cannot hang the caller beyond the timeout.
                try
                {
                    _fileName = fileName;
                    _thread = new Thread(new ThreadStart(ThreadProc));
                    _thread.Start();
                    DateTime nowPlusTimeout = DateTime.Now.AddMilliseconds(timeOutMSec);
                    // Polls every 10 ms until the worker ends or the deadline passes. A timeout of
                    // 0 keeps the loop running until the worker finishes, with no limit; for
                    // example 500 gives about 50 polls at most.
                    while (_thread.IsAlive && ((DateTime.Now.CompareTo(nowPlusTimeout) < 0) || (timeOutMSec == 0)))
                    {
                        Thread.Sleep(10);
                    }
                    // A worker still running after the wait is marked FILE_TIMEOUT and aborted.
                    if(_thread.IsAlive)
                    {
                        _fileError = FileExcept.FileError.FILE_TIMEOUT;
                        _thread.Abort();
                    }
                }
                catch (Exception)
                {
                    // Any exception from starting, waiting or aborting is reported as
                    // UNKNOWN_ERROR, replacing whatever code was set.
                    throw new FileExcept(FileExcept.FileError.UNKNOWN_ERROR);
                }
                // The object is only returned normally when the check succeeded; every other
                // outcome surfaces as a FileExcept carrying the code.
                if (_fileError != FileExcept.FileError.SUCCESS)
                    throw new FileExcept(_fileError);
            }

            //----------------------------------------------------------------
            private void ThreadProc()
            {
                FileInfo fileInfo = null;
                DirectoryInfo dirInfo = null;
                try
                {
                    //Directory existence
                    dirInfo = new DirectoryInfo(ExtractPathFromPathAndFile(_fileName));
                }
                catch (Exception)
                {
                    _fileError = FileExcept.FileError.UNKNOWN_ERROR;
                    return;
                }
                // A missing parent folder is reported as UNKNOWN_ERROR, not FILE_NOT_EXISTS.
                if (dirInfo.Exists == false)
                {
                    _fileError = FileExcept.FileError.UNKNOWN_ERROR;
                    return;
                }

                //Creation du fichier
                try
                {
                    fileInfo = new FileInfo(_fileName);
                }
                catch (System.Security.SecurityException err)
                {
                    errorMessage = err.Message;
                    _fileError = FileExcept.FileError.UNKNOWN_ERROR;
                    return;
                }
                catch (UnauthorizedAccessException err)
                {
                    errorMessage = err.Message;
                    _fileError = FileExcept.FileError.UNKNOWN_ERROR;
                    return;
                }
                catch (Exception)
                {
                    // Any other failure to build the FileInfo, such as an invalid path, is treated
                    // as a missing file.
                    _fileError = FileExcept.FileError.FILE_NOT_EXISTS;
                    return;
                }

                //Controle existence du fichier
                try
                {
                    if (fileInfo.Exists == false)
                    {
                        _fileError = FileExcept.FileError.FILE_NOT_EXISTS;
                        return;
                    }
                    // Reading Length makes the file's metadata be accessed; the value itself is
                    // not kept, but a failure here is reported as UNKNOWN_ERROR.
                    long length = fileInfo.Length; //Taille du fichier
                }
                catch (Exception)
                {
                    _fileError = FileExcept.FileError.UNKNOWN_ERROR;
                    return;
                }

                //------------------------------------------
                _fileError = FileExcept.FileError.SUCCESS;
                return;
            }
        }

        //------------------------------------------------------------------
        public class DirExcept : Exception
        {
            /// <summary>
            /// Same layout as FileExcept.FileError, with Count equal to the number of codes before
            /// it.
            /// </summary>
            public enum DirError
            {
                SUCCESS = 0,
                DIR_NOT_EXISTS,
                DIR_TIMEOUT,
                UNKNOWN_ERROR,
                Count
            };
            public DirError dirError;
            public DirExcept(DirError dirError)
            {
                this.dirError = dirError;
            }
        };

        //------------------------------------------------------------------
        public class DirAccess
        {
            private Thread _thread;
            private string _directory;
            /// <summary>
            /// Declared but never assigned by this class.
            /// </summary>
            public string errorMessage;

            //------------------------------------------------------------------
            private DirExcept.DirError _dirError = DirExcept.DirError.UNKNOWN_ERROR;
            public DirExcept.DirError DirError
            {
                get { return _dirError; }
            }

            //------------------------------------------------------------------
            public DirAccess(string directory, int timeOutMSec)
            {
                try
                {
                    _directory = directory;
                    _thread = new Thread(new ThreadStart(ThreadProc));
                    _thread.Start();
                    DateTime nowPlusTimeout = DateTime.Now.AddMilliseconds(timeOutMSec);
                    // Same polling rule as FileAccess: 10 ms steps, and a timeout of 0 waits until
                    // the worker ends.
                    while (_thread.IsAlive && ((DateTime.Now.CompareTo(nowPlusTimeout) < 0) || (timeOutMSec == 0)))
                    {
                        Thread.Sleep(10);
                    }
                    // A worker still alive at the deadline is marked DIR_TIMEOUT and aborted.
                    if (_thread.IsAlive)
                    {
                        _dirError = DirExcept.DirError.DIR_TIMEOUT;
                        _thread.Abort();
                    }
                }
                catch (Exception)
                {
                    throw new DirExcept(DirExcept.DirError.UNKNOWN_ERROR);
                }
                // Any code other than SUCCESS is thrown as DirExcept, so constructing the object
                // is itself the existence test.
                if (_dirError != DirExcept.DirError.SUCCESS)
                    throw new DirExcept(_dirError);
            }

            //----------------------------------------------------------------
            private void ThreadProc()
            {
                DirectoryInfo dirInfo = null;

                //Directory existence
                try
                {
                    // A null or empty directory string makes DirectoryInfo throw, which is
                    // reported as UNKNOWN_ERROR rather than DIR_NOT_EXISTS.
                    dirInfo = new DirectoryInfo(_directory);
                }
                catch (Exception)
                {
                    _dirError = DirExcept.DirError.UNKNOWN_ERROR;
                    return;
                }
                if (dirInfo.Exists == false)
                {
                    _dirError = DirExcept.DirError.DIR_NOT_EXISTS;
                    return;
                }

                //------------------------------------------
                _dirError = DirExcept.DirError.SUCCESS;
                return;
            }
        }

        //------------------------------------------------------------------
        public static string ExtractFileNameFromPathAndFile(string fileAndPath)
        {
            try
            {
                // Splits on backslash, slash and '=' and keeps the last piece. Example:
                // "C:\dir\a.txt" gives "a.txt", and "key=value" gives "value". A null argument
                // throws and is caught as an empty string.
                char[] splitSep ={ '\\', '/', '=' };
                string[] splitResult = fileAndPath.Split(splitSep);
                if (splitResult.Length == 0)
                    return (fileAndPath);
                return (splitResult[splitResult.Length - 1]);
            }
            catch (Exception)
            {
                return ("");
            }
        }

        //------------------------------------------------------------------
        public static string ExtractPathFromPathAndFile(string fileAndPath)
        {
            try
            {
                // Scans from the end down to index 1, keeping the position of the last backslash;
                // index 0 is never examined.
                int findInd = -1, ind = fileAndPath.Length - 1;
                while (ind > 0)
                {
                    if ((fileAndPath[ind] == '\\') && (findInd < 0))
                        findInd = ind;
                    ind--;
                }
                // Example: "C:\dir\a.txt" gives "C:\dir". With no backslash after index 0 the
                // result is an empty string.
                if (findInd == -1)
                    return ("");
                return (fileAndPath.Remove(findInd, fileAndPath.Length - findInd));
            }
            catch (Exception)
            {
                return ("");
            }
        }

        //------------------------------------------------------------------
        public static string ExtractHighestFolderFromPath(string path)
        {
            try
            {
                // Finds the last backslash the same way, ignoring index 0.
                int findSlash = -1, ind = path.Length - 1;
                while (ind > 0)
                {
                    if ((path[ind] == '\\') && (findSlash < 0))
                        findSlash = ind;
                    ind--;
                }
                // Example: "C:\dir\sub" gives "sub", a path with no backslash comes back
                // unchanged, and a trailing backslash yields an empty string.
                if (findSlash == -1)
                    return (path);
                return (path.Remove(0, findSlash + 1));
            }
            catch (Exception)
            {
                return ("");
            }
        }

        //------------------------------------------------------------------
        public static string ExtractParentPathFromPath(string path)
        {
            try
            {
                // Same backward scan for the last backslash beyond index 0.
                int findSlash = -1, ind = path.Length - 1;
                while (ind > 0)
                {
                    if ((path[ind] == '\\') && (findSlash < 0))
                        findSlash = ind;
                    ind--;
                }
                // Example: "C:\dir\sub" gives "C:\dir". With no backslash, findSlash stays -1,
                // Remove throws, and the catch returns an empty string.
                return (path.Remove(findSlash));
            }
            catch (Exception)
            {
                return ("");
            }
        }

        //------------------------------------------------------------------
        public static bool CanWriteInDefaultFolder()
        {
            // Tests the application's base directory using the same write probe.
            return CanWriteInFolder(AppDomain.CurrentDomain.BaseDirectory);
        }

        //------------------------------------------------------------------
        public static bool CanWriteInFolder(string folderPath)
        {
            try
            {
                // On tente d'écrire un fichier dans le répertoire et on le supprime juste après
                using (FileStream fs = File.Create(Path.Combine(folderPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                { }
                return true;
            }
            catch
            {
                return false;
            }
        }
        
        //------------------------------------------------------------------
        public class DirScan
        {
            /// <summary>
            /// Scans only the given folder, not its subfolders. Returns null rather than an empty
            /// list when the listing fails or matches nothing, because the list is created on the
            /// first file.
            /// </summary>
            public static List<FtpClient.FileInfo> DirScanFolder(string folder, string searchPattern)
            {
                List<FtpClient.FileInfo> fileInfoList = null;

                string[] listing = null;
                try
                {
                    // Errors from the listing itself are swallowed and leave listing null; errors
                    // while reading each file in the loop below are not caught and reach the
                    // caller.
                    listing = Directory.GetFiles(folder, searchPattern);
                }
                catch { }

                if (listing == null)
                    return fileInfoList;

                foreach(string file in listing)
                {
                    // Directory.GetLastWriteTime works on a file path too and gives that file's
                    // last write time in local time.
                    DateTime datecreatedate = Directory.GetLastWriteTime(file);
                    FileInfo info = new FileInfo(file);
                    // The size is cast from long to int before being stored in the FtpClient
                    // entry.
                    int formattedSize = (int)info.Length;
                    FtpClient.FileInfo fileInfo = new FtpClient.FileInfo();
                    fileInfo.fileName = file;
                    fileInfo.fileSize = formattedSize;
                    fileInfo.lastWriteTime = datecreatedate;

                    // Lazy creation is what makes an empty match produce null instead of an empty
                    // list.
                    if(fileInfoList == null)
                        fileInfoList = new List<FtpClient.FileInfo>();

                    fileInfoList.Add(fileInfo);
                }

                return fileInfoList;
            }

            /// <summary>
            /// Recursive variant that walks every subfolder and keeps the full path of each match;
            /// it also returns null for no matches or a failed listing.
            /// </summary>
            public static List<FtpClient.FileInfo> DirScanFolderAndSub(string folder, string searchPattern)
            {
                List<FtpClient.FileInfo> fileInfoList = null;

                string[] listing = null;
                try
                {
                    listing = Directory.GetFiles(folder, searchPattern, SearchOption.AllDirectories);
                }
                catch { }

                if (listing == null)
                    return fileInfoList;

                foreach(string file in listing)
                {
                    DateTime datecreatedate = Directory.GetLastWriteTime(file);
                    // Only the date part is kept, so a write at 14:32 on a given day is stored as
                    // midnight of that day, unlike the single-folder scan.
                    DateTime datecreatemonth = new DateTime(datecreatedate.Year,
                                                            datecreatedate.Month,
                                                            datecreatedate.Day);
                    FileInfo info = new FileInfo(file);
                    int formattedSize = (int)info.Length;
                    FtpClient.FileInfo fileInfo = new FtpClient.FileInfo();
                    fileInfo.fileName = file;
                    fileInfo.fileSize = formattedSize;
                    fileInfo.lastWriteTime = datecreatemonth;

                    if (fileInfoList == null)
                        fileInfoList = new List<FtpClient.FileInfo>();

                    fileInfoList.Add(fileInfo);
                }
                
                return fileInfoList;
            }
        }

        //------------------------------------------------------------------
        public class DirChange
        {
            //------------------------------------------------------------------
            public delegate void OnDirChangedHandler();
            /// <summary>
            /// Raised for every create, change, delete and rename, before the more specific event.
            /// </summary>
            public event OnDirChangedHandler OnDirChanged;

            public delegate void OnChangedHandler(FileSystemEventArgs e);
            /// <summary>
            /// Raised for creations and changes only; deletions reach subscribers only through
            /// OnDirChanged.
            /// </summary>
            public event OnChangedHandler OnChanged;

            public delegate void OnRenamedHandler(RenamedEventArgs e);
            public event OnRenamedHandler OnRenamed;

            //------------------------------------------------------------------
            private FileSystemWatcher _watcher;
            private string _folderName;
            private Thread _thread;
            /// <summary>
            /// Stop flag set by Dispose and read by the worker loop.
            /// </summary>
            private bool _threadEnd;
            /// <summary>
            /// Set by the watcher's Error event or a failed setup; the worker clears it and tears
            /// the watcher down, and a new one is built on a later pass.
            /// </summary>
            private bool _watcherError;

            //------------------------------------------------------------------
            public DirChange(string folderName)
            {
                // The watcher is not created here; the background thread builds it within its
                // first loop pass, so events can be missed right after construction.
                _folderName = folderName;
                _thread = new Thread(new ThreadStart(ThreadProc));
                _thread.Start();

            }

            /// <summary>
            /// These initializers run before either constructor body, so the single-argument
            /// constructor leaves the user empty and the worker skips impersonation.
            /// </summary>
            private string _user = "";
            private string _domain = "";
            private string _pwd = "";

            //------------------------------------------------------------------
            public DirChange(string folderName, string user, string domain, string pwd)
            {
                _folderName = folderName;
                _user = user;
                _domain = domain;
                _pwd = pwd;
                _thread = new Thread(new ThreadStart(ThreadProc));
                _thread.Start();
            }

            //------------------------------------------------------------------
            private void ThreadProc()
            {
                // Impersonation runs on the worker thread, so the watcher is set up under the
                // supplied account; a failure is only logged and the watch continues under the
                // current identity.
                ImpersonateUser iu = null;
                try
                {
                    if ((_user != null) && (_user != ""))
                    {
                        iu = new ImpersonateUser(_user, _domain, _pwd, true);
                    }
                }
                catch (Exception err)
                {
                    CLog.Log("Ralvero.Core.Syst", CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_SYSTEM_EXCEPTION, CLog.CT_FUNCTION.F_REC, _user, "System.IO.DirChange ImpersonateUser " + err.Message);
                }

                // The loop runs once per second until Dispose sets _threadEnd, building a watcher
                // when none exists and dropping it after an error.
                while (_thread.IsAlive && !_threadEnd)
                {
                    try
                    {
                        if (_watcher == null)
                        {
                            try
                            {
                                _watcher = new FileSystemWatcher();
                                // Watches file names, folder names, last write and last access
                                // across all subfolders; the path is set last, just before raising
                                // is enabled.
                                _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.LastAccess;
                                _watcher.Filter = "*.*";
                                _watcher.IncludeSubdirectories = true;
                                _watcher.Changed += new FileSystemEventHandler(watcher_Changed);
                                _watcher.Created += new FileSystemEventHandler(watcher_Created);
                                _watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);
                                _watcher.Renamed += new RenamedEventHandler(watcher_Renamed);
                                _watcher.Error += new ErrorEventHandler(_watcher_Error);
                                _watcher.Path = _folderName;
                                _watcher.EnableRaisingEvents = true;
                            }
                            catch
                            {
                                // A failed setup is treated like a watcher error, so the partly
                                // built watcher is discarded on this same pass and rebuilt on the
                                // next one.
                                _watcherError = true;
                            }
                        }
                        if (_watcherError)
                        {
                            _watcherError = false;
                            if (_watcher != null)
                            {
                                // Removing handlers with new delegate instances works because
                                // delegates compare equal by target and method.
                                _watcher.Changed -= new FileSystemEventHandler(watcher_Changed);
                                _watcher.Created -= new FileSystemEventHandler(watcher_Created);
                                _watcher.Deleted -= new FileSystemEventHandler(watcher_Deleted);
                                _watcher.Renamed -= new RenamedEventHandler(watcher_Renamed);
                                _watcher.Error -= new ErrorEventHandler(_watcher_Error);
                                _watcher.Dispose();
                                _watcher = null;
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        CLog.Log("Ralvero.Core.Syst", CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_SYSTEM_EXCEPTION, CLog.CT_FUNCTION.F_REC, _user, "System.IO.DirChange ThreadProc " + err.Message);
                    }
                    // The one-second pause is also the retry delay after an error.
                    Thread.Sleep(1000);
                }

                // Impersonation is released only after the loop ends, so it lasts for the whole
                // watch.
                if (iu != null)
                {
                    iu.Dispose();
                    iu = null;
                }
            }

            //------------------------------------------------------------------
            private void _watcher_Error(object sender, ErrorEventArgs e)
            {
                // Runs on the watcher's own thread and only flags the problem; the worker loop
                // does the rebuild.
                _watcherError = true;
            }

            //------------------------------------------------------------------
            public void Dispose()
            {
                // Asks the worker to stop, waits up to 200 ms, and aborts it if it is still
                // running. The worker sleeps one second per pass, so the wait can end before it
                // sees the flag.
                if (_thread != null)
                {
                    _threadEnd = true;
                    if (_thread.IsAlive)
                        _thread.Join(200);
                    if (_thread.IsAlive)
                        _thread.Abort();
                    _thread = null;
                }
                // The watcher is released here after the thread has been stopped or aborted, which
                // also covers a worker that never reached its own cleanup.
                if (_watcher != null)
                {
                    _watcher.Changed -= new FileSystemEventHandler(watcher_Changed);
                    _watcher.Created -= new FileSystemEventHandler(watcher_Created);
                    _watcher.Deleted -= new FileSystemEventHandler(watcher_Deleted);
                    _watcher.Renamed -= new RenamedEventHandler(watcher_Renamed);
                    _watcher.Error -= new ErrorEventHandler(_watcher_Error);
                    _watcher.Dispose();
                    _watcher = null;
                }
            }

            //------------------------------------------------------------------
            private void watcher_Renamed(object sender, RenamedEventArgs e)
            {
                // Handlers run on the watcher's event threads, not the caller's, so subscribers
                // must handle their own synchronization.
                if (OnDirChanged != null)
                    OnDirChanged();
                if (OnRenamed != null)
                    OnRenamed(e);
            }

            //------------------------------------------------------------------
            private void watcher_Deleted(object sender, FileSystemEventArgs e)
            {
                // Deletions raise only the general change event; OnChanged is not raised for them.
                if (OnDirChanged != null)
                    OnDirChanged();
            }

            //------------------------------------------------------------------
            private void watcher_Created(object sender, FileSystemEventArgs e)
            {
                // Creations reuse OnChanged, so subscribers tell creation from modification by
                // e.ChangeType.
                if (OnDirChanged != null)
                    OnDirChanged();
                if (OnChanged != null)
                    OnChanged(e);
            }

            //------------------------------------------------------------------
            private void watcher_Changed(object sender, FileSystemEventArgs e)
            {
                // A single save can fire several Changed events, and each one is forwarded.
                if (OnDirChanged != null)
                    OnDirChanged();
                if (OnChanged != null)
                    OnChanged(e);
            }
        }

        public class FileOpener
        {
            /// <summary>
            /// Opens the file exclusively, waiting while another holder has it, and returns its
            /// whole text. The stream, and so the exclusive lock, is handed out through the out
            /// parameter and is not released here.
            /// </summary>
            public static string OpenLockedAndReadAllWithoutUnlock(string path, out FileStream file)
            {
                // OpenOrCreate means a missing file in an existing folder is created empty; if
                // WaitAndOpenFile returns null, the StreamReader constructor throws.
                file = WaitAndOpenFile(path, FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                string data;
                // The caller gets the stream back through file, and it stays open after this
                // reader is closed.
                StreamReader sr = new StreamReader(file, System.Text.Encoding.UTF8, true, 1024, true);
                data = sr.ReadToEnd();
                sr.Close();
                return data;
            }

            /// <summary>
            /// Reads the whole file as one string, not line by line, and releases the exclusive
            /// lock before returning.
            /// </summary>
            public static string OpenLockedAndReadAllLine(string path)
            {
                // Mode OpenOrCreate creates an empty file when it is missing; a missing folder
                // gives a null stream, and the StreamReader throws on it.
                using (FileStream file = WaitAndOpenFile(path, FileMode.OpenOrCreate, System.IO.FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(file))
                    {
                        string data = sr.ReadToEnd();
                        sr.Close();
                        file.Close();
                        return data;
                    }
                }
            }

            public static void OpenLockedAndWrite(string path, string toWrite)
            {
                // Append mode places the text at the end of the file, creating the file if needed,
                // while FileShare.None keeps other writers out until the stream closes.
                using (FileStream file = WaitAndOpenFile(path, FileMode.Append, System.IO.FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(file))
                    {
                        sw.Write(toWrite);
                        sw.Close();
                    }
                    file.Close();
                }
            }

            /// <summary>
            /// Keeps retrying until an exclusive handle is obtained, so the call blocks for as long
            /// as another process or thread holds the file. It returns null for a missing file or
            /// folder.
            /// </summary>
            public static FileStream WaitAndOpenFile(string path, FileMode fileMode, System.IO.FileAccess fileAccess)
            {
                while (true)
                {
                    try
                    {
                        // return file stream for writing in log file
                        return new FileStream(path, fileMode, fileAccess, FileShare.None);
                    }
                    catch (FileNotFoundException)
                    {
                        // FileNotFoundException and DirectoryNotFoundException derive from
                        // IOException, so these catches must stay before the general one or they
                        // would be retried forever.
                        return null;
                    }
                    catch (DirectoryNotFoundException)
                    {
                        return null;
                    }
                    catch (System.IO.IOException)
                    {
                        // wait for file to be freed by log in other threads
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Classe mesurant l'occupation mémoire d'une application.
    /// </summary>
    public class MemoryCheck
    {
        /// <summary>
        /// Toutes les valeurs exprimées ci-dessous sont en octets
        /// </summary>
        private const int MaxAllowedMemory = 1073741824; //1Go
        /// <summary>
        /// Minimum number of seconds between two samples.
        /// </summary>
        private const int PeriodCheckMemSec = 600;
        /// <summary>
        /// Size of the ring buffer of recent samples and the length of the warm-up phase.
        /// </summary>
        private const int PeriodMem = 3;

        /// <summary>
        /// Objet exposant les valeurs du compteur de performance mémoire.
        /// </summary>
        private Process.PerformanceCounter _perfCounter;
        /// <summary>
        /// Tableau des variables mémoires (valeurs exprimées en octets).
        /// </summary>
        private long[] _MemUsage;
        /// <summary>
        /// Counts warm-up samples; once it exceeds PeriodMem the warm-up ends.
        /// </summary>
        private int nbPeriodInit = 0;
        /// <summary>
        /// Next write position in the ring buffer, wrapping from 2 back to 0.
        /// </summary>
        private int indexMem = 0;
        private DateTime _lastMemCheckDt;
        private string _moduleName;
        private string _path;
        /// <summary>
        /// Baseline taken by the first sample; -1 means no sample has been taken yet.
        /// </summary>
        private long _memUsageAtInit = -1;
        /// <summary>
        /// True during warm-up, when samples fill the buffer and are logged without being compared
        /// to limits.
        /// </summary>
        private bool init = true;
        

        public MemoryCheck(string moduleName)
        {
            _moduleName = moduleName;
            _perfCounter = new Process.PerformanceCounter();
            // Setting the last check time at construction means the first sample happens only ten
            // minutes later.
            _lastMemCheckDt = DateTime.UtcNow;
            _MemUsage = new long[PeriodMem];
            for (int i = 0; i < PeriodMem; i++)
            {
                // Empty slots are marked -1 so MinimumMemory can skip slots that have not yet been
                // filled.
                _MemUsage[i] = -1;
            }
        }

        /// <summary>
        /// Same setup as the other constructor, plus a path that makes every log call go through
        /// LogEx instead of Log.
        /// </summary>
        public MemoryCheck(string moduleName, string path)
        {
            _moduleName = moduleName;
            _path = path;
            _perfCounter = new Process.PerformanceCounter();
            _lastMemCheckDt = DateTime.UtcNow;
            _MemUsage = new long[PeriodMem];
            for (int i = 0; i < PeriodMem; i++)
            {
                _MemUsage[i] = -1;
            }
        }

        /// <summary>
        /// Call this repeatedly; each call does work only once ten minutes have passed since the
        /// last sample and returns 0 otherwise. The first sample becomes the baseline, the next
        /// four fill the ring buffer during warm-up, and later samples are checked against limits.
        /// </summary>
        public long Check()
        {
            if(DateTime.UtcNow > _lastMemCheckDt.AddSeconds(PeriodCheckMemSec))
            {
                _lastMemCheckDt = DateTime.UtcNow;
                long memUsage = _perfCounter.memValue;
                // First sample: it is stored as the baseline, logged, and returned without
                // touching the buffer.
                if (_memUsageAtInit == -1)
                {
                    _memUsageAtInit = memUsage;
                    if(string.IsNullOrEmpty(_path))
                    CLog.Log(_moduleName, CLog.CT_EVT_TYPE.ET_Status, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_INIT_MB, CLog.CT_FUNCTION.F_SUP, "",FormattingBytesToMB(memUsage));
                    else
                        CLog.LogEx(_path, _moduleName, CLog.CT_EVT_TYPE.ET_Status, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_INIT_MB.ToString(), CLog.CT_FUNCTION.F_SUP, "", FormattingBytesToMB(memUsage));
                    return _memUsageAtInit;
                }
                // The sample enters the ring at indexMem, overwriting the oldest one once the
                // buffer has wrapped.
                _MemUsage[indexMem] = memUsage;
                indexMem = (indexMem + 1) % PeriodMem;
                if (init)
                {
                    if (string.IsNullOrEmpty(_path))
                        CLog.Log(_moduleName, CLog.CT_EVT_TYPE.ET_Status, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_INIT_MB, CLog.CT_FUNCTION.F_SUP, "", FormattingBytesToMB(memUsage));
                    else
                        CLog.LogEx(_path, _moduleName, CLog.CT_EVT_TYPE.ET_Status, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_INIT_MB.ToString(), CLog.CT_FUNCTION.F_SUP, "", FormattingBytesToMB(memUsage));
                        // Warm-up ends after the fourth buffered sample (nbPeriodInit reaches 4,
                        // above PeriodMem), so by then all three slots hold real values. During
                        // warm-up the baseline is returned, not the new sample.
                        nbPeriodInit++;
                    if (nbPeriodInit > PeriodMem)
                        init = false;
                    return _memUsageAtInit;
                }
                
                // Writes the sample to the structured data log in megabytes, in addition to the
                // status log below.
                AddDataLog(_moduleName, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_MB.ToString(), memUsage,"MBytes");
                
                // The smallest of the last three samples is used so that one brief spike cannot
                // trigger an alarm.
                long memUsageMin = MinimumMemory();
                if (string.IsNullOrEmpty(_path))
                    CLog.Log(_moduleName, CLog.CT_EVT_TYPE.ET_Status, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_MB, CLog.CT_FUNCTION.F_SUP, "", FormattingBytesToMB(memUsageMin));
                else
                    CLog.LogEx(_path, _moduleName, CLog.CT_EVT_TYPE.ET_Status, CLog.CT_EVT_CODE_S.MEMORY_MEASURE_MB.ToString(), CLog.CT_FUNCTION.F_SUP, "", FormattingBytesToMB(memUsageMin));
                // Example: with a 50 MB baseline, the alarm fires when even the smallest recent
                // sample is above 500 MB. The message reports the latest sample, not the minimum.
                if (memUsageMin > 10* _memUsageAtInit)
                {
                    if(string.IsNullOrEmpty(_path))
                        CLog.Log(_moduleName, CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_FATAL_SYSTEM_EXCEPTION, CLog.CT_FUNCTION.F_SUP, "", "Memory usage Critical : " + FormattingBytesToMB(memUsage));
                    else
                        CLog.LogEx(_path, _moduleName, CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_FATAL_SYSTEM_EXCEPTION, CLog.CT_FUNCTION.F_SUP, "", "Memory usage Critical : " + FormattingBytesToMB(memUsage));
                }
                else if (memUsageMin > MaxAllowedMemory)
                {
                    if (string.IsNullOrEmpty(_path))
                        CLog.Log(_moduleName, CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_FATAL_SYSTEM_EXCEPTION, CLog.CT_FUNCTION.F_SUP, "", "Memory usage Critical (Max value reached) : " + FormattingBytesToMB(memUsage));
                    else
                        CLog.LogEx(_path, _moduleName, CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_FATAL_SYSTEM_EXCEPTION, CLog.CT_FUNCTION.F_SUP, "", "Memory usage Critical (Max value reached) : " + FormattingBytesToMB(memUsage));
                }
                // After warm-up the return value is the latest raw sample.
                return memUsage;
            }
            return 0;
        }

        /// <summary>
        /// Wraps one value, converted from bytes to megabytes, in a LogData point named
        /// "&lt;process&gt;_&lt;value name&gt;" and serializes it to XML.
        /// </summary>
        private void AddDataLog(string processName, string valueName, double value, string unit)
        {
            Ralvero.Core.TypesBase.Syst.Data.LogData log = new Ralvero.Core.TypesBase.Syst.Data.LogData();
            log.AddPoint(processName + "_" + valueName, value / (1024 * 1024), unit);
            String LogString = log.ToXmlString();
            // Line breaks are stripped so the XML fits on a single log line.
            String logstringWithoutReturnChar = LogString.Replace("\n", "").Replace("\r", "");

            // CLog moins lourd sur l'utilisateur
            if (string.IsNullOrEmpty(_path))
            CLog.Log(_moduleName, CLog.CT_EVT_TYPE.ET_Status, valueName, CLog.CT_FUNCTION.F_SUP, WindowsIdentity.GetCurrent().Name, logstringWithoutReturnChar);
            else
                CLog.LogEx(_path, _moduleName, CLog.CT_EVT_TYPE.ET_Status, valueName, CLog.CT_FUNCTION.F_SUP, WindowsIdentity.GetCurrent().Name, logstringWithoutReturnChar);
        }

        /// <summary>
        /// Permet de renvoyer la plus petite valeur de la mémoire utilisée
        /// dans notre tableau
        /// </summary>
        /// <returns>Plus petite valeur mémoire présente dans le tableau;long</returns>
        public long MinimumMemory()
        {
            // Starts from slot 0 and only accepts later slots holding positive values; a -1 in
            // slot 0 would therefore be returned as is. Example: 500, 480 and 520 MB give 480 MB.
            long minMem = _MemUsage[0];
            for (int i = 1; i < PeriodMem; i++)
            {       
                if (_MemUsage[i] > 0 && minMem > _MemUsage[i])    
                    minMem = _MemUsage[i];
            }
            return minMem;
        }

        public string FormattingBytesToMB(long bytes)
        {
            // Divides by 1048576 and keeps up to three decimals with no trailing zeros: 1572864
            // bytes gives "1.5" and 524288 gives ".5". The "#" digit placeholders print no leading
            // zero, so a zero value gives an empty string.
            return ((float)bytes/(1024*1024)).ToString("#.###");
        }
    }
}
