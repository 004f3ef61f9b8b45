/*
 * Stores a list of acknowledgement comments or notes as one XML attribute and reads it back. Each
 * class writes an Acknowledge root with one child element, and that element's attribute holds the
 * entries joined by commas and passed through Compression.UTF8_To_CTBase64. The two-argument
 * constructor reverses this: it decodes with CTBase64_To_UTF8 and splits on commas. ToXmlString
 * and SaveTofile share GetXmldocument, and LoadFromfile reuses the constructor, so writing and
 * reading use the same layout.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Gui
{
	public class SettingsAckComments
	{
		#region Inherited

		/// <summary>
		/// Entries in stored order; because they are joined with commas, an entry containing a
		/// comma comes back as several entries after a reload.
		/// </summary>
		public List<string>	comments;

		#endregion

		#region Constants

		/// <summary>
		/// Root element name, written by GetXmldocument and searched for when loading; both sides
		/// must use the same text for a saved file to load.
		/// </summary>
		private const string	CFG_NODE_ACQNOWLEDGE="Acknowledge";

		private const string	CFG_NODE_COMMENTS			= "Comments";
		private const string	CFG_ATTR_COMMENTS			= "AttrComments";

		#endregion

		#region Constructor / Destructor

		public SettingsAckComments
		(
		)
		{
			comments=new List<string>();
		}

		/// <summary>
		/// Parses xmlString when it is non-null, otherwise fileName; with both null it returns at
		/// once with an empty list. XmlDocument parse or file errors reach the caller, while a
		/// missing root or child element only leaves the list empty.
		/// </summary>
		public SettingsAckComments
		(
			string	xmlString,
			string	fileName
		)
		{
			comments=new List<string>();

			XmlDocument doc=new XmlDocument();

			if(xmlString!=null)
			{
				doc.LoadXml(xmlString);
			}
			else
			if(fileName!=null)
			{
				doc.Load(fileName);
			}
			else
			{
				return;
			}

			XmlNode nodeAck= Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(doc,CFG_NODE_ACQNOWLEDGE);

			if(nodeAck!=null)
			{
				XmlNode nodeComments=Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeAck,CFG_NODE_COMMENTS);

				if(nodeComments!=null)
				{
					string cs;

					// If decoding throws, the raw attribute value is used instead, so undecodable
					// text still loads as it stands.
					try
					{
						cs=Ralvero.Core.Syst.Compression.CTBase64_To_UTF8(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeComments,CFG_ATTR_COMMENTS));
					}
					catch
					{
						cs=Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeComments,CFG_ATTR_COMMENTS);
					}

					if(cs!=null)
					{
						// Every comma starts a new entry: "a,b" gives ["a","b"], and an empty
						// string gives one empty entry rather than none.
						string[] scs=cs.Split(',');

						for(int ii=0; ii<scs.Length; ii++)
						{
							comments.Add(scs[ii]);
						}
					}
				}

			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds a new document from the current list on each call; for ["a","b"] the attribute
		/// holds the encoded form of "a,b".
		/// </summary>
		private XmlDocument GetXmldocument()
		{
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<"+CFG_NODE_ACQNOWLEDGE+"></"+CFG_NODE_ACQNOWLEDGE+">");

			// set comments node

			XmlNode cnode=Ralvero.Core.Syst.xml.XML_NODE_Create(doc,CFG_NODE_COMMENTS);

			string s="";

			for(int ii=0; ii<comments.Count;ii++)
			{
				if(ii>0)
				{
					s+=",";
				}

				s+=comments[ii];
			}

			s= Ralvero.Core.Syst.Compression.UTF8_To_CTBase64(s);

			XmlAttribute atts=Ralvero.Core.Syst.xml.XML_ATTR_Create(doc,CFG_ATTR_COMMENTS,s);

			Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cnode,atts);

			Ralvero.Core.Syst.xml.AddNodeToDocument(doc,cnode);
			
			return(doc);
		}


		public string	ToXmlString()
		{
			return(GetXmldocument().InnerXml);
		}

		public void	SaveTofile(string filename)
		{
			GetXmldocument().Save(filename);
		}

		/// <summary>
		/// Replaces the list reference with the one read through the file constructor, so a list
		/// object obtained earlier from the field keeps its old contents.
		/// </summary>
		public void	LoadFromfile(string filename)
		{
			SettingsAckComments loaded=new SettingsAckComments(null,filename);
			comments=loaded.comments;
		}

		#endregion
	}

	/// <summary>
	/// Same storage scheme as SettingsAckComments, using the Notes element and AttrNotes attribute
	/// under the same Acknowledge root.
	/// </summary>
	public class SettingsAckNotes
	{
		#region Inherited

		public List<string>	notes;

		#endregion

		#region Constants

		private const string	CFG_NODE_ACQNOWLEDGE="Acknowledge";

		private const string	CFG_NODE_NOTES			= "Notes";
		private const string	CFG_ATTR_NOTES			= "AttrNotes";

		#endregion

		#region Constructor / Destructor

		public SettingsAckNotes
		(
		)
		{
			notes=new List<string>();
		}

		public SettingsAckNotes
		(
			string	xmlString,
			string	fileName
		)
		{
			notes=new List<string>();

			XmlDocument doc=new XmlDocument();

			if(xmlString!=null)
			{
				doc.LoadXml(xmlString);
			}
			else
			if(fileName!=null)
			{
				doc.Load(fileName);
			}
			else
			{
				return;
			}

			XmlNode nodeAck= Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(doc,CFG_NODE_ACQNOWLEDGE);

			if(nodeAck!=null)
			{
				XmlNode nodeNotes=Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeAck,CFG_NODE_NOTES);

				if(nodeNotes!=null)
				{
					string cs;

					try
					{
						cs=Ralvero.Core.Syst.Compression.CTBase64_To_UTF8(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeNotes,CFG_ATTR_NOTES));
					}
					catch
					{
						cs=Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeNotes,CFG_ATTR_NOTES);
					}

					if(cs!=null)
					{
						string[] scs=cs.Split(',');

						for(int ii=0; ii<scs.Length; ii++)
						{
							notes.Add(scs[ii]);
						}
					}
				}

			}
		}

		#endregion

		#region Methods

		private XmlDocument GetXmldocument()
		{
			XmlDocument doc=new XmlDocument();
			doc.LoadXml("<"+CFG_NODE_ACQNOWLEDGE+"></"+CFG_NODE_ACQNOWLEDGE+">");

			// set notes node

			XmlNode cnode=Ralvero.Core.Syst.xml.XML_NODE_Create(doc,CFG_NODE_NOTES);

			string s="";

			for(int ii=0; ii<notes.Count;ii++)
			{
				if(ii>0)
				{
					s+=",";
				}

				s+=notes[ii];
			}

			s= Ralvero.Core.Syst.Compression.UTF8_To_CTBase64(s);

			XmlAttribute atts=Ralvero.Core.Syst.xml.XML_ATTR_Create(doc,CFG_ATTR_NOTES,s);

			Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cnode,atts);

			Ralvero.Core.Syst.xml.AddNodeToDocument(doc,cnode);
			
			return(doc);
		}


		public string	ToXmlString()
		{
			return(GetXmldocument().InnerXml);
		}

		public void	SaveTofile(string filename)
		{
			GetXmldocument().Save(filename);
		}

		public void	LoadFromfile(string filename)
		{
			SettingsAckNotes loaded=new SettingsAckNotes(null,filename);
			notes=loaded.notes;
		}

		#endregion
	}

	public class AppNames
	{
		#region Constants

		public const string MediaManager="CT-Center client";

		#endregion
	}

}
