/*
 * Builds HttpWebRequest objects for camera devices, runs them and reads the replies as text or as
 * an in-memory file, decides from the reply text whether a command succeeded, and converts between
 * timezone offsets and the devices' TimeZone XML. The GetWebRequest overloads funnel into the
 * six-argument overload, which fills in the timeout read from the registry through
 * _httpTimeOutMSec when none is given. A POST body is written to the request stream while the
 * request is being built, so callers build the request first and then pass it to GetWebResponse or
 * GetWebResponseWithFileBuff. CreateGETRequest and CreatePOSTRequest may install
 * ValidateServerCertificate as the process-wide ServicePointManager callback, which affects every
 * other HTTPS request in the process.
 */
using Ralvero.Core.Http.Server;
using Ralvero.Core.Syst;
using Ralvero.Core.Types;
using Reg = Ralvero.Core.Types.Reg;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Ralvero.Core.Http.XCam
{
  public class HttpXCamProtocol
  {
    public const int XCamHttpPort = 80;
    public const int SmartCamHttpPort = 8080;

    /// <summary>
    /// Chooses the Content-Type header for POST bodies in GetWebRequest; None and Xml both fall
    /// back to form-urlencoded.
    /// </summary>
    public enum ContentType { None, Text, Json, Xml }

    /// <summary>
    /// Class used to queue all the http request for logging
    /// </summary>
    public class HttpLogMsg
    {
      /// <summary>
      /// Holds one of the SEND, RECEIVE, ERROR or OTHER constants below, as produced by
      /// HttpMessageTypeToLogType.
      /// </summary>
      public string Type { get; set; }
      public const string SEND = "SEND";
      public const string RECEIVE = "RECEIVE";
      public const string ERROR = "ERROR";
      public const string OTHER = "OTHER";

      public string Url { get; set; }
      public string PostString { get; set; }
      public string Response { get; set; }
      public string ErrorString { get; set; }

      /// <summary>
      /// Converts an <see cref="HttpServer.HttpMessageType"/> enum value in a 
      /// log friendly string.
      /// </summary>
      /// <param name="type">
      /// Type of message to convert
      /// </param>
      /// <returns>
      /// A log compliant string
      /// </returns>
      public static string HttpMessageTypeToLogType(HttpServer.HttpMessageType type)
      {
        // Any message type outside Error, Sent and Received, including values added to the enum
        // later, maps to OTHER.
        string result = OTHER;
        switch (type)
        {
          case HttpServer.HttpMessageType.Error:
            result = ERROR;
            break;
          case HttpServer.HttpMessageType.Sent:
            result = SEND;
            break;
          case HttpServer.HttpMessageType.Received:
            result = RECEIVE;
            break;
          default:
            result = OTHER;
            break;
        }
        return result;
      }

    }

    // Timeout for web requests
    private static int _httpTimeOutMSec
    {
      get
      {
        // Read from the registry each time the property is used, so a changed setting applies to
        // the next request without a restart.
        return Reg.LocalMachine.Http.XCamTimeOutMSec;
      }
    }

    /// <summary>
    /// Class that represents timezone information on XCam devices
    /// </summary>
    public class TimeZoneInfo
    {
      public static TimeZoneInfo FromLocalZone()
      {
        System.TimeZone localZone = System.TimeZone.CurrentTimeZone;

        // total offset north east positive GMT+1 = +3.600, GMT-5 = -18.000
        int offset = (int)System.TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;

        var timeZoneInfo = new TimeZoneInfo();
        // Integer division truncates toward zero, so hours and minutes share the sign: -330
        // minutes gives -5 hours and -30 minutes, and +330 gives 5 and 30.
        timeZoneInfo.stOffsetHours = offset / 60;
        timeZoneInfo.stOffsetMinutes = offset - timeZoneInfo.stOffsetHours * 60;

        return timeZoneInfo;
      }

      /// <summary>
      /// A null argument yields a zero offset rather than null; any exception during conversion
      /// yields null.
      /// </summary>
      public static TimeZoneInfo FromTimeZoneOffset(HttpXCamV21.TimeZoneOffset timeZoneOffset)
      {
        try
        {
          var timeZoneInfo = new TimeZoneInfo();
          if (timeZoneOffset != null)
          {
            timeZoneInfo.stOffsetHours = timeZoneOffset.STOffsetMn / 60;
            timeZoneInfo.stOffsetMinutes = timeZoneOffset.STOffsetMn - timeZoneInfo.stOffsetHours * 60;
          }
          return timeZoneInfo;
        }
        catch
        {
          return null;
        }
      }

      /// <summary>
      /// Expects a root element whose STOffset attribute reads "hours:minutes", for example "5:30"
      /// giving 5 and 30; a missing attribute, missing colon or unparsable number makes the method
      /// return null.
      /// </summary>
      public static TimeZoneInfo FromXmlStr(string xml)
      {
        try
        {
          var xmlDocument = new XmlDocument();
          xmlDocument.LoadXml(xml);
          var timeZoneNode = xmlDocument.FirstChild;
          var timeZoneInfo = new TimeZoneInfo();
          var timeZoneStOffset = timeZoneNode.Attributes.GetNamedItem("STOffset").Value;
          var timeZoneStOffsetSplit = timeZoneStOffset.Split(':');

          timeZoneInfo.stOffsetHours = int.Parse(timeZoneStOffsetSplit[0]);
          timeZoneInfo.stOffsetMinutes = int.Parse(timeZoneStOffsetSplit[1]);

          return timeZoneInfo;
        }
        catch
        {
          return null;
        }
      }

      /// <summary>
      /// Produces a TimeZone element with STOffset as hours followed by two-digit minutes, e.g. 5
      /// and 0 give "5:00", which FromXmlStr can read back.
      /// </summary>
      public string ToXmlString()
      {
        var xmlDocument = new XmlDocument();
        var timeZoneNode = xml.XML_NODE_Create(xmlDocument, "TimeZone");
        xml.XML_NODE_AppendAttribute(
          timeZoneNode,
          xml.XML_ATTR_Create(
            xmlDocument,
            "STOffset",
            stOffsetHours + ":" + stOffsetMinutes.ToString("00")
          )
        );
        return timeZoneNode.OuterXml;
      }

      /// <summary>
      /// Offset from UTC, positive east of Greenwich; the minutes carry the same sign as the hours
      /// when built from a minute count.
      /// </summary>
      public int stOffsetHours = 0;
      public int stOffsetMinutes = 0;
    }

    protected static string TimeZoneToXmlString(TimeZoneInfo timeZoneInfo)
    {
      return timeZoneInfo.ToXmlString();
    }

    /// <summary>
    /// Passing null post data makes the final overload issue a GET.
    /// </summary>
    protected static HttpWebRequest GetWebRequest(string ip, int port, string user, string pwd, string cmd)
    {
      return GetWebRequest(ip, port, user, pwd, cmd, (string)null);
    }

    protected static HttpWebRequest GetWebRequest(string ip, int port, string user, string pwd, string cmd, string postData)
    {
      string request = "";
      if (port > 0)
      {
        request = "http://" + ip + ":" + port + "/" + cmd;
      }
      else
      {
        request = "http://" + ip + "/" + cmd;
      }
      return GetWebRequest(request, user, pwd, postData);
    }

    protected static HttpWebRequest GetWebRequest(string ip, int port, string user, string pwd, string cmd, ContentType contentType, string postData)
    {
      string request = "";
      if (port > 0)
      {
        request = "http://" + ip + ":" + port + "/" + cmd;
      }
      else
      {
        request = "http://" + ip + "/" + cmd;
      }
      return GetWebRequest(request, user, pwd, contentType, postData);
    }

    protected static HttpWebRequest GetWebRequest(string request, string user, string pwd, string postData)
    {
      return GetWebRequest(request, user, pwd, ContentType.None, postData);
    }

    /// <summary>
    /// Uses the registry timeout; the overload with an explicit timeOutMSec skips the registry
    /// lookup.
    /// </summary>
    protected static HttpWebRequest GetWebRequest(string request, string user, string pwd, ContentType contentType, string postData)
    {
      return GetWebRequest(request, user, pwd, contentType, postData, _httpTimeOutMSec);
    }

    protected static HttpWebRequest GetWebRequest(string request, string user, string pwd, ContentType contentType, string postData, int timeOutMSec)
    {
      HttpWebRequest req = (HttpWebRequest)WebRequest.Create(request);
      req.Credentials = new NetworkCredential(user, pwd);
      req.Timeout = timeOutMSec;
      // An empty or null body selects GET; any text selects POST.
      if (String.IsNullOrEmpty(postData))
      {
        req.Method = "GET";
        req.KeepAlive = true;
      }
      else
      {
        req.Method = "POST";
        req.KeepAlive = true;
        switch (contentType)
        {
          case ContentType.Json:
            req.ContentType = "application/json";
            break;
          case ContentType.Text:
            req.ContentType = "text/html";
            break;
          case ContentType.None:
          case ContentType.Xml:
          default:
            req.ContentType = "application/x-www-form-urlencoded";
            break;
        }
        // The body is encoded as ASCII, so characters outside that range are replaced before
        // sending.
        ASCIIEncoding encoding = new ASCIIEncoding();
        byte[] data = encoding.GetBytes(postData);
        req.ContentLength = data.Length;
        // Opening the request stream starts the connection, so this method can throw network
        // errors even before any response is requested.
        Stream sw = req.GetRequestStream();
        sw.Write(data, 0, data.Length);
        sw.Close();
      }
      return req;
    }

    /// <summary>
    /// Public variant that takes an explicit timeout and builds the URL the same way as the
    /// protected overloads, omitting the port when it is zero or less.
    /// </summary>
    public static HttpWebRequest GetWebRequest(string ip, int port, string user, string pwd, string cmd, ContentType contentType, string postData, int timeOutMSec)
    {
      string request = "";
      if (port > 0)
      {
        request = "http://" + ip + ":" + port + "/" + cmd;
      }
      else
      {
        request = "http://" + ip + "/" + cmd;
      }
      return GetWebRequest(request, user, pwd, contentType, postData, timeOutMSec);
    }

    /// <summary>Do the http request and get the response</summary>
    /// <param name="req"></param>
    /// <returns></returns>
    public static string GetWebResponse(HttpWebRequest req)
    {
      string response = "";
      // Disposing the response releases the connection so a kept-alive connection can be reused;
      // the body is always decoded as UTF-8 whatever the server declares.
      using (var resp = (HttpWebResponse)req.GetResponse())
      {
        var respText = new StreamReader(resp.GetResponseStream(), Encoding.UTF8);
        response = respText.ReadToEnd();
        resp.Close();
      }
      return response;
    }

    /// <summary>
    /// Returns the file name from Content-Disposition, or null if that header is absent, together
    /// with the whole body copied into memory.
    /// </summary>
    public static Tuple<string, Stream> GetWebResponseWithFileBuff(HttpWebRequest req)
    {
      Tuple<string, Stream> result = null;
      using (var resp = (HttpWebResponse)req.GetResponse())
      {
        // Strips the fixed prefix and all quotes, so `attachment; filename="a.jpg"` becomes a.jpg;
        // a header in any other form is returned with only its quotes removed.
        string requestFileName = (resp.Headers["Content-Disposition"] != null) ? resp.Headers["Content-Disposition"].Replace("attachment; filename=", "").Replace("\"", "") : null;

        MemoryStream ms = new MemoryStream();
        // CopyTo leaves the MemoryStream positioned at its end, so a reader has to seek back to
        // zero before reading the body.
        resp.GetResponseStream().CopyTo(ms);

        result = new Tuple<string, Stream>(requestFileName, ms);

        resp.Close();
      }
      return result;
    }

    /// <summary>
    /// Tests if an http response for a request,possibly xcam, is a success or failure.<para/>
    /// Log failures in camera log
    /// </summary>
    /// <param name="response">Response text from xCam or similar obtained using HttpWebRequest.getResponse()</param>
    /// <param name="ip">IP of the camera used, only for debugging, can be "" or anything</param>
    /// <param name="url">Offending url, only for logging, can be "" or anything</param>
    /// <returns>true if the request succeeded</returns>
    public static bool HasSucceeded(string response, string ip, string url)
    {
      bool succ = false;
      // Success is recognised only from these reply texts, compared without regard to case:
      // exactly "ok", anything containing "ok command", exactly "yes", or text beginning with the
      // licenses heading.
      if (response.ToLower() == "ok") succ = true;
      if (response.ToLower().Contains("ok command")) succ = true;
      if (response.ToLower() == "yes") succ = true;
      if (response.StartsWith("Third Party Software Licenses", StringComparison.InvariantCultureIgnoreCase)) succ = true;
      // Only failures are written to the camera log, with the ip and url included purely as
      // context.
      if (!succ) CLog.Log("Ralvero.Core.Http", -1, -1, CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE_S.XCAM_HTTP_REQ, CLog.CT_FUNCTION._700, ip, "Http request failed : " + url + " resp=" + response);
      return succ;
    }

    /// <summary>
    /// Unlike GetWebRequest, the port is always written into the URL and action is appended
    /// directly after it, so action has to begin with "/".
    /// </summary>
    protected static HttpWebRequest CreateGETRequest(string ip, int port, string user, string pwd, int timeOutMSec, string action, bool useSecureConnection = false)
    {
      string protocol = "http";
      if (useSecureConnection)
      {
        protocol = "https";
        // The callback is installed only when none is set, so a callback registered elsewhere in
        // the process is kept and this one then never runs.
        if (ServicePointManager.ServerCertificateValidationCallback == null)
          ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
      }

      HttpWebRequest req = (HttpWebRequest)WebRequest.Create(protocol + "://" + ip + ":" + port + action);
      req.Credentials = new NetworkCredential(user, pwd);
      req.Method = "GET";
      req.Timeout = timeOutMSec;
      req.KeepAlive = true;
      return req;
    }

    /// <summary>
    /// Same URL and HTTPS rules as CreateGETRequest; the body is sent while the request is built
    /// and no Content-Type header is set.
    /// </summary>
    protected static HttpWebRequest CreatePOSTRequest(string ip, int port, string user, string pwd, int timeOutMSec, string action, string data, bool useSecureConnection = false)
    {
      string protocol = "http";
      if (useSecureConnection)
      {
        protocol = "https";
        if (ServicePointManager.ServerCertificateValidationCallback == null)
          ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
      }

      HttpWebRequest req = (HttpWebRequest)WebRequest.Create(protocol + "://" + ip + ":" + port + action);
      req.Credentials = new NetworkCredential(user, pwd);
      req.Method = "POST";
      req.Timeout = timeOutMSec;
      req.KeepAlive = true;
      byte[] buff = Encoding.ASCII.GetBytes(data);
      req.ContentLength = buff.Length;
      Stream sw = req.GetRequestStream();
      sw.Write(buff, 0, buff.Length);
      sw.Close();

      return req;
    }

    /// <summary>
    /// Test whether server certificate is valid
    /// </summary>
    public static bool ValidateServerCertificate(System.Object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
    {
      // Accepts a certificate only when the framework reports no policy errors at all.
      return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }
  }
}
