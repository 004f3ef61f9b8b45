/*
 * Runs file and folder operations on local paths and on \\server paths, wrapping each one in a
 * Connect and Disconnect pair that goes through Impersonate. Connect and Disconnect take the
 * server from the path with GetServerName. A local path gives an empty server and needs no
 * connection. A \\server path needs Login, Password and DomainName set beforehand, through the
 * properties or through ConnectToServer. Each operation returns false only when a Connect fails;
 * otherwise it runs the System.IO call and returns true without checking Disconnect. An exception
 * from the System.IO call reaches the caller, and Disconnect is not run.
 */
using System;
using System.IO;

namespace Ralvero.Core.Syst
{
    public class CFile
    {
        /// <summary>
        /// Uses a fresh instance, so no other instance's stored credentials change. Any exception,
        /// such as a null argument reaching .Length, becomes false. The arguments are passed in
        /// ConnectToServer's order: computer, domain, login, password.
        /// </summary>
        public static bool TestConnectMachine(string computer, string username, string domain, string password)
        {
            try
            {

                CFile oFile = new CFile();

                return oFile.ConnectToServer(computer, domain, username, password);
            }
            catch
            {
                return false;
            }
        }

        
        public CFile()
        {
        }

        /// <summary>
        /// Login, Password and DomainName are read by Connect and Disconnect for every \\server
        /// path, and ConnectToServer overwrites all three.
        /// </summary>
        private string _Login;
        public string Login
        {
            get { return _Login; }
            set { _Login = value; }
        }


        private string _Password;
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }


        private string _DomainName;
        public string DomainName
        {
            get { return _DomainName; }
            set { _DomainName = value; }
        }

        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// True means the connection worked, not that a file was removed, since File.Delete does
        /// not throw for a missing file.
        /// </summary>
        public bool DeleteFile(string path)
        {
            if (Connect(path))
            {
                if (this.IsPathValid(path))
                {
                    File.Delete(path);
                }
                Disconnect(path);
                return true;
            }
            return false;
        }

        public bool RenameFile(string oldPath, string newFileName)
        {
            // The && short-circuits, so a failed Connect(oldPath) skips Connect(newFileName).
            if (Connect(oldPath) && Connect(newFileName))
            {
                if (this.IsPathValid(oldPath))
                {
                    string oldDirectory = this.GetPathWithoutFileName(oldPath);
                    // A bare new name takes the old file's directory: \\srv\share\a.txt with b.txt
                    // gives \\srv\share\b.txt. Connect above saw only the bare name, which counts
                    // as a local path, so only the old path's server was connected.
                    if (this.GetPathWithoutFileName(newFileName) == string.Empty)
                    {
                        newFileName = oldDirectory + newFileName;
                    }

                    File.Move(oldPath, newFileName);
                }
                Disconnect(oldPath);
                Disconnect(newFileName);
                return true;
            }
            return false;
        }

        public bool CopyFile(string oldPath, string newPath)
        {
            if (Connect(oldPath) && Connect(newPath))
            {
                if (this.IsPathValid(oldPath) && this.IsPathValid(newPath))
                {
                    string oldDirectory = this.GetPathWithoutFileName(oldPath);
                    // A destination ending in a separator has an empty file name and takes the
                    // source's name: D:\backup\ with \\srv\share\a.txt becomes D:\backup\a.txt.
                    // This File.Copy overload does not overwrite, so an existing target throws.
                    if (System.IO.Path.GetFileName(newPath) == string.Empty)
                    {
                        newPath = newPath + System.IO.Path.GetFileName(oldPath);
                    }

                    File.Copy(oldPath, newPath);
                }

                Disconnect(oldPath);
                Disconnect(newPath);
                return true;
            }
            return false;
        }

        public bool MoveFile(string oldPath, string newPath)
        {
            if (Connect(oldPath) && Connect(newPath))
            {
                if (this.IsPathValid(oldPath) && this.IsPathValid(newPath))
                {
                    string oldDirectory = this.GetPathWithoutFileName(oldPath);
                    if (System.IO.Path.GetFileName(newPath) == string.Empty)
                    {
                        newPath = newPath + System.IO.Path.GetFileName(oldPath);
                    }
                    File.Move(oldPath, newPath);
                }

                Disconnect(oldPath);
                Disconnect(newPath);
                return true;
            }
            return false;
        }

