namespace Ralvero.Core.Http.Server
{
    public static class HttpServer
    {
        /// <summary>
        /// Direction of an HTTP message, as logged by HttpXCamProtocol.HttpLogMsg.
        /// </summary>
        public enum HttpMessageType { Sent, Received, Error }
    }
}
