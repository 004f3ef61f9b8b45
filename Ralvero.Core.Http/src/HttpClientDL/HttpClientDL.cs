/*
 * Sends a JPEG image to a prediction server as a multipart/form-data POST and turns the JSON reply
 * into a DL_Result. DlServer.DlServerRequest builds the URL and one file field, PostMultiPart
 * assembles the body bytes and posts them, and DL_Result.Deserialize parses the response text. A
 * null or blank server name skips the network and returns a fixed successful result. Any failure
 * along the way comes back as null rather than as an exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using des = System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace Ralvero.Core.Http.HttpClientDL
{
    #region Json DlServer
    public class DlServerJSon
    {
        public DlServerJSon()
        {
         }
        #region Classe commandes

        /// <summary>
        /// Shape of the server's JSON reply as filled in by JavaScriptSerializer: success stays
        /// false unless the reply sets it, and results holds the entries of the reply's results
        /// array.
        /// </summary>
        public class DL_Result
        {
            public DL_Result() 
            { 
            }
            public bool success = false;
            /*{"label": "vehicle", "p": 0.9999996423721313}])
            {"label": "cat", "p": 0.9999996423721313}])
             * Uniquement label = "vehicule" pour CVI
             * */
            public class Resultats
            {
                public const string LabelVehicle = "vehicle";
                public string label = "";
                public double probability = 0;
                // The server sends the score under the short key "p".
                public double p { get { return probability; } set { probability = value; } }

                public Resultats() { }
                /// <summary>
                /// The score is cast to int, which truncates: a probability of 0.99 prints as 0,
                /// while the simulated 50 prints as 50.
                /// </summary>
                public override string ToString() { return "label='" + label + "' score = " + ((int)(probability)).ToString(); }
                /// <summary>
                /// Null gives an empty string and an empty list gives "no results". Otherwise each
                /// entry is followed by one space, so the text ends with a space.
                /// </summary>
                public static string ResultListToString(List<Resultats> results)
                {
                    if (results == null) return "";
                    string str = "";
                    if (results.Count > 0)
                    {
                        foreach (Resultats result in results)
                            str += result.ToString() + " ";
                    }
                    else
                        str = "no results";
                    return str;
                }
            }
            public Resultats[] results;

            /// <summary>
            /// Newlines are stripped before parsing. Malformed JSON, a null string or any other
            /// serializer failure yields null, which DlServerRequest returns unchanged.
            /// </summary>
            public static DL_Result Deserialize(string strDlResult)
            {
                try
                {
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    return ser.Deserialize<DL_Result>(strDlResult.Replace("\n", ""));
                }
                catch
                {
                    return null;
                }
            }

            public override string ToString()
            {
                string str = "success=" + success.ToString();

                foreach (Resultats result in results)
                {
                    str += " " + result.ToString();
                }

                return str;
            }
        }
        #endregion Classe commandes

    }
    #endregion
    public static class DlServer
    {
        #region Methode Statique
        /// <summary>
        /// Returns null on any failure, including connection errors, HTTP error statuses raised by
        /// GetResponse as exceptions, and unreadable JSON, so callers must check for null as well
        /// as for success.
        /// </summary>
        public static DlServerJSon.DL_Result DlServerRequest(string server, int port, byte[] jpegImage)
        {
            try
            {
                // Simulation
                if (server == null || server.Trim() == "")
                {
                    // With no server configured, callers get a single vehicle result with
                    // probability 50 and success set to true, with no network call.
                    DlServerJSon.DL_Result dummyResult = new DlServerJSon.DL_Result();
                    dummyResult.results = new DlServerJSon.DL_Result.Resultats[1];
                    dummyResult.results[0] = new DlServerJSon.DL_Result.Resultats();
                    dummyResult.results[0].label = DlServerJSon.DL_Result.Resultats.LabelVehicle;
                    dummyResult.results[0].probability = 50; // Indeterminable
                    dummyResult.success = true;
                    return dummyResult;
                }

                string str = "http://" + server + ":" + port + "/api/v1/predict";

                Dictionary<string, object> postParameters = new Dictionary<string, object>();
                // The image is sent as the form field named image, with file name image.jpg and
                // type image/jpeg. The bytes go out as given; nothing checks that they are a JPEG.
                PostMultiPart.FileParameter fileParam = new PostMultiPart.FileParameter(jpegImage, "image.jpg", "image/jpeg");
                postParameters.Add("image", fileParam);

                var response = PostMultiPart.MultipartFormDataPost(str, "Someone", postParameters);

                StreamReader reader = new StreamReader(response.GetResponseStream());
                string strJson = reader.ReadToEnd();
                response.Close();

                return DlServerJSon.DL_Result.Deserialize(strJson);
            }
            catch
            {
                return null;
            }

 
        }
        #endregion

        /// <summary>
        /// Builds a multipart/form-data body in memory and posts it in one request;
        /// MultipartFormDataPost is the entry point and calls the other members.
        /// </summary>
        private static class PostMultiPart
        {
            public static HttpWebResponse MultipartFormDataPost(string postUrl, string userAgent, Dictionary<string, object> postParameters)
            {
                // Each request gets a fresh boundary: ten dashes followed by the 32 hex digits of
                // a new GUID in N format.
                string formDataBoundary = string.Format("----------{0:N}", Guid.NewGuid());
                string contentType = "multipart/form-data; boundary=" + formDataBoundary;

                byte[] formData = GetMultipartFormData(postParameters, formDataBoundary);

                return PostForm(postUrl, userAgent, contentType, formData);
            }

            private static HttpWebResponse PostForm(string postUrl, string userAgent, string contentType, byte[] formData)
            {
                HttpWebRequest request = WebRequest.Create(postUrl) as HttpWebRequest;

                // WebRequest.Create returns another request type for non-HTTP schemes, so the cast
                // can give null.
                if (request == null)
                {
                    throw new NullReferenceException("request is not a http request");
                }

                // Set up the request properties
                request.Method = "POST";
                request.ContentType = contentType;
                request.UserAgent = userAgent;
                request.CookieContainer = new CookieContainer();
                // The length of the fully built body is declared up front, and the write below
                // sends exactly that many bytes.
                request.ContentLength = formData.Length;

                // Send the form data to the request
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(formData, 0, formData.Length);
                    requestStream.Close();
                }

                return request.GetResponse() as HttpWebResponse;
            }

            /// <summary>
            /// Used for all header and field text; file contents bypass it and are written as raw
            /// bytes.
            /// </summary>
            private static readonly Encoding encoding = Encoding.UTF8;

            /// <summary>
            /// Each part is written as --boundary, its headers, a blank line and its data. Parts
            /// are separated by CRLF, and the body ends with CRLF, --boundary-- and CRLF. With the
            /// single image field used here, the body is one header block, the JPEG bytes, then the
            /// footer.
            /// </summary>
            private static byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary)
            {
                Stream formDataStream = new System.IO.MemoryStream();
                bool needsCLRF = false;

                foreach (var param in postParameters)
                {
                    // Add a CRLF to allow multiple parameters to be added.
                    // Skip it on the first parameter, add it to subsequent parameters.
                    if (needsCLRF)
                        formDataStream.Write(encoding.GetBytes("\r\n"), 0, encoding.GetByteCount("\r\n"));

                    needsCLRF = true;

                    // File parameters get filename and Content-Type headers. A null FileName falls
                    // back to the field key, and a null ContentType falls back to
                    // application/octet-stream.
                    if (param.Value is FileParameter)
                    {
                        FileParameter fileToUpload = (FileParameter)param.Value;

                        // Add just the first part of this param, since we will write the file data directly to the Stream
                        string header = string.Format(
                            "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\";\r\nContent-Type: {3}\r\n\r\n",
                            boundary,
                            param.Key,
                            fileToUpload.FileName ?? param.Key,
                            fileToUpload.ContentType ?? "application/octet-stream");

                        formDataStream.Write(encoding.GetBytes(header), 0, encoding.GetByteCount(header));

                        // Write the file data directly to the Stream, rather than serializing it to a string.
                        formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
                    }
                    else
                    {
                        // Any other value is written through string.Format, so it appears as its
                        // ToString text with no Content-Type header.
                        string postData = string.Format(
                            "--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
                            boundary,
                            param.Key,
                            param.Value);
                        formDataStream.Write(encoding.GetBytes(postData), 0, encoding.GetByteCount(postData));
                    }
                }

                // Add the end of the request.  Start with a newline
                string footer = "\r\n--" + boundary + "--\r\n";
                formDataStream.Write(encoding.GetBytes(footer), 0, encoding.GetByteCount(footer));

                // Dump the Stream into a byte[]
                formDataStream.Position = 0;
                // The stream is rewound and copied into an array of exactly its length, which
                // PostForm then sends as the Content-Length.
                byte[] formData = new byte[formDataStream.Length];
                formDataStream.Read(formData, 0, formData.Length);
                formDataStream.Close();

                return formData;
            }

            /// <summary>
            /// Raw file bytes plus an optional name and type for one form field. The shorter
            /// constructors leave FileName and ContentType null, and GetMultipartFormData replaces
            /// those with defaults.
            /// </summary>
            public class FileParameter
            {
                public byte[] File { get; set; }
                public string FileName { get; set; }
                public string ContentType { get; set; }
                public FileParameter(byte[] file) : this(file, null) { }
                public FileParameter(byte[] file, string filename) : this(file, filename, null) { }
                public FileParameter(byte[] file, string filename, string contenttype)
                {
                    File = file;
                    FileName = filename;
                    ContentType = contenttype;
                }
            }
        }
    }

}
