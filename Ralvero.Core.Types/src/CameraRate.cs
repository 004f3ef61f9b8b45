/*
 * Holds a camera's rating and converts it to and from XML. The rating is an integer rate plus a
 * TypeRate that says where the rate came from. The XML constructor reads the Rate and Type
 * attributes of a CameraRate node. ToXmlNode writes them into a caller's document so CameraState
 * can embed them. ToXmlDoc builds a standalone document, which ToXmlString and ToFile reuse.
 * CameraState uses IsSimilarTo to compare ratings and GetClone to copy them.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types
{
	public partial class CameraState
	{

		/// <summary>
		/// Conteneur de la note d'une caméra
		/// </summary>
		/// -----------------------------------------------------------------------
		/// Projet   : CiBASE
		/// Créé le 15/09/2017
		/// -----------------------------------------------------------------------
		public class CameraRate
		{
			public const String CFG_NODE_CAMRATE = "CameraRate";

			#region Attribut Xml
			private const String CFG_ATTR_GLOBAL_RATE = "Rate";
			private const String CFG_ATTR_GLOBAL_TYPE = "Type";

			/// <summary>
			/// TYPERATE_COUNT also serves as the "unknown" value. The XML constructor falls back to
			/// it when Type is absent, empty or cannot be parsed.
			/// </summary>
			public enum TypeRate
			{
				USER, // la note provient de saisie utilisateur
				MODULO, // de 1 à 4 le modulo du cam_off par 4 est calculé
				TYPERATE_COUNT
			};
			#endregion
			#region Variables publiques

			public int rate;
			public CameraState.CameraRate.TypeRate type;

			#endregion

			#region Fonctions

			public CameraRate()
			{
			}

			/// <summary>
			/// A null node leaves the defaults: rate 0 and type USER, the first enum member.
			/// </summary>
			public CameraRate(XmlNode rootNode)
			{
				if ( rootNode != null )
				{
					try
					{
						String stringRate = Ralvero.Core.Syst.xml.XML_ATTR_Get(rootNode, CFG_ATTR_GLOBAL_RATE);
						// A missing or non-integer Rate gives 0, so "abc" and an absent attribute
						// load the same way.
						if ( stringRate != null )
							rate = Int32.Parse( stringRate );
						else
							rate = 0;
					}
					catch ( Exception )
					{
						rate = 0;
					}
					try
					{
						String stringType = Ralvero.Core.Syst.xml.XML_ATTR_Get( rootNode, CFG_ATTR_GLOBAL_TYPE );
						if ( stringType != null && stringType != "" )
						{
							// Enum.Parse matches member names case-sensitively. "MODULO" loads,
							// but "modulo" throws and ends on TYPERATE_COUNT. A numeric string
							// such as "1" is also accepted.
							type = (TypeRate)Enum.Parse( typeof( TypeRate ), stringType );
						}
						else
						{
							type = TypeRate.TYPERATE_COUNT;
						}
					}
					catch ( Exception )
					{
						type = TypeRate.TYPERATE_COUNT;
					}
				}
			}

			/// <summary>
			/// Unlike ToXmlDoc, this method rethrows a failure as a plain Exception that names the
			/// attribute, and the original exception is dropped.
			/// </summary>
			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
				XmlNode cameraRate = Ralvero.Core.Syst.xml.XML_NODE_Create( xmlDoc, CFG_NODE_CAMRATE );
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraRate, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_RATE, rate ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Rate" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraRate, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_TYPE, type.ToString() ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Type" );
				}
				return cameraRate;
			}

			// Création du document Xml associé à la classe CameraRate
			public XmlDocument ToXmlDoc()
			{
				XmlDocument xmlDoc = new XmlDocument();
				// The root element carries the same name as CFG_NODE_CAMRATE. Attribute failures
				// below are swallowed, so the document can lack Rate or Type.
				xmlDoc.LoadXml( "<CameraRate></CameraRate>" );
				try
				{
					xml.AddAtributeToDocument( xmlDoc, xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_RATE, rate ) );
				}
				catch ( Exception )
				{
				}
				try
				{
					xml.AddAtributeToDocument( xmlDoc, xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_TYPE, type.ToString() ) );
				}
				catch ( Exception )
				{
				}

				return xmlDoc;
			}

			public String ToXmlString()
			{
				XmlDocument xmlDoc = ToXmlDoc();
				return xmlDoc.InnerXml;
			}

			// Stocker les informations d'état de fonctionnement de la caméra dans un fichier sous forme d'un document Xml
			public bool ToFile( string fileName )
			{
				try
				{
					XmlDocument xmlDoc = ToXmlDoc();
					xmlDoc.Save( fileName );
					return true;
				}
				catch ( Exception )
				{
					return false;
				}
			}

			/// <summary>
			/// Two ratings match when both rate and type are equal. A null argument gives false.
			/// </summary>
			public bool IsSimilarTo(CameraRate cameraRate)
			{
				try 
				{
					if ( cameraRate == null )
						return false;

					if ( rate != cameraRate.rate )
						return false;

					if ( type != cameraRate.type )
						return false;

					return true;
				}
				catch ( Exception )
				{
					return false;
				}
			}
			public CameraRate GetClone()
			{
				CameraRate cameraRate = new CameraRate();
				cameraRate.rate = this.rate;
				cameraRate.type = this.type;
				return cameraRate;
			}


			#endregion
		}
	}
}
