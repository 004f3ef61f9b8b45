/*
 * Posts a SOAP 1.1 request and returns the raw response text. The constants supply a default
 * service URL, namespace and method for callers. The method builds the envelope as a string and
 * parses it into an XmlDocument. It sends a POST with a SOAPAction header and returns the whole
 * response body without parsing it.
 */
using System;
using System.Collections.Generic;

using System.Net;
using System.IO;
using System.Xml;

namespace Ralvero.Core.Http.Soap
{
	public class Soap
	{
		public const string WebServiceUrl = @"http://127.0.0.1/RalveroWeb/dbralveroservices.asmx";
		public const string NameSpace = @"http://webservices.example/webservices/";
		public const string Method = "Login_Login";

		/// <summary>
		/// One child element of the method element, with name used as the element tag and value as
		/// its text.
		/// </summary>
		public class Parameter
		{
			public string name, value;

			public Parameter( string name, string value )
			{
				this.name = name;
				this.value = value;
			}
		}

		/// <summary>
		/// Builds the envelope by joining strings. Names go in as raw markup; values are escaped
		/// before they are added.
		/// </summary>
		public static string HttpSoapRequest( string webServiceUrl, string nameSpace, string method, List<Parameter> parameters )
		{
			try
			{
				string requete = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\">" +
									"<soapenv:Body xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
									"<" + method + " xmlns=\"" + nameSpace + "\">";

				foreach( Parameter parameter in parameters )
					requete = requete + "<" + parameter.name + ">" + System.Security.SecurityElement.Escape( parameter.value ) + "</" + parameter.name + ">";

				requete = requete + "</" + method + ">" +
									"</soapenv:Body>" +
								"</soapenv:Envelope>";

				XmlDocument xmlDoc = new XmlDocument();
				// Parsing the string makes malformed markup, such as a parameter name that is not
				// a valid element name, throw here before any request is sent.
				xmlDoc.InnerXml = requete;

				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create( webServiceUrl );
				webRequest.Timeout = 100000000;
				webRequest.Headers.Add( "SOAPAction", nameSpace.TrimEnd( '/' ) + "/" + method );
				webRequest.ContentType = "text/xml; charset=utf-8";
				webRequest.Method = "POST";

				Stream stream = webRequest.GetRequestStream();
				xmlDoc.Save( stream );
				stream.Close();

				using( WebResponse webResponse = webRequest.GetResponse() )
				{
					stream = webResponse.GetResponseStream();
					using( StreamReader rd = new StreamReader( stream ) )
					{
						string reponse = rd.ReadToEnd();

						return reponse;
					}
				}
			}
			catch( Exception ex )
			{
				// Every failure, network or parsing, is rethrown as a new Exception that wraps the
				// original, so callers must catch rather than test for null.
				throw new System.Exception( "Error Occurred in AuditAdapter.getXMLDocumentFromXMLTemplate()", ex );
			}
		}

	}
}
