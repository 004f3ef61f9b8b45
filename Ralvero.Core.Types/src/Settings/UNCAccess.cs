using System;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings
{
    /// <summary>
    /// A connection to a network share (\\computer\resource) under given credentials, held until
    /// Dispose; the connection itself is made by ConnectAs.
    /// </summary>
    public class UNCAccess : IDisposable
    {
        private ConnectAs _connection;

        /// <summary>
        /// False when the share cannot be connected; a null domain means none.
        /// </summary>
        public bool NetUse(string remoteComputerName, string ressource, string user, string domain, string password)
        {
            try
            {
                _connection = new ConnectAs(@"\\" + remoteComputerName + @"\" + ressource, domain ?? "", user, password);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
        }
    }
}