        public bool CreateFolder(string path)
        {
            if (Connect(path))
            {
                Directory.CreateDirectory(path);
                Disconnect(path);
                return true;
            }
            return false;
        }

        public bool DeleteFolder(string path, bool recursive)
        {
            if (Connect(path))
            {
                // With recursive false, Directory.Delete throws on a non-empty folder, and it also
                // throws on a missing one.
                Directory.Delete(path, recursive);
                Disconnect(path);
                return true;
            }

            return false;
        }

        public bool MoveFolder(string pathOrigine, string pathDestination)
        {
            if (Connect(pathOrigine) && Connect(pathDestination))
            {
                Directory.Move(pathOrigine, pathDestination);
                Disconnect(pathOrigine);
                Disconnect(pathDestination);
                return true;
            }
            return false;
        }


        public bool CopyFolder(string pathOrigine, string pathDestination, bool recusirsive)
        {
            if (Connect(pathOrigine) && Connect(pathDestination))
            {
                // CreateDirectory succeeds on an existing folder, so copying into one is allowed;
                // a file already there with the same name makes File.Copy throw.
                Directory.CreateDirectory(pathDestination);

                string[] sourceFiles = Directory.GetFiles(pathOrigine);
                foreach (string file in sourceFiles)
                {
                    System.IO.FileInfo fileInfo = new FileInfo(file);
                    File.Copy(fileInfo.FullName, pathDestination + "\\" + fileInfo.Name);
                }
                if (recusirsive)
                {
                    string[] subFolders = Directory.GetDirectories(pathOrigine);
                    foreach (string subFolder in subFolders)
                    {
                        // Subfolder X of pathOrigine goes to pathDestination\X, and each level
                        // connects and disconnects both paths again.
                        CopyFolder(subFolder, pathDestination + "\\" + new DirectoryInfo(subFolder).Name, recusirsive);
                    }
                }

                Disconnect(pathOrigine);
                Disconnect(pathDestination);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Path.GetFullPath throws on an empty or malformed path, so callers get an exception
        /// rather than false.
        /// </summary>
        public bool IsPathValid(string path)
        {
            string absolutePath = Path.GetFullPath(path);
            return true;
        }

        public string GetExtention(string path)
        {
            System.IO.FileInfo fileInfo = new FileInfo(path);
            return fileInfo.Extension;
        }

        /// <summary>
        /// Removes the trailing file name, e.g. \\srv\share\a.txt gives \\srv\share\ with the
        /// trailing separator kept. A path ending in a separator has an empty file name and is
        /// returned unchanged.
        /// </summary>
        public string GetPathWithoutFileName(string path)
        {
            string pathWithoutFilename = path;
            string filename = Path.GetFileName(path);
            pathWithoutFilename = pathWithoutFilename.Substring(0, path.Length - filename.Length);
            return pathWithoutFilename;
        }



        /// <summary>
        /// Returns true for a local path, which needs no connection. A \\server path needs a
        /// non-empty Login and a successful ConnectAs; otherwise callers skip their operation.
        /// Login must be set first for a \\server path, because a null Login throws there.
        /// </summary>
        public bool Connect(string path)
        {
            string server = GetServerName(path);
            return server.Length == 0 || (_Login.Length > 0 && new Impersonate().ConnectAs(server, _DomainName, _Login, _Password));
        }

        /// <summary>
        /// The credentials are stored before the checks, so later Connect and Disconnect calls use
        /// them even when this returns false. An empty computer or login returns false without
        /// calling ConnectAs.
        /// </summary>
        public bool ConnectToServer(string computerNameOrIP, string domainName, string LogginName, string Password)
        {
            _DomainName = domainName;
            _Login = LogginName;
            _Password = Password;

            return computerNameOrIP.Length > 0 && LogginName.Length > 0 && new Impersonate().ConnectAs(computerNameOrIP, domainName, LogginName, Password);
        }

        public bool Disconnect(string path)
        {
            string server = GetServerName(path);
            // A local path skips the disconnect.
            if (server.Length > 0 && _Login.Length > 0)
            {
                if (new Impersonate().Disconnect(server) == false)
                {
                    return false;
                }
            }
            return true;
        }

        public string GetServerName(string path)
        {
            if (path.Length > 2 && path.StartsWith("\\\\"))
            {
                if (path.IndexOf("\\", 2) > 0)
                {
                    return path.Substring(0, path.IndexOf("\\", 2));
                }

                return path;
            }
            return string.Empty;
        }

    }
}
