using System;
using System.Net;
using System.IO;
using System.Text;

namespace Ralvero.Core.Http.Sources.HttpLicense
{
    public class OpenDataSource
    {
        #region Const
        private const string ContentTypeJson = "application/json; charset=utf-8";
        /// <summary>
        /// Used as the request Timeout, in milliseconds, so the limit is two seconds.
        /// </summary>
        private const int HttpTimeOutMSec = 2000;
        #endregion

        #region Private Members
        private string _domain;
        private string _pushApiUrl;
        #endregion

        #region Public Members
        public string Domain { get => _domain; set => _domain = value; }
        public string PushApiUrl { get => _pushApiUrl; set => _pushApiUrl = value; }
        #endregion

        #region Constructor
        public OpenDataSource(string domain, string pushApiUrl)
        {
            _domain = domain;
            _pushApiUrl = pushApiUrl;
        }
        #endregion

        #region Public Methods
        public bool PushDataRealTime(JsonArray jsonArray)
        {
            try
            {
                if (string.IsNullOrEmpty(_domain))
                    return false;

                if (string.IsNullOrEmpty(_pushApiUrl))
                    return false;

                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create("https://" + _domain + _pushApiUrl);
                httpRequest.Timeout = HttpTimeOutMSec;

                httpRequest.Method = "POST";
                httpRequest.ContentType = ContentTypeJson;

                byte[] bytes = Encoding.UTF8.GetBytes(jsonArray.ToJsonString());
                // The length is the count of encoded UTF-8 bytes, not string characters, so
                // non-ASCII text that takes several bytes per character is sized correctly.
                httpRequest.ContentLength = bytes.Length;
                Stream stream = httpRequest.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                // A non-success HTTP status makes GetResponse throw a WebException, which the
                // first catch handles.
                HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();

                TextReader txt = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                string str = txt.ReadToEnd();
                txt.Close();
                response.Close();
            }
            catch (WebException we)
            {
                // On a timeout or connection failure, Response is null, so the cast yields null
                // and nothing is logged.
                using (WebResponse response = we.Response)
                {
                    HttpWebResponse httpResponse = response as HttpWebResponse;
                    if (httpResponse != null)
                        Console.WriteLine("Error code: {0}", httpResponse.StatusCode);
                }
                return false;
            }
            catch (Exception exc)
            {
                string message = exc.Message;
                return false;
            }

            // True means the body was sent and a response was read without any exception; the
            // content of the response does not change the result.
            return true;
        }
        #endregion
    }
}
