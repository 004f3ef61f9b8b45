namespace Ralvero.Core.Net.FtpClient
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Sockets;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Ralvero.Core.Net.FtpServer;

    /// <summary>
    /// Static FTP helpers in which the account is picked from the drive letter or purpose of the
    /// remote path. Upload and listing report success only when the server status text contains
    /// "226"; delete and mkdir check the file-action-okay and pathname-created status codes.
    /// </summary>
    public class FtpClient
    {
        // 10 minutes
        private const int DefaultTransferTimeOutMSec = 600000;
        /// <summary>
        /// copy a local file to a ralvero ftp server.
        /// The local file path should not contain a drive
        /// the  drive is specified in the dest file
        /// </summary>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="srcFile"> the source local file : eg "c:\install\file.bin"</param>
        /// <param name="destFile">the destination path : eg "c:\tmp\file.bin"</param>
        /// <returns></returns>
        public static bool CopyFileToRalveroFtp(string ftpIpAndPort, string srcFile, string destFile)
        {
            // srcFile is something like c:\install\file.bin

            string destF = destFile;
            string ralveroFtpUser = "";
            // Only the c:, d: and e: prefixes map to an account; any other path returns false
            // without touching the network.
            if (destFile.ToLower().StartsWith("c:")) ralveroFtpUser = "RalveroC";
            else if (destFile.ToLower().StartsWith("d:")) ralveroFtpUser = "RalveroD";
            else if (destFile.ToLower().StartsWith("e:")) ralveroFtpUser = "RalveroE";
            else return false;

            destF = destFile.Substring(2, destFile.Length - 2); // remove c: d: or e: at the beginning
            destF = destF.Replace("\\", "/");

            // The path already starts with "/", so ftpIpAndPort must not end with one.
            string ftpFileUrl = "ftp://" + ftpIpAndPort + destF;

            // UpLoadFile turns exceptions into false, unlike the byte overload, which calls
            // UpLoadFileEx directly and lets exceptions reach the caller.
            return UpLoadFile(srcFile, ftpFileUrl, ralveroFtpUser, "<ftp-password>");  
        }

        /// <summary>
        /// copy bytes to camera's file through ftp protocol
        /// The destination file should not contain a drive
        /// the  drive is specified in the dest file
        /// eg to copy the pc file "c:/users/my file.jpg" to the camera file "c:/my file.jpg"
        /// you should call the function :
        /// CopyFileToRalveroFtp("192.1.1.40 21","c:\users\my file.jpg","c:\my file.jpg")
        /// </summary>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="srcBytes"> the source bytes</param>
        /// <param name="destFile">the destination path : eg "c:\tmp\file.bin"</param>
        /// <returns></returns>
        public static bool CopyFileToRalveroFtp(string ftpIpAndPort, byte [] srcBytes, string destFile)
        {
            string destF = destFile;
            string ralveroFtpUser = "";
            if (destFile.ToLower().StartsWith("c:")) ralveroFtpUser = "RalveroC";
            else if (destFile.ToLower().StartsWith("d:")) ralveroFtpUser = "RalveroD";
            else if (destFile.ToLower().StartsWith("e:")) ralveroFtpUser = "RalveroE";
            else return false;

            destF = destFile.Substring(2, destFile.Length - 2); // remove c: d: or e: at the beginning
            destF = destF.Replace("\\", "/");

            string ftpFileUrl = "ftp://" + ftpIpAndPort + destF;

            // UpLoadFileEx throws on network or server errors instead of returning false.
            return UpLoadFileEx(srcBytes, ftpFileUrl, ralveroFtpUser, "<ftp-password>");
        }

        public static bool CopyFileToXCamInstallFtp(string ftpIpAndPort, string srcFile, string destFile)
        {
            string destF = destFile;
            string xCamUser = "RalveroInstall";
            // Leading backslashes are replaced by a single "/", so "\\dir\f.bin" becomes
            // "/dir/f.bin". Backslashes are only converted on this branch.
            if (destFile.StartsWith("\\"))
            {
                destF = "/" + destFile.TrimStart('\\'); // replace \\ at the beginning by /
                destF = destF.Replace("\\", "/");
            }
            else
            {
                // Without a leading backslash the path is only prefixed with "/", and any
                // backslashes inside it stay as they are.
                destF = "/" + destF;
            }
            string ftpFileUrl = "ftp://" + ftpIpAndPort + destF;

            return UpLoadFileEx(srcFile, ftpFileUrl, xCamUser, "<ftp-password>");
        }

        public static bool CopyFileToXCamInstallFtp(string ftpIpAndPort, byte[] srcBytes, string destFile)
        {
            string destF = destFile;
            string xCamUser = "RalveroInstall";
            if (destFile.StartsWith("\\"))
            {
                destF = "/" + destFile.TrimStart('\\'); // replace \\ at the beginning by /
                destF = destF.Replace("\\", "/");
            }
            else
            {
                destF = "/" + destF;
            }
            string ftpFileUrl = "ftp://" + ftpIpAndPort + destF;

            return UpLoadFileEx(srcBytes, ftpFileUrl, xCamUser, "<ftp-password>");
        }

        public static bool CopyFileToXCamUsrFtp(string ftpIpAndPort, string srcFile, string destFile)
        {
            string destF = destFile;
            string xCamUser = "RalveroLic";
            if (destFile.StartsWith("\\"))
            {
                destF = "/" + destFile.TrimStart('\\'); // replace \\ at the beginning by /
                destF = destF.Replace("\\", "/");
            }
            else
            {
                destF = "/" + destF;
            }
            string ftpFileUrl = "ftp://" + ftpIpAndPort + destF;

            return UpLoadFileEx(srcFile, ftpFileUrl, xCamUser, "<ftp-password>");
        }

        public static bool CopyFileToXCamUsrFtp(string ftpIpAndPort, byte[] srcBytes, string destFile)
        {
            string destF = destFile;
            string xCamUser = "RalveroLic";
            if (destFile.StartsWith("\\"))
            {
                destF = "/" + destFile.TrimStart('\\'); // replace \\ at the beginning by /
                destF = destF.Replace("\\", "/");
            }
            else
            {
                destF = "/" + destF;
            }
            string ftpFileUrl = "ftp://" + ftpIpAndPort + destF;

            return UpLoadFileEx(srcBytes, ftpFileUrl, xCamUser, "<ftp-password>");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="srcFile">the local file : eg "c:\seq\mySeqFile.seq"</param>
        /// <returns></returns>
        public static bool CopySeqFileToRalveroFtp(string ftpIpAndPort, string srcFile)
        {
            // Ftp user name
            string xCamUser = "RalveroSeq";
            // Remove path and keep only file name
            string fileWithoutPath = ExtractFileNameFromPathAndFile(srcFile);
            // the destination will be the root of the ftp
            string ftpFileUrl = "ftp://" + ftpIpAndPort + @"/" + fileWithoutPath;

            // Unlike the other accounts, this one sends the password through CryptPassWord before
            // use.
            return UpLoadFile(srcFile, ftpFileUrl, xCamUser, DefaultAuthHandler.CryptPassWord("<ftp-password>"));
        }

        /// <summary>
        /// Same as CopySeqFileToRalveroFtp, but upload exceptions reach the caller instead of
        /// becoming false.
        /// </summary>
        public static bool CopySeqFileToRalveroFtpEx(string ftpIpAndPort, string srcFile)
        {
            // Ftp user name
            string xCamUser = "RalveroSeq";
            // Remove path and keep only file name
            string fileWithoutPath = ExtractFileNameFromPathAndFile(srcFile);
            // the destination will be the root of the ftp
            string ftpFileUrl = "ftp://" + ftpIpAndPort + @"/" + fileWithoutPath;

            return UpLoadFileEx(srcFile, ftpFileUrl, xCamUser, DefaultAuthHandler.CryptPassWord("<ftp-password>"));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftpIpAndPort"></param>
        /// <returns></returns>
        public static List<FileInfo> ListLogFileFromRalveroFtp(string ftpIpAndPort)
        {
            // -1 keeps the FtpWebRequest default timeout, because ScanFolder only sets the timeout
            // when the value is positive.
            return ListLogFileFromRalveroFtp(ftpIpAndPort, -1);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftpIpAndPort"></param>
        /// <returns></returns>
        public static List<FileInfo> ListLogFileFromRalveroFtp(string ftpIpAndPort, int timeOutMSec)
        {
            try
            {
                string xCamUser = "RalveroLogs";
                string xCamPassword = "<ftp-password>";
                // ftp folder destination
                string folderDestination = "ftp://" + ftpIpAndPort;
                // Scan the ftp folder for the file
                return ScanFolder(folderDestination, xCamUser, xCamPassword, timeOutMSec); ;
            }
            catch
            {
                // Null means the listing failed, which callers can tell apart from an empty list.
                return null;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftpIpAndPort"></param>
        /// <returns></returns>
        public static Stream DownLoadLogFileFromRalveroFtp(string ftpIpAndPort, string logFileName)
        {
            try
            {
                string xCamUser = "RalveroLogs";
                string xCamPassword = "<ftp-password>";
                // ftp file destination
                string ftpFileDestination = "ftp://" + ftpIpAndPort + "/" + logFileName;
                // Download the file
                return DownLoadFile(ftpFileDestination, xCamUser, xCamPassword); ;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileAndPath"></param>
        /// <returns></returns>
        public static string ExtractFileNameFromPathAndFile(string fileAndPath)
        {
            try
            {
                // Splits on backslash only, so "a/b/c.txt" is returned unchanged. Split never
                // returns an empty array, so the Length check is never true.
                string[] parts = fileAndPath.Split('\\');
                if (parts.Length == 0)
                    return fileAndPath;
                return parts[parts.Length - 1];
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <remarks>
        /// Copy a file from the xCam "usr" Ftp
        /// </remarks>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="fileName">the source file : eg "toto.exe"</param>        
        /// <returns></returns>
        public static Stream CopyFileFromXCamUsrFtp(string ftpIpAndPort, string fileName)
        {
            string xCamUser = "RalveroLic";
            string ftpFileDestination = "ftp://" + ftpIpAndPort + "/" + fileName;
            return DownLoadFile(ftpFileDestination, xCamUser, "<ftp-password>");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="fileName">the source file : eg "toto.exe"</param>        
        public static Stream CopyFileFromXCamInstallFtp(string ftpIpAndPort, string fileName)
        {
            string xCamUser = "RalveroInstall";
            string ftpFileDestination = "ftp://" + ftpIpAndPort + "/" + fileName;
            return DownLoadFile(ftpFileDestination, xCamUser, "<ftp-password>");
        }

        /// <summary>
        /// copy a ralvero file to a local pc file.
        /// The ralvero file path should not contain a drive
        /// the  drive is specified in the src file
        /// </summary>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="srcFile"> the source file : eg "c:\tmp\file.bin"</param> 
        public static Stream CopyFileFromRalveroFtp(string ftpIpAndPort, string srcFile)
        {
            // srcFile is something like c:\install\file.bin

            string src = srcFile;
            string ralveroFtpUser = "";
            if (srcFile.ToLower().StartsWith("c:")) ralveroFtpUser = "RalveroC";
            else if (srcFile.ToLower().StartsWith("d:")) ralveroFtpUser = "RalveroD";
            else if (srcFile.ToLower().StartsWith("e:")) ralveroFtpUser = "RalveroE";
            else return null;

            // The prefix is removed by position, so "C:\x" and "c:\x" both give "/x".
            src = srcFile.Substring(2, srcFile.Length - 2); // remove c: d: or e: at the beginning
            src = src.Replace("\\", "/");

            string ftpFileUrl = "ftp://" + ftpIpAndPort + src;

            return DownLoadFile(ftpFileUrl, ralveroFtpUser, "<ftp-password>");
        }

        /// <summary>
        /// Copy a ralvero log file to a local pc file
        /// </summary>
        /// <param name="ftpIpAndPort">"ip port"</param>
        /// <param name="srcFile"> the source file : eg "c:\tmp\file.bin"</param>
        public static Stream CopyLogFileFromRalveroFtp(string ftpIpAndPort, string srcFile)
        {
            // Remove path and keep only file name
            string fileWithoutPath = ExtractFileNameFromPathAndFile(srcFile);
            // the destination will be the root of the ftp
            string ftpFileUrl = "ftp://" + ftpIpAndPort + @"/" + fileWithoutPath;

            // The log account password goes through CryptPassWord here, but it is passed in plain
            // form in ListLogFileFromRalveroFtp and DownLoadLogFileFromRalveroFtp.
            return DownLoadFile(ftpFileUrl, "RalveroLogs", DefaultAuthHandler.CryptPassWord("<ftp-password>"));
        }

        /// <summary>
        /// To copy one file from xCam to PC
        /// </summary>
        /// <param name="ftpIpAndPort"></param>
        /// <param name="srcFile"></param>
        /// <param name="destFile"></param>
        /// <returns></returns>
        public static bool CopyFileFromRalveroFtp(string ftpIpAndPort, string srcFile, string destFile)
        {
            // The whole remote path is lowercased, so the requested file name loses its case.
            string filePath = srcFile.ToLower();
            string ralveroFtpUser = "";
            if (filePath.ToLower().StartsWith("c:"))
            {
                // Replace removes every "c:" in the path, not only the drive prefix.
                filePath = filePath.Replace("c:", "");
                ralveroFtpUser = "RalveroC";
            }
            else if (filePath.ToLower().StartsWith("d:"))
            {
                filePath = filePath.Replace("d:", "");
                ralveroFtpUser = "RalveroD";
            }
            else if (filePath.ToLower().StartsWith("e:"))
            {
                filePath = filePath.Replace("e:", "");
                ralveroFtpUser = "RalveroE";
            }
            else return false;

            filePath = filePath.Replace("\\", "/");


            string ftpFileUrl = "ftp://" + ftpIpAndPort + filePath;

            return DownLoadFile(destFile, ftpFileUrl, ralveroFtpUser, "<ftp-password>");
        }

        /// <summary>
        /// Function to upload a file to one Ftp address
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private static bool UpLoadFile(string localFile, string ftpFileUrl, string user, string pwd)
        {
            try
            {
                return UpLoadFileEx(localFile, ftpFileUrl, user, pwd);                
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Function to upload a file to one Ftp address
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private static bool UpLoadFileEx(string localFile, string ftpFileUrl, string user, string pwd)
        {
            int nBytesTransfered = 0;

            FileStream fsSrc = null;
            Stream requestStream = null; //FTP Stream
            FtpWebResponse response = null  ; //FTP Respond  
            try
            {
                // Read the File
                fsSrc = new FileStream(localFile, FileMode.Open, FileAccess.Read);
                // ContentLength below is taken from the stream length, so the copy must start at
                // offset 0.
                fsSrc.Position = 0;

                // Create the FTP Request
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new System.Net.NetworkCredential(user, pwd);
                request.KeepAlive = false;
                // ContentLength is set to the whole file.
                request.ContentLength = fsSrc.Length;

                requestStream = request.GetRequestStream();

                fsSrc.CopyTo(requestStream);

                // The request stream must be closed before GetResponse, or the upload does not
                // complete.
                requestStream.Close();
                requestStream = null;

                fsSrc.Close();
                fsSrc = null;

                //Response Handler for updload commands
                response = (FtpWebResponse)request.GetResponse();
                // 226 is the FTP "transfer complete" reply. Any other final status counts as
                // failure.
                bool ret = response.StatusDescription.Contains("226");
                response.Close();
                response = null;
                return ret;
            }
            catch (Exception ex)
            {
                if (requestStream != null) requestStream.Close();
                if (fsSrc != null) fsSrc.Close();
                if (response != null) response.Close();
                // nBytesTransfered is never updated, so the message always reports 0 bytes.
                throw new System.Exception(ex.Message + " BytesTransfered : " + nBytesTransfered);
            }
        }

        /// <summary>
        /// Upload byte[] to Ftp
        /// </summary>        
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static bool UpLoadFileEx(byte[] srcBytes, string ftpFileUrl, string user, string pwd)
        {
            int nBytesTransfered = 0;

            Stream requestStream = null; //FTP Stream
            FtpWebResponse response = null; //FTP Respond  
            try
            {
                // Create the FTP Request
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new System.Net.NetworkCredential(user, pwd);
                request.KeepAlive = false;
                request.ContentLength = srcBytes.Length;

                requestStream = request.GetRequestStream();

                requestStream.Write(srcBytes, 0, srcBytes.Length);

                requestStream.Close();
                requestStream = null;

                //Response Handler for updload commands
                response = (FtpWebResponse)request.GetResponse();
                bool ret = response.StatusDescription.Contains("226");
                response.Close();
                response = null;
                return ret;
            }
            catch (Exception ex)
            {
                // Cleanup
                if (requestStream != null) requestStream.Close();
                if (response != null) response.Close();
                throw new System.Exception(ex.Message + " BytesTransfered : " + nBytesTransfered);
            }
        }

        /// <summary>
        /// Function to read the content from one folder on ftp address
        /// </summary>
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private static List<FileInfo> ScanFolder(string ftpFileUrl, string user, string pwd)
        {
            return ScanFolder(ftpFileUrl, user, pwd, -1);
        }

        /// <summary>
        /// Function to read the content from one folder on ftp address
        /// </summary>
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private static List<FileInfo> ScanFolder(string ftpFileUrl, string user, string pwd, int timeOutMSec)
        {
            try
            {
                //创建FTP Response   
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                // ListDirectoryDetails returns one long-format line per entry, which FileInfo
                // parses.
                request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
                request.Credentials = new System.Net.NetworkCredential(user, pwd);
                request.KeepAlive = false;
                // Only a positive value overrides the default timeout, so both 0 and -1 keep the
                // default.
                if(timeOutMSec > 0) request.Timeout = timeOutMSec;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                //Listing 
                System.IO.TextReader tr = new StreamReader(response.GetResponseStream());
                if (tr == null)
                    return null;
                List<FtpClient.FileInfo> files = new List<FtpClient.FileInfo>();
                string line = tr.ReadLine();
                while (line != null)
                {
                    try
                    {
                        FtpClient.FileInfo fileInfo = new FileInfo(line);
                        files.Add(fileInfo);
                    }
                    catch { }
                    //Move to next line
                    line = tr.ReadLine();
                }
                tr.Close();
                // The status is read only after the whole listing has been consumed, so a partial
                // read still returns null.
                bool ret = response.StatusDescription.Contains("226");
                response.Close();
                if (ret)
                    return files;
                else
                    return null;
            }
            catch
            {
                return null;
            }

        }
        /// <summary>
        /// Delete file on xCam
        /// </summary>
        /// <param name="ftpIpAndPort"></param>
        /// <param name="fileToDelete"></param>
        /// <returns></returns>
        public static bool DeleteFile(string ftpIpAndPort, string fileToDelete)
        {
            try
            {
                string ralveroFtpUser = "";
                if (fileToDelete.ToLower().StartsWith("c:")) ralveroFtpUser = "RalveroC";
                else if (fileToDelete.ToLower().StartsWith("d:")) ralveroFtpUser = "RalveroD";
                else if (fileToDelete.ToLower().StartsWith("e:")) ralveroFtpUser = "RalveroE";
                else return false;

                // remove drive name (should be c: d: or e:)
                string ftpFileUrl = "ftp://" + ftpIpAndPort + "/" + fileToDelete.Remove(0,3);
                
                bool ret = false;

                //创建FTP Response   
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                request.Method = WebRequestMethods.Ftp.DeleteFile;
                request.Credentials = new System.Net.NetworkCredential(ralveroFtpUser, "<ftp-password>");
                request.KeepAlive = false;
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                
                // Delete is judged by the file-action-okay status.
                ret = response.StatusCode == FtpStatusCode.FileActionOK;
                response.Close();
                return ret;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Function to download one file on ftp to one specific folder on local path
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static bool DownLoadFile(string localFile, string ftpFileUrl, string user, string pwd)
        {
            try
            {
                FileStream fsLocal;
                //Download content from ftp server
                Stream source = DownLoadFile(ftpFileUrl, user, pwd);
                if (source != null)
                {
                    // FileMode.Create truncates any existing local file. If the source is null,
                    // nothing is created and the method returns false.
                    fsLocal = new FileStream(localFile, FileMode.Create);

                    byte[] buffer = new byte[1024];

                    //Write the conetent to local file
                    while (true)
                    {
                        int bytesTransfered = source.Read(buffer, 0, buffer.Length);
                        if (bytesTransfered == 0)
                        {
                            break;
                        }
                        fsLocal.Write(buffer, 0, bytesTransfered);
                    }
                    source.Close();
                    fsLocal.Close();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Function to download one file on ftp as a stream
        /// </summary>
        /// <param name="ftpFileUrl"></param>
        /// <param name="user"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        private static Stream DownLoadFile(string ftpFileUrl, string user, string pwd)
        {
            try
            {
                //创建FTP Connection
                Stream ftpStream = null;
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new System.Net.NetworkCredential(user, pwd);
                request.UsePassive = true;
                request.UseBinary = true;
                // The 10-minute timeout covers the request, not the time the caller takes to read
                // the returned stream.
                request.Timeout = DefaultTransferTimeOutMSec;
                request.KeepAlive = false;
                
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                ftpStream = response.GetResponseStream();

                // The response is not closed here; the stream keeps it alive until the caller
                // closes the stream.
                return ftpStream;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Function to create one folder on one specific ftp address
        /// </summary>
        /// <param name="ftpIpAndPort"></param>
        /// <param name="dirName"></param>
        /// <returns></returns>
        public static bool CreateDirectoryToRalveroFtp(string ftpIpAndPort, string dirName)
        {
            string src = dirName;
            string ralveroFtpUser = "";
            if (dirName.ToLower().StartsWith("c:")) ralveroFtpUser = "RalveroC";
            else if (dirName.ToLower().StartsWith("d:")) ralveroFtpUser = "RalveroD";
            else if (dirName.ToLower().StartsWith("e:")) ralveroFtpUser = "RalveroE";
            else return false;

            src = dirName.Substring(2, dirName.Length - 2); // remove c: d: or e: at the beginning
            src = src.Replace("\\", "/");

            string ftpFileUrl = "ftp://" + ftpIpAndPort + src;

            return CreateDirectory(ftpFileUrl, ralveroFtpUser, "<ftp-password>");             
        }

        private static bool CreateDirectory(string ftpFileUrl, string user, string pwd)
        {
            FtpWebResponse response = null;  //FTP Respond        
            try
            {
                // New Create FTP Connection
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                request.Method = WebRequestMethods.Ftp.MakeDirectory;
                request.Credentials = new System.Net.NetworkCredential(user, pwd);
                request.KeepAlive = false;

                response = (FtpWebResponse)request.GetResponse();
               
                // MakeDirectory is judged by the pathname-created status.
                bool ret = response.StatusCode == FtpStatusCode.PathnameCreated;
                response.Close();
                response = null;
                return ret;
            }
            catch
            {
                if (response != null) response.Close();
                return false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public class FileInfo
        {
            /// <summary>
            /// 
            /// </summary>
            public string fileName;
            /// <summary>
            /// 
            /// </summary>
            public int fileSize;
            /// <summary>
            /// 
            /// </summary>
            public System.DateTime lastWriteTime;

            /// <summary>
            /// 
            /// </summary>
            /// <param name="month"></param>
            /// <returns></returns>
            private int MonthToInt(string month)
            {              
                if (month == "jan") return 1;
                else if (month == "feb") return 2;
                else if (month == "mar") return 3;
                else if (month == "apr") return 4;
                else if (month == "may") return 5;
                else if (month == "jun") return 6;
                else if (month == "jul") return 7;
                else if (month == "aug") return 8;
                else if (month == "sep") return 9;
                else if (month == "oct") return 10;
                else if (month == "nov") return 11;
                else if (month == "dec") return 12;

                throw new System.Exception("not a valid month");
            }

            /// <summary>
            /// 
            /// </summary>
            public FileInfo()
            {
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="ftpFileInfoString"></param>
            public FileInfo(string ftpFileInfoString)
            {
                // Only lines starting with '-' (regular files) are accepted. Directories and links
                // throw and are skipped by ScanFolder.
                if(ftpFileInfoString[0] != '-')
                    throw new System.Exception("not a file");

                // remove all consecutive spaces
                string fileInfo = Regex.Replace(ftpFileInfoString, @"\s+", " ");
                // split by spaces
                string[] lineParts = fileInfo.Split(' ');
                // Eight fields is the layout "perm links owner group size Mon day year name",
                // which has a date only.
                if (lineParts.Length == 8)
                {
                    // int.Parse throws for files larger than int.MaxValue, and the entry is then
                    // skipped.
                    fileSize = int.Parse(lineParts[4]);
                    fileName = lineParts[lineParts.Length - 1];
                    int year = int.Parse(lineParts[7]);
                    int month = MonthToInt(lineParts[5].ToLower());
                    int day = int.Parse(lineParts[6]);

                    lastWriteTime = new DateTime(year, month, day);
                }
                // the file is in unix format
                // "-rw-r--r--    1 root     root       269459 Jun 21  2010 Ciberwatch.cfg
                else if (lineParts.Length == 9)
                {
                    fileSize = int.Parse(lineParts[4]);
                    fileName = lineParts[lineParts.Length - 1];
                    // in the case of unix format there are two possibilities
                    // 1) the date is displayed jul 4 2008
                    // 2) the date is displayed in hh:mm format because it is a current year's file
                    string[] nameParts = fileName.Split('_');
                    if (nameParts.Length == 0)
                        throw new System.Exception("bad filename format");

                    int month = MonthToInt(lineParts[5].ToLower());
                    int day = int.Parse(lineParts[6]);
                    string[] times = lineParts[7].Split(':');
                    int year;
                    int hour = 0;
                    int minute = 0;
                    if (times.Length == 1)
                        year = int.Parse(lineParts[7]);
                    else if (times.Length != 2)
                        throw new System.Exception("bad time format");
                    else
                    {
                        year = int.Parse(nameParts[0]);
                        hour = int.Parse(times[0]);
                        minute = int.Parse(times[1]);
                    }

                    lastWriteTime = new DateTime(year, month, day, hour, minute, 0);
                }
                else
                {
                    throw new System.Exception("Bad ftp file info description");
                }
            }

            /// <summary>
            /// 
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return "File=" + fileName + " Size=" + fileSize + " lastWrite=" + lastWriteTime.ToString();
            }
        }

        #region CopyToFtpASync

        /// <summary>
        /// Uploads one local file to the root of each listed device in turn on a background thread.
        /// Callers poll FtpState, ProgressPc, Error and FtpFileUrlError.
        /// </summary>
        public class CopyToFtpASync 
        {
            public enum FTP_STATE
            {
                FTP_UNKNOWN,
                FTP_ERROR,
                FTP_PROGRESS,
                FTP_OK,
            }

            private Thread _thread = null;
            private bool _threadEnd = false;
            private string _srcFile = "";
            private string _userName = "RalveroSeqF";
            private int _ftpPort = -1;
            private string _ftpFileUrlError = "";
            public string FtpFileUrlError { get { return _ftpFileUrlError; } }
            private List<string> _ftpIps = new List<string>();
            private string _error = "";
            public string Error { get { return _error; } }
            /// <summary>
            /// The state starts at FTP_PROGRESS so that a poll made before the thread runs does not
            /// read as finished.
            /// </summary>
            private FTP_STATE _ftpState = FTP_STATE.FTP_PROGRESS;
            public FTP_STATE FtpState { get { return _ftpState; } }
            private int _progressPc = 0;
            public int ProgressPc { get { return _progressPc; } }

            public CopyToFtpASync(string ftpIp, int ftpPort, string srcFile)
            {
                _ftpPort = ftpPort;
                _srcFile = srcFile;
                _ftpIps.Add(ftpIp);
                // Start Thread for FTP Tranfer
                _thread = new Thread(new ThreadStart(ThreadProc));
                _thread.Start();
            }

            public CopyToFtpASync(List<string> ftpIps, int ftpPort, string srcFile)
            {
                _ftpPort = ftpPort;
                _srcFile = srcFile;
                // A null list leaves no targets, and the thread ends at once with FTP_OK.
                if (ftpIps != null)
                {
                    foreach (string ip in ftpIps)
                        _ftpIps.Add(ip);
                }
                // Start Thread for FTP Tranfer
                _thread = new Thread(new ThreadStart(ThreadProc));
                _thread.Start();
            }
            
            
            public void ThreadProc()
            {
                bool allDone = true;
                foreach (string ip in _ftpIps)
                {
                    if (_threadEnd) break;
                    string ftpFileUrl = "ftp://" +
                        ip +
                        ":" +
                        _ftpPort +
                        "/" +
                        ExtractFileNameFromPathAndFile(_srcFile);
                    try
                    {                        
                        // Read the File
                        FileStream srcFileStream = null;
                        Stream requestStream = null; //FTP Stream
                        FtpWebResponse response = null; //FTP Respond  

                        try
                        {
                            // Read the File
                            srcFileStream = new FileStream(_srcFile, FileMode.Open, FileAccess.Read);

                            srcFileStream.Position = 0;

                            // Create the FTP Request
                            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpFileUrl);
                            request.Method = WebRequestMethods.Ftp.UploadFile;
                            request.Credentials = new NetworkCredential(_userName, DefaultAuthHandler.CryptPassWord("<ftp-password>"));
                            request.KeepAlive = false;
                            request.ContentLength = srcFileStream.Length;

                            long bytesToTransfer = srcFileStream.Length;

                            requestStream = request.GetRequestStream();

                            long totalBytesTransferede = 0;
                            int bytesTransfered = 1;
                            // The buffer is 1 MiB, so ProgressPc moves in 1 MiB steps. For
                            // example, a 4 MiB file reports 25, 50, 75, 100, and ProgressPc
                            // restarts for each device.
                            byte[] buf = new byte[1048576];
                            // Dispose sets _threadEnd, which stops writing mid-file. GetResponse
                            // then still runs on the partial upload.
                            while ((bytesTransfered > 0) && (_threadEnd == false))
                            {
                                bytesTransfered = srcFileStream.Read(buf, 0, buf.Length);
                                // The final Read returns 0, so the last Write is empty and only
                                // ends the loop.
                                requestStream.Write(buf, 0, bytesTransfered);
                                totalBytesTransferede += bytesTransfered;
                                _ftpState = FTP_STATE.FTP_PROGRESS;
                                // An empty file reports 100 to avoid dividing by zero.
                                _progressPc = (bytesToTransfer > 0) ? (int)(100 * totalBytesTransferede / bytesToTransfer) : 100;
                            }

                            requestStream.Close();
                            requestStream = null;

                            srcFileStream.Close();
                            srcFileStream = null;

                            //Response Handler for updload commands
                            response = (FtpWebResponse)request.GetResponse();
                            bool ret = response.StatusDescription.Contains("226");
                            response.Close();
                            response = null;
                            // if the FTP transfert failed
                            if (ret == false)
                            {
                                // Only the last failing URL and error are kept. A failure does not
                                // stop the uploads to the remaining devices.
                                _ftpFileUrlError = ftpFileUrl;
                                allDone = false;
                            }
                            continue;
                        }
                        catch (Exception ex)
                        {
                            _error = ex.Message;
                            if (requestStream != null) requestStream.Close();
                            if (srcFileStream != null) srcFileStream.Close();
                            if (response != null) response.Close();
                            // Set flag to failed
                            _ftpFileUrlError = ftpFileUrl;
                            allDone = false;
                        }
                    }
                    catch(Exception ex)
                    {
                        _error = ex.Message;
                        // Set flag to failed
                        _ftpFileUrlError = ftpFileUrl;
                        allDone = false;
                    }
                }
                
                // Check status and set global flag according to status
                if (allDone == false)
                    _ftpState = FTP_STATE.FTP_ERROR;
                else
                    _ftpState = FTP_STATE.FTP_OK;
            }

            /// <summary>
            /// Waits 200 ms before aborting, so a transfer that is blocked in network I/O is
            /// killed.
            /// </summary>
            public void Dispose()
            {
                //// Mark thread as desponsorised
                _threadEnd = true;

                if (_thread != null)
                {
                    _threadEnd = true;
                    try
                    {
                        _thread.Join(200);
                        if (_thread.IsAlive)
                        {
                            _thread.Abort();
                        }
                    }
                    catch { }
                    finally
                    {
                        _thread = null;
                    }
                }
            }

            public override string ToString()
            {
                if (_ftpIps.Count > 0)
                    return _ftpIps[0];
                return "";
            }
        }

        #endregion
    }
}
