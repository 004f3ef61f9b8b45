/*
 * Holds an equipment status report as a tree of InfoGeneric nodes, each carrying typed Tag values,
 * child nodes and encoder video input descriptions, and moves that tree to and from XML. The
 * EqtInfoState wrapper owns at most one root node: its string constructor parses
 * EqtInfo/InfoGeneric from XML, ToXmlString writes the same shape back, and its comparison methods
 * diff two snapshots. A node's State is derived on each read by rolling up its tags' Comm, Error
 * and Warning results and its children's states, with no-response outranking error and error
 * outranking warning. Most static Tag builders decide how a condition rolls up by where they put
 * its threshold: the comm, error or warning slot. Each node keeps its tags twice, as local Tag and
 * as Syst.Base.Tag, and the add methods keep the two lists matched by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using Ralvero.Core.Syst;
using System.Globalization;
using Ralvero.Core.Controls.Languages;
using System.Xml.Serialization;
using Ralvero.Core.Types.Base;
using static Ralvero.Core.Types.CT_Registry.CT_Registry_DataBase;
using Ralvero.Core.Types.Syst.Base;

namespace Ralvero.Core.Types.Equipment
{
	/// <summary>
	/// Thin wrapper around one optional root InfoGeneric. Text, XML and state queries delegate to
	/// that node. When it is absent they fall back to an empty string, null or NORESPONSE,
	/// depending on the member.
	/// </summary>
	public class EqtInfoState
	{
		/// <summary>
		/// Filled by the string constructor or assigned directly by callers. GetClone gives the
		/// copy a shallow clone of this node rather than the same instance, so the two wrappers can
		/// later hold different roots.
		/// </summary>
		public InfoGeneric eqtInfoGeneric = null;

		#region LOCAL
		/// <summary>
		/// Root element of the wrapper document that ToXmlString builds. The string constructor
		/// never tests for this name; it asks XML_NODE_FindFromRoot for the EqtInfo element
		/// instead.
		/// </summary>
		public const string DOC_ROOT_NODE = "RootEqt";
		public const string CFG_NODE_EQTINFO = "EqtInfo";
		#endregion

		public EqtState eqtState
		{
			get
			{
				if (eqtInfoGeneric != null)
				{
					// The root's State is recomputed from the whole tree on each read, so two
					// reads can differ if tags or children change in between.
					return eqtInfoGeneric.State;
				}
				// With no parsed info, the equipment is reported as not responding rather than
				// ready.
				return EqtState.NORESPONSE();
			}
		}

		/// <summary>
		/// Leaves eqtInfoGeneric null, so eqtState reads NORESPONSE and ToXmlString returns null
		/// until a node is assigned.
		/// </summary>
		public EqtInfoState()
		{
		}

		#region CONSTRUCTOR
		/// <summary>
		/// Null, empty or malformed XML leaves eqtInfoGeneric null and swallows the error. eqtState
		/// then reports NORESPONSE.
		/// </summary>
		public EqtInfoState(string xmlString)
		{
			// Empty input returns before any XmlDocument is created. It leaves the same empty
			// state that a parse failure would, so callers cannot tell the two apart.
			if (xmlString == null || xmlString == "")
			{
				return;
			}

			try
			{
				XmlDocument xmlDoc = new XmlDocument();

				xmlDoc.LoadXml(xmlString);
				// The EqtInfo element is looked up from the document root, and only its first
				// InfoGeneric child is read.
				XmlNode xmlRootNode = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_EQTINFO);
				if (xmlRootNode == null)
				{
					return;
				}

				XmlNode xmlChildNode = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(xmlRootNode, InfoGeneric.CFG_NODE_NAME);
				if (xmlChildNode != null)
				{
					// The InfoGeneric constructor builds the whole subtree from this element and
					// recurses into nested InfoGeneric children, so this one call loads every
					// level of the tree.
					eqtInfoGeneric = new InfoGeneric(xmlChildNode);
				}
			}
			catch(Exception)
			{

			}
		}
		#endregion

		#region STRING
		/// <summary>
		/// Delegates to InfoGeneric.ToString, which prints the header line, the critical tags and
		/// each child block. An empty state gives an empty string, never null.
		/// </summary>
		public override string ToString()
		{
			if (eqtInfoGeneric != null)
			{
				return eqtInfoGeneric.ToString();
			}
			return "";
		}

		/// <summary>
		/// Never returns null. A null languages argument, a missing node or any exception from the
		/// node's text building all give an empty string. ToXmlString, by contrast, returns null
		/// when there is no node.
		/// </summary>
		public string ToLanguageString(Languages languages)
		{
			try
			{
				if (languages == null)
				{
					return "";
				}
				String str = "";

				if (eqtInfoGeneric != null)
				{
					str += eqtInfoGeneric.ToLanguageString(languages);
				}

				return str;
			}
			catch (Exception)
			{
				return "";
			}
		}
		#endregion

		#region XML
		/// <summary>
		/// Returns null when there is no info, so ToXmlString returns null and callers must check
		/// for it.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			// The EqtInfo element belongs to xmlDoc but is not attached to it here. ToXmlString
			// places it in its own document; any other caller must append the returned node
			// itself.
			XmlNode xmlRootNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_EQTINFO);
			if (eqtInfoGeneric != null)
			{
				Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlRootNode, eqtInfoGeneric.ToXmlNode(xmlDoc));
			}
			else
			{
				return null;
			}

			return xmlRootNode;
		}

		public string ToXmlString()
		{
			XmlDocument xmlDoc = new XmlDocument();
			// A RootEqt wrapper document is built first, and the EqtInfo node is created and owned
			// by this same document.
			xmlDoc.LoadXml("<" + DOC_ROOT_NODE + ">" + "</" + DOC_ROOT_NODE + ">");

			XmlNode xmlNode = ToXmlNode(xmlDoc);

			if (xmlNode == null)
			{
				return null;
			}

			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, xmlNode);

			// InnerXml of the document includes the RootEqt element, so the returned text always
			// carries that wrapper around the EqtInfo content.
			return xmlDoc.InnerXml;
		}
		#endregion

		/// <summary>
		/// The inner InfoGeneric clone is shallow, so the copy shares Tag objects, children and
		/// encoder inputs with this instance.
		/// </summary>
		public EqtInfoState GetClone()
		{
			// Starts from the parameterless constructor, so copying an empty state gives an empty
			// state, not a blank InfoGeneric.
			EqtInfoState	eqtInfoState = new EqtInfoState();
			if (eqtInfoGeneric != null)
			{
				eqtInfoState.eqtInfoGeneric = (InfoGeneric)eqtInfoGeneric.GetClone();
			}
			return eqtInfoState;
		}

		#region COMPARE
		public bool IsSimilarTo(EqtInfoState eqtInfoState)
		{
			try
			{
				// A null argument is never similar, even when this instance is empty too. Two
				// empty instances compare equal only through the XML check below, where both sides
				// serialize to null.
				if (eqtInfoState == null)
				{
					return false;
				}

				// Similarity means identical serialized XML, so tag order and float rounding
				// count. If both sides have no eqtInfoGeneric, both serialize to null and compare
				// equal.
				if (ToXmlString() != eqtInfoState.ToXmlString())
				{
					return false;
				}

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Sub-nodes are matched by CameraId. Only the first match on the other side is compared,
		/// thanks to the break. A node with no match on the other side adds no change, unless the
		/// counts differ.
		/// </summary>
		public bool ContainErrorChange (EqtInfoState eqtInfoState)
		{
			try
			{
				if (eqtInfoState == null)
				{
					return false;
				}

				// If either side has no eqtInfoGeneric, an exception is thrown and caught below,
				// and the method returns false, meaning no change.
				if (eqtInfoGeneric.nodesInfoGeneric.Count != eqtInfoState.eqtInfoGeneric.nodesInfoGeneric.Count)
				{
					return true;
				}

				// Check eqtInfoGeneric.State.
				if (eqtInfoGeneric.State != eqtInfoState.eqtInfoGeneric.State)
				{
					return true;
				}

				// Check all nodesInfoGeneric states.
				foreach (InfoGeneric subNodeInfoGeneric1 in eqtInfoGeneric.nodesInfoGeneric)
				{
					// A missing or non-integer CameraId reads as -1. All such nodes then pair with
					// the first -1 node on the other side.
					int id1 = subNodeInfoGeneric1.GetTagValueInt(Tag.GenericTags.CameraId.ToString());
					String name1 = subNodeInfoGeneric1.GetTagValueString(Tag.GenericTags.CameraName.ToString());
					bool active1 = subNodeInfoGeneric1.GetTagValueBool(Tag.GenericTags.CameraActive.ToString());
					bool inhib1 = subNodeInfoGeneric1.GetTagValueBool(Tag.GenericTags.CameraInhib.ToString());
					bool videoError1 = subNodeInfoGeneric1.GetTagValueBool(Tag.GenericTags.VideoError.ToString());
					bool commError1 = subNodeInfoGeneric1.GetTagValueBool(Tag.GenericTags.CommError.ToString());

					// For each node on this side, the other side's list is scanned from its start.
					// With 10 cameras on each side that is up to 100 pairings, and each pairing
					// reads six tags by linear search.
					foreach (InfoGeneric subNodeInfoGeneric2 in eqtInfoState.eqtInfoGeneric.nodesInfoGeneric)
					{
						int id2 = subNodeInfoGeneric2.GetTagValueInt(Tag.GenericTags.CameraId.ToString());
						String name2 = subNodeInfoGeneric2.GetTagValueString(Tag.GenericTags.CameraName.ToString());
						bool active2 = subNodeInfoGeneric2.GetTagValueBool(Tag.GenericTags.CameraActive.ToString());
						bool inhib2 = subNodeInfoGeneric2.GetTagValueBool(Tag.GenericTags.CameraInhib.ToString());
						bool videoError2 = subNodeInfoGeneric2.GetTagValueBool(Tag.GenericTags.VideoError.ToString());
						bool commError2 = subNodeInfoGeneric2.GetTagValueBool(Tag.GenericTags.CommError.ToString());

						if (id1 == id2) // Cameras compare.
						{
							// The four flags are tested in the order active, inhibition, video
							// error, comm error. The first difference ends the whole method with
							// true.
							if (active1 != active2)
							{
								return true;
							}

							if (inhib1 != inhib2)
							{
								return true;
							}

							if (videoError1 != videoError2)
							{
								return true;
							}

							if (commError1 != commError2)
							{
								return true;
							}
							break;
						}
					}
				}

				// Reached only when the counts, the root State and the four flags of every matched
				// camera all agree.
				return false;
			}
			catch
			{
				return false;
			}		
		}
		#endregion

		#region InfoGeneric
		/// <summary>
		/// One node of the equipment tree. type and id identify it, tags and tagExList carry its
		/// variables in two forms, nodesInfoGeneric holds child nodes and encoderInputs its video
		/// inputs. State is computed from tags and children on each read rather than stored.
		/// </summary>
		public class InfoGeneric : EqtInfoBase
		{
			#region LOCAL
			/// <summary>
			/// Element name used both when writing this node and when recognizing nested child
			/// nodes while parsing. EqtInfoState also looks for it under EqtInfo.
			/// </summary>
			public const String CFG_NODE_NAME = "InfoGeneric";
			private const String CFG_ATTR_TYPE = "Type";
			private const String CFG_ATTR_ID = "Id";
			private const String PROP_TYPE = "type";
			private const String PROP_ID = "id";
			private const String PROP_TAGS = "tags";
			private const String PROP_TAGEXLIST = "tagExList";
			private const String PROP_NODEINFOGENERIC = "nodesInfoGeneric";
			private const String PROP_ENCODERINPUTS = "encoderInputs";
			#endregion
			#region PROPERTIES
			public	EqtType		type = EqtType.CAMERA_IP();
			/// <summary>
			/// -1 marks an unnumbered node. ToString and ToLanguageString then print the type
			/// without a number.
			/// </summary>
			public	int			id = -1;
			/// <summary>
			/// Local Tag form of the node's variables. State, GetTag, the GetTagValue readers,
			/// Contains and all the text output read only this list.
			/// </summary>
			public	List<Tag>	tags = new List<Tag>();
			/// <summary>
			/// Syst.Base.Tag form of the same variables. It is written as Tag elements and compared
			/// in IsSimilarTo, but State and the value readers never look at it.
			/// </summary>
			public	List<Syst.Base.Tag>	tagExList = new List<Syst.Base.Tag>();
			/// <summary>
			/// Child nodes. Their State rolls into this node's State, and they are written and
			/// compared recursively. GetClone shares them with the copy instead of cloning them.
			/// </summary>
			public	List<InfoGeneric>	nodesInfoGeneric = new List<InfoGeneric>();
			/// <summary>
			/// Video inputs, written and read as VideoInput elements. They play no part in State.
			/// </summary>
			public	List<EncoderVideoInput>	encoderInputs = new List<EncoderVideoInput>();
			#endregion
			#region READONLY PROPERTIES
			public EqtState State
			{
				get
				{
					// An InfoGeneric with no tags at all rolls up to NORESPONSE, even when its
					// children are healthy. An empty node therefore reads as unreachable, not as
					// ready.
					if (tags == null || tags.Count == 0)
					{
						return EqtState.NORESPONSE();
					}

					bool bHasNoResponseError = false;
					bool bHasInternalError = false;
					bool bHasWarnings = false;

					// Each tag is tested for Comm and also for Error or Warning. Because of the
					// else-if, a tag that trips both Error and Warning only raises the error flag.
					// The result is the same because error outranks warning below.
					foreach (Tag tag in tags)
					{
						if (tag.Comm == true)
						{
							bHasNoResponseError = true;
						}
						if (tag.Error == true)
						{
							bHasInternalError = true;
						}
						else if (tag.Warning == true)
						{
							bHasWarnings = true;
						}
					}

					// Children roll up by their own computed State, which recurses. The getter
					// walks the whole subtree again on each comparison, so deep trees cost several
					// passes.
					foreach (InfoGeneric subNodeInfoGeneric in nodesInfoGeneric)
					{
						if (subNodeInfoGeneric.State == EqtState.NORESPONSE())
						{
							bHasNoResponseError = true;
						}
						else if (subNodeInfoGeneric.State == EqtState.ERROR())
						{
							bHasInternalError = true;
						}
						else if (subNodeInfoGeneric.State == EqtState.WARNING())
						{
							bHasWarnings = true;
						}
					}

					// Priority Management.
					if (bHasNoResponseError == true)
					{
						// Example: one tag in Warning and a child in ERROR give ERROR. Adding a
						// single Comm tag anywhere in the subtree turns the result into
						// NORESPONSE.
						return EqtState.NORESPONSE();
					}
					else if (bHasInternalError == true)
					{
						return EqtState.ERROR();
					}
					else if (bHasWarnings == true)
					{
						return EqtState.WARNING();
					}
					else
					{
						// READY needs at least one tag, no Comm, Error or Warning on any tag here,
						// and no NORESPONSE, ERROR or WARNING state in any child.
						return EqtState.READY();
					}
				}
			}
			#endregion
			#region METHODS

			/// <summary>
			/// Duplicates are detected by name in the list being added to. An existing name leaves
			/// both lists untouched, so the first tag with a given name stays.
			/// </summary>
			public void	AddTag(Syst.Base.Tag tag)
			{
				for (int i=0; i<tagExList.Count; i++)
				{
					if (tagExList[i].Name == tag.Name)
					{
						return;
					}
				}

				tagExList.Add(tag);
				// Each tag is kept in both forms, a local Tag and a Syst.Base.Tag. Both lists must
				// stay in step by name for State, serialization and Clear to agree.
				tags.Add (new Tag(tag));
			}

			/// <summary>
			/// Mirrors the overload above. Here the duplicate check runs on tags, and tagExList
			/// receives a converted copy of the same tag.
			/// </summary>
			public void	AddTag(Tag tag)
			{
				for (int i=0; i<tags.Count; i++)
				{
					if (tags[i].Name == tag.Name)
					{
						return;
					}
				}

				tags.Add(tag);
				tagExList.Add (new Syst.Base.Tag(tag));
			}

			/// <summary>
			/// Replaces by name in both lists, or appends: tags gets a converted copy, tagExList
			/// this same instance.
			/// </summary>
			public void	AddOrUpdateTag(Syst.Base.Tag tag)
			{
				bool	bFound = false;
				// bFound ends the loop at the first match. If a name already occurs twice, only
				// the first entry is replaced.
				for (int i=0; i<tags.Count && bFound == false; i++)
				{
					if (tags[i].Name == tag.Name)
					{
						bFound = true;
						tags[i] = new Tag(tag);
					}
				}
				if (bFound == false)
				{
					tags.Add(new Tag(tag));
				}

				bFound = false;
				// The second scan matches on tagExList independently. A name present in only one
				// list is replaced there and appended to the other, which brings the two lists
				// back in step.
				for (int i=0; i<tagExList.Count && bFound == false; i++)
				{
					if (tagExList[i].Name == tag.Name)
					{
						bFound = true;
						tagExList[i] = tag;
					}
				}
				if (bFound == false)
				{
					tagExList.Add(tag);
				}
			}

			/// <summary>
			/// Replaces by name in both lists, or appends. The early return stops the scan after
			/// the tagExList replacement.
			/// </summary>
			public void	AddOrUpdateTag(Tag tag)
			{
				bool	bFound = false;
				for (int i=0; i<tags.Count && bFound == false; i++)
				{
					if (tags[i].Name == tag.Name)
					{
						bFound = true;
						// In this overload the caller's instance goes into tags directly, while
						// tagExList receives a new Syst.Base conversion. This is the reverse of
						// the Syst.Base overload above.
						tags[i] = tag;
					}
				}
				if (bFound == false)
				{
					tags.Add(tag);
				}

				bFound = false;
				for (int i=0; i<tagExList.Count && bFound == false; i++)
				{
					if (tagExList[i].Name == tag.Name)
					{
						bFound = true;
						tagExList[i] = new Syst.Base.Tag(tag);
						return;
					}
				}
				if (bFound == false)
				{
					tagExList.Add(new Syst.Base.Tag(tag));
				}
			}

			/// <summary>
			/// Returns the first tag whose Name equals the argument exactly (ordinal and
			/// case-sensitive), or null when none does. ToLanguageString relies on the null result
			/// to skip missing tags.
			/// </summary>
			public Tag	GetTag(String name)
			{
				foreach (Tag tag in tags)
				{
					if (tag.Name == name)
					{
						return tag;
					}
				}
				return null;
			}

			/// <summary>
			/// Returns false when the tag is missing, has a null value or is not Bool-typed. A
			/// missing tag and a false value are indistinguishable.
			/// </summary>
			public bool GetTagValueBool(String name)
			{
				try
				{
					foreach (Tag tag in tags)
					{
						if (tag.Name == name)
						{
							if (tag.Value != null)
							{
								if (tag.dataType == Tag.DataType.Bool || tag.dataType == Tag.DataType.Boolean)
								{
									// The cast unboxes the value. A value that is not a boxed bool
									// throws, and the catch below returns false.
									return (bool)(tag.Value);
								}
								else
								{
									return false;
								}
							}
							else
							{
								return false;
							}
						}
					}
					return false;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Returns -1 for a missing tag, a null value, non-numeric text or other types. String
			/// values parse with int.TryParse. Float values truncate toward zero, so "7.9" gives 7
			/// and "-7.9" gives -7. The float text is parsed with the thread culture.
			/// </summary>
			public int GetTagValueInt(String name)
			{
				try
				{
					foreach (Tag tag in tags)
					{
						if (tag.Name == name)
						{
							if (tag.Value != null)
							{
								if (tag.dataType == Tag.DataType.Int)
								{
									// Unboxing needs a boxed Int32. A tag built from an int or
									// parsed as Int holds one; any other content throws into the
									// catch and gives -1.
									return (int)(tag.Value);
								}
								else if (tag.dataType == Tag.DataType.String)
								{
									int i = -1;
									// Example: the text "42" gives 42, while "4x", "" or "3.0"
									// fail TryParse and give -1.
									if (int.TryParse(tag.Value.ToString(), out i) == false)
									{
										i = -1;
									}
									return i;
								}
								else if (tag.dataType == Tag.DataType.Float)
								{
									int i = -1;
									float f = -1;
									if (float.TryParse(tag.Value.ToString(), out f) == true)
									{
										i = (int)f;
									}
									return i;
								}
								else
								{
									return -1;
								}
							}
							else
							{
								return -1;
							}
						}
					}
					return -1;
				}
				catch
				{
					return -1;
				}
			}

			/// <summary>
			/// A missing tag and a null value both give an empty string.
			/// </summary>
			public String GetTagValueString(String name)
			{
				try
				{
					foreach (Tag tag in tags)
					{
						if (tag.Name == name)
						{
							if (tag.Value != null)
							{
								// The value text is returned as stored. Tag.ToString decodes
								// String values through CTBase64_To_UTF8, but this reader does
								// not, so encoded text comes back encoded.
								return tag.Value.ToString();
							}
							else
							{
								return "";
							}
						}

					}
					return "";
				}
				catch
				{
					return "";
				}
			}

			/// <summary>
			/// String-typed tags always give -1, even when the text is numeric. Int values widen to
			/// float.
			/// </summary>
			public float GetTagValueFloat(String name)
			{
				try
				{
					foreach (Tag tag in tags)
					{
						if (tag.Name == name)
						{
							if (tag.Value != null)
							{
								if (tag.dataType == Tag.DataType.Int)
								{
									// Int values unbox as int first and then widen, so 7 becomes
									// 7.0f.
									return (float)(int)(tag.Value);
								}
								else if (tag.dataType == Tag.DataType.String)
								{
									return -1;
								}
								else if (tag.dataType == Tag.DataType.Float)
								{
									// Needs a boxed Single. Any other content throws, and the
									// catch returns -1.
									return (float)(tag.Value);
								}
								else
								{
									return -1;
								}
							}
							else
							{
								return -1;
							}
						}
					}
					return -1;
				}
				catch
				{
					return -1;
				}
			}

			/// <summary>
			/// The search recurses into child nodes and compares the value text. A null value on
			/// either side throws, the exception is caught, and the whole search returns false.
			/// </summary>
			public bool Contains(Tag tag)
			{
				try
				{
					foreach (Tag tagTmp in tags)
					{
						// Example: searching for CameraId with value 5 matches a tag of that name
						// whose value prints as 5, whether it is stored as Int or as String.
						// dataType and the thresholds are ignored.
						if (tagTmp.Name == tag.Name && tagTmp.Value.ToString() == tag.Value.ToString())
						{
							return true;
						}
					}

					foreach (InfoGeneric infoGenericTmp in nodesInfoGeneric)
					{
						if (infoGenericTmp.Contains(tag) == true)
						{
							return true;
						}
					}
					return false;
				}
				catch
				{
					return false;
				}
			}
			#endregion
			/// <summary>
			/// The index moves forward only when nothing is removed, so consecutive matches are not
			/// skipped. The external protocol object is compared with == against a new instance
			/// built from the enum.
			/// </summary>
			public void	Clear(EqtInfoState.Tag.Protocol protocol)
			{
				int	i = 0;
				while (i < tags.Count)
				{
					// Example: protocols [Http, Snmp, Http] cleared with Http. Index 0 is removed
					// and i stays 0, now on Snmp, so i moves to 1; the last Http is removed there,
					// leaving [Snmp].
					if (tags[i].protocol == protocol)
					{
						tags.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}

				Syst.Base.Tag.TagProtocol	tagProtocol = new Syst.Base.Tag.TagProtocol(protocol);
				i = 0;
				while (i < tagExList.Count)
				{
					if (tagExList[i].Protocol == tagProtocol)
					{
						tagExList.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}
			}

			public InfoGeneric()
			{
			}

			public InfoGeneric(EqtType type)
			{
				this.type = type;
				this.id = -1;
			}

			/// <summary>
			/// Used by GetClone to carry type and id across; all four lists start empty.
			/// </summary>
			public InfoGeneric(EqtType type, int id)
			{
				this.type = type;
				this.id = id;
			}

			/// <summary>
			/// Attributes and children are each parsed in their own try blocks, so a bad Type or Id
			/// keeps its default, CAMERA_IP or -1. Tags come in through AddOrUpdateTag, so repeated
			/// names collapse to the last one, and Variable and Tag children with the same name
			/// merge.
			/// </summary>
			public InfoGeneric(XmlNode node)
			{
				CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
				ci.NumberFormat.NumberDecimalSeparator = ".";

				try { type = new EqtType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_TYPE)); }
				catch { }

				try { id = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ID)); }
				catch { }

				try
				{
					// A failure inside this loop stops reading the remaining children. Those
					// already parsed are kept.
					XmlNodeList lstNode = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
					if (lstNode != null)
					{
						// Children with any other element name are skipped without error. Within
						// each list, document order is kept.
						foreach (XmlNode childNode in lstNode)
						{
							if (childNode.Name == InfoGeneric.CFG_NODE_NAME)
							{
								// Nested InfoGeneric elements are read by this same constructor,
								// to any depth.
								nodesInfoGeneric.Add(new InfoGeneric(childNode));
							}
							else if (childNode.Name == "Variable")
							{
								// Variable elements go to the local Tag reader, which parses the
								// value and the thresholds according to the element's Type
								// attribute.
								AddOrUpdateTag(new Tag(childNode));
							}
							else if (childNode.Name == "VideoInput")
							{
								encoderInputs.Add(new EncoderVideoInput(childNode));
							}
							else if (childNode.Name == "Tag")
							{
								// Tag elements go to the Syst.Base parser. A Tag element whose
								// name matches an earlier Variable replaces that entry in both
								// lists.
								AddOrUpdateTag(Syst.Base.Tag.FromXmlNode(childNode));
							}
						}
					}
				}
				catch { }
			}

			/// <summary>
			/// This path uses XmlSerializer and not the hand-written format that ToXmlNode
			/// produces. Null or empty input gives a blank InfoGeneric.
			/// </summary>
			public static InfoGeneric FromXmlStr(string xmlStr)
			{
				if (xmlStr == null || xmlStr == "")
				{
					return new InfoGeneric();
				}

				XmlSerializer ser = new XmlSerializer(typeof(InfoGeneric));

				StringReader reader = new StringReader(xmlStr);
				// Deserialize throws InvalidOperationException on input it cannot map, and this
				// method does not catch it. The XmlNode constructor, by contrast, swallows its
				// failures.
				object obj =  ser.Deserialize(reader);

				return (InfoGeneric)obj;
			}

			/// <summary>
			/// Writes with XmlSerializer, in the format FromXmlStr reads. Through a StringWriter,
			/// the XML declaration names utf-16 as the encoding.
			/// </summary>
			public string ToXmlString()
			{
				StringWriter writer = new StringWriter();

				XmlSerializer ser = new XmlSerializer(this.GetType());
				ser.Serialize(writer, this);
				return writer.ToString();
			}

			/// <summary>
			/// Writes the tags as Variable elements, then child InfoGeneric nodes, then VideoInput
			/// elements, then tagExList as Tag elements. Each append is guarded, so one bad element
			/// is skipped and does not stop the rest.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();

				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);

				// Type and Id are written as attributes under the names the XmlNode constructor
				// reads back.
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, type)); }
				catch { }

				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ID, id)); }
				catch { }

				// Append tags.
				foreach (Tag tag in tags)
				{
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, tag.ToXmlNode(xmlDoc)); }
					catch { }
				}

				// Append child info generic.
				foreach (InfoGeneric childInfoGeneric in nodesInfoGeneric)
				{
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, childInfoGeneric.ToXmlNode(xmlDoc)); }
					catch { }
				}
				// Append encoder input.
				foreach (EncoderVideoInput childInfoVideoInput in encoderInputs)
				{
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, childInfoVideoInput.ToXmlNode(xmlDoc)); }
					catch { }
				}
				// Append tagex.
				foreach (Syst.Base.Tag tag in tagExList)
				{
					// On read, Variable and Tag elements with the same name merge through
					// AddOrUpdateTag. Because the Tag elements are written last, a round trip
					// leaves both lists holding the Tag element's form of that variable.
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, tag.ToXmlNode(xmlDoc)); }
					catch { }
				}

				return xmlNode;
			}

			/// <summary>
			/// A null argument counts as different. Only the active, inhibition, video-error and
			/// comm-error flags are compared, and a missing tag reads as false.
			/// </summary>
			public bool HasDifferentErrorTag(EqtInfoBase infoBaseToCompare)
			{
				// The cast throws InvalidCastException for an EqtInfoBase that is not an
				// InfoGeneric, and nothing here catches it. A null argument casts to null and
				// reaches the check below.
				EqtInfoState.InfoGeneric infoGenericToCompare = (EqtInfoState.InfoGeneric)infoBaseToCompare;
			
				if (infoGenericToCompare == null)
				{
					return true;
				}

				// A missing tag reads as false on both sides. So a tag that is missing on one side
				// and false on the other is not counted as a difference.
				bool active = GetTagValueBool(Tag.GenericTags.CameraActive.ToString());
				bool inhib = GetTagValueBool(Tag.GenericTags.CameraInhib.ToString());
				bool videoError = GetTagValueBool(Tag.GenericTags.VideoError.ToString());
				bool commError = GetTagValueBool(Tag.GenericTags.CommError.ToString());
				bool newActive = infoGenericToCompare.GetTagValueBool(Tag.GenericTags.CameraActive.ToString());
				bool newInhib = infoGenericToCompare.GetTagValueBool(Tag.GenericTags.CameraInhib.ToString());
				bool newVideoError = infoGenericToCompare.GetTagValueBool(Tag.GenericTags.VideoError.ToString());
				bool newCommError = infoGenericToCompare.GetTagValueBool(Tag.GenericTags.CommError.ToString());

				if (active != newActive)
	            {
					return true;
	            }
				if (inhib != newInhib)
				{
					return true;
				}
				if (videoError != newVideoError)
				{
					return true;
				}
				if (commError != newCommError)
				{
					return true;
				}

				return false;
			}

			/// <summary>
			/// The comparison is positional, so the same tags in a different order are not similar.
			/// encoderInputs take no part in the check.
			/// </summary>
			public override bool IsSimilarTo(EqtInfoBase infoBase)
			{
				try
				{
					InfoGeneric infoGeneric = (InfoGeneric)infoBase;

					if (infoGeneric == null)
					{
						return false;
					}

					// type.
					if (type != infoGeneric.type)
					{
						return false;
					}
					// id
					if (id != infoGeneric.id)
					{
						return false;
					}

					// tags.
					if (tags.Count != infoGeneric.tags.Count)
					{
						return false;
					}

					// tagsEx.
					if (tagExList.Count != infoGeneric.tagExList.Count)
					{
						return false;
					}

					// InfoGeneric.
					if (nodesInfoGeneric.Count != infoGeneric.nodesInfoGeneric.Count)
					{
						return false;
					}

					// All three list counts are checked before any loop, so indexing the other
					// side here cannot run past its end.
					for (int i = 0; i < tags.Count; i++)
					{
						// Tag's overloaded != compares protocol, name, type, the four flags, and
						// the text of the value and of each threshold.
						if (tags[i] != infoGeneric.tags[i])
						{
							return false;
						}
					}

					for (int i = 0; i < tagExList.Count; i++)
					{
						if (tagExList[i] != infoGeneric.tagExList[i])
						{
							return false;
						}
					}

					for (int i = 0; i < nodesInfoGeneric.Count; i++)
					{
						// Children are compared recursively, pair by pair by position. The first
						// dissimilar pair ends the check.
						if (nodesInfoGeneric[i].IsSimilarTo(infoGeneric.nodesInfoGeneric[i]) == false)
						{
							return false;
						}
					}
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}

			/// <summary>
			/// Children are separated by an extra blank line.
			/// </summary>
			public override string ToString()
			{
				String str = "";
				// Example: type text T, id 3 and one critical tag PingError=True give "T
				// 3\nPingError=True\n". Each child block is then appended, followed by one more
				// newline.
				if (id >= 0)
				{
					str += type.ToString() + " " + id.ToString() + "\n";
				}
				else
				{
					str += type.ToString() + "\n";
				}

				// Critical tags.
				foreach (Tag tag in tags)
				{
					if (tag.critical == true)
					{
						// The raw value object is printed here. String values therefore appear as
						// stored, without the Base64 decoding that Tag.ToString applies.
						str += tag.Name + "=" + tag.Value + "\n";
					}
				}

				foreach (InfoGeneric childInfoGeneric in nodesInfoGeneric)
				{
					str += childInfoGeneric.ToString() + "\n";
				}
				return str;
			}

			public string ToCriticalTagsString()
			{
				// Produces the same critical-tag lines as ToString, without the header line or the
				// child nodes.
				String str = "";

				// Critical tags.
				foreach (Tag tag in tags)
				{
					if (tag.critical == true)
					{
						str += tag.Name + "=" + tag.Value + "\n";
					}
				}

				return str;
			}

			/// <summary>
			/// A video input is summarised on one line: type and id, camera id and name, then the
			/// tripped critical tags. Sensor info follows only when at least one critical tag is
			/// tripped, and fps comes last, with one decimal.
			/// </summary>
			public override string ToLanguageString(Languages languages)
			{
				// Specific management for VideoInput eqt.
				if (type == EqtType.VIDEO_INPUT())
				{
					String str = "";
					if (id >= 0)
					{
						str += type.ToLanguageString(languages) + " " + id;
					}
					else
					{
						str += type.ToLanguageString(languages);
					}

					// Add id.
					Tag tagId = GetTag(Tag.GenericTags.CameraId.ToString());
					if (tagId != null)
					{
						// Tag.ToString renders name=value, so this appends "CameraId=<value>",
						// with String values Base64-decoded.
						str += " " + tagId.ToString();
					}

					// Add name.
					Tag tagName = GetTag(Tag.GenericTags.CameraName.ToString());
					if (tagName != null)
					{
						str += " " + tagName.ToString();
					}

					// Add critical tags.
					bool errorTagFound = false;                 
					foreach (Tag tag in tags)
					{
						if (tag.critical == true)
						{
							// Only critical tags that are in fault are listed. Critical tags in
							// the OK state are left out of this one-line summary.
							if (tag.Error == true || tag.Comm == true)
							{
								errorTagFound = true;
								str += " " + tag.ToString();
							}
							else if (tag.Warning == true)
							{
								errorTagFound = true;
								str += " " + tag.ToString();
							}
						}
					}
					// If a criticak error exists, add info sensor.
					if (errorTagFound == true)
					{
						// Add license sensor.
						Tag tagSensorLprInfoTag = GetTag(Tag.GenericTags.LprSensorInfo.ToString());
						// Sensor info is added only when its value exists and prints as non-empty
						// text.
						if (tagSensorLprInfoTag != null && tagSensorLprInfoTag.Value != null && tagSensorLprInfoTag.Value.ToString() != "")
						{
							str += " " + tagSensorLprInfoTag.ToString();
						}
						// Add context sensor.
						Tag tagSensorContextInfoTag = GetTag(Tag.GenericTags.ContextSensorInfo.ToString());
						if (tagSensorContextInfoTag != null && tagSensorContextInfoTag.Value != null && tagSensorContextInfoTag.Value.ToString() != "")
						{
							str += " " + tagSensorContextInfoTag.ToString();
						}
					}

					// Add frames per second tag.
					Tag tagFps = GetTag(Tag.GenericTags.Fps.ToString());
					if (tagFps != null)
					{
						// Example: an Fps of 12.46 renders "Fps=12.5". An Fps of 0 renders "Fps="
						// because the # format drops a lone zero.
						str += " " + tagFps.ToString("#.#");
					}

					return str;
				}
				// Normal management for other eqts.
				else
				{
					// Other equipment gets a block: the critical tags with their status, then the
					// other tags, then each child block.
					String str = "";

					if (id >= 0)
					{
						str += type.ToLanguageString(languages) + " " + id.ToString() + "\n";
					}
					else
					{
						str += type.ToLanguageString(languages) + "\n";
					}

					// Critical tags.
					foreach (Tag tag in tags)
					{
						if (tag.critical == true)
						{
							if (tag.Error == true || tag.Comm == true)
							{
								// NameStr and ValueStr show the UTC time tags under local names
								// and in local time. Other values print through their default text
								// form.
								str += (tag.NameStr() + "=" + tag.ValueStr() + " (Error)\n");
							}
							else if (tag.Warning == true)
							{
								str += (tag.NameStr() + "=" + tag.ValueStr() + " (Warning)\n");
							}
							else
							{
								str += (tag.NameStr() + "=" + tag.ValueStr() + " (OK)\n");
							}
						}
					}
					// The blank line is always added, even when there are no critical tags or no
					// other tags.
					str += "\n";

					// Not critical Tags.
					foreach (Tag tag in tags)
					{
						if (tag.critical == false)
						{
							str += (tag.NameStr() + "=" + tag.ValueStr() + "\n");
						}
					}
					str += "\n";

					// Child InfoGeneric.
					foreach (InfoGeneric childInfoGeneric in nodesInfoGeneric)
					{
						// Each child block is followed by a newline, so the child blocks are
						// separated by blank lines.
						str += childInfoGeneric.ToLanguageString(languages) + "\n";
					}
					return str;
				}
			}

			/// <summary>
			/// This is a shallow copy. Tags, external tags, children and encoder inputs are shared
			/// with the source, so editing one copy's Tag is seen by the other.
			/// </summary>
			public override EqtInfoBase GetClone()
			{
				InfoGeneric infoGeneric = new InfoGeneric(type, id);
				foreach (Tag tag in tags)
				{
					infoGeneric.tags.Add(tag);
				}
				foreach (Syst.Base.Tag tagEx in tagExList)
				{
					infoGeneric.tagExList.Add(tagEx);
				}
				foreach (InfoGeneric childInfoGeneric in nodesInfoGeneric)
				{
					infoGeneric.nodesInfoGeneric.Add(childInfoGeneric);
				}
				foreach (EncoderVideoInput encoderInput in encoderInputs)
				{
					infoGeneric.encoderInputs.Add(encoderInput);
				}
				return infoGeneric;
			}
		}
		#endregion

		#region XmlTag
		/// <summary>
		/// One named status variable: a value with its DataType, optional comm, error and warning
		/// thresholds, and four external flags. Comm, Error, Warning and critical are derived from
		/// these on each read. The XmlRoot attribute sets the namespace XmlSerializer uses when a
		/// Tag is the root.
		/// </summary>
		[XmlRoot(Namespace = "Ralvero.Core.Types.Syst.Base")]
		public class	Tag
		{
			#region ENUM
			/// <summary>
			/// Standard tag names. The builders store member.ToString() as Name, so renaming a
			/// member changes the Name text written to XML and every lookup that compares against
			/// it.
			/// </summary>
			public enum GenericTags
			{
				LastUpdateTimeUtc,
				LastUpdateTime,
				LastEqtTimeUtc,
				LastEqtTime,
				PingError,
				SerialPortError,
				SnmpError,
				HttpError,
				HttpErrorInfo,
				ProtocolError,
				ProtocolErrorInfo,
				XCamProtocolError,
				ConnectionError,
				VideoError,
				FpsError,
				CameraInactiveError,
				CameraMovingWarning,
				CommNoResponse,
				CommError,
				CommPortError,
				ListeningPortError,
				RaidError,
				PowerError,
				LprSensorError,
				LprSensorWarning,
				DgprSensorError,
				DgprSensorWarning,
				ClassifSensorError,
				ClassifSensorWarning,
				VehDetecSensorError,
				VehDetecSensorWarning,
				ContextSensorError,
				ContextSensorWarning,
				ThreadJammedError,
				SpareState,
				CTAdlCoreError,
				CTAdlCoreState,
				CTAdlCorePendingRequests,
				CameraContextError,
				CameraLprError,
				CameraWrongSettingWarning,
				CameraWrongSettingInfo,
				AcapNotRunnigError,
				AcapSettingError,
				AcapNotInstalled,
				CameraId,
				CameraName,
				CameraKp,
				Route,
				Gantry,
				Dre,
				Site,
				SiteGrp,
				LaneId,
				LaneDirection,
				InputsNb,
				ConnectedComputers,
				ConnectedToBusinessData,
				Ip,
				IpUg,
				Name,
				NameUg,
				ProductName,
				ProductVersion,
				MacAddress,
				ConfigVersion,
				LicenseState,
				LicenseActive,
				LicenseError,
				LicenseOptions,
				LicenseGrabberOption,
				TotalMemoryGb,
				TotalMemoryBytes,
				AllocatedMemoryGb,
				AllocatedMemoryKb,
				AllocatedMemoryBytes,
				CpuUsage,
				Temperature,
				CpuTemperature,
				UpTime,
				DiskSpaceGB,
				UsedDiskSpaceGB,
				DrivesTotalSpaceMB,
				DrivesFreeSpaceMB,
				GenericInfo,
				ModelName,
				FirmwareVersion,
				TimeSource,
				DaylightSavingsTime,
				LprSensorInfo,
				LprSensorTemperature,
				LprFirmwareVersion,
				LprXsdVersion,
				LprMACAddress,
				LprCountries,
				DgprSensorInfo,
				DgprSensorTemperature,
				DgprFirmwareVersion,
				ClassifSensorInfo,
				ClassifSensorTemperature,
				ClassifFirmwareVersion,
				ContextSensorInfo,
				ContextSensorTemperature,
				ContextFirmwareVersion,
				VehDetecSensorInfo,
				SurvisionProtocol,
				SensorState,
				SensorId,
				SensorSerial,
				SensorDspSerial,
				SensorDspTemperature,
				StreamIp,
				StreamUrl,
				VmsInfo,
				VmsText1,
				VmsText2,
				VmsText3,
				VmsWarning,
				TediSettingsError,
				Fps,
				VideoSignal,
				VideoErrorCnt,
				MouvementCnt,
				DiskDrives,
				VideoClipsFolder,
				VideoClips24Folder,
				VideoClipUploadError,
				VideoClips,
				VideoClips24,
				Seq24Names,
				DefaultServerState,
				CurrentServerState,
				ServerStateError,
				ServerStateWarning,
				Model,
				Firmware,
				CameraActive,
				State,
				CameraInit,
				CameraInhib,
				OcrActive,
				MibError,
				MibWarning,
				MibInfo,
				ServiceError,
				ServiceLifeTimeError,
				ServicesState,
				DataBaseOverloadError,
				AnaCamCycleTimeMSec,
				RecCamCycleTimeMSec,
				RecVideoError,
				VideoErrorInitTime,
				VideoErrorTime,
				RebootInitTime,
				RebootTime,
				RebootCnt,
				Failsafe,
				Node1_Error,
				Node2_Error,
				Node3_Error,
				Node1_NotSynchronized,
				Node2_NotSynchronized,
				Node3_NotSynchronized,
				INFO_UPDATED_DATE,
			}
			/// <summary>
			/// Stored per tag and written as the Protocol attribute. Count is a sentinel that
			/// bounds the scans in ProtocolFromString and is never stored by the parser.
			/// </summary>
			public enum Protocol
			{
				Na,
				Icmp,
				Http,
				Snmp,
				OnVif,
				Other,
				XCAM_HTTP,
				HTTP_PARAM,
				HTTP_XML,
				USER,
				SYSTEM,
				dynamic,
				fixedknowledge,
				NTCIP,
				PARAMETER,
				WEB,
				Count
			}
			/// <summary>
			/// Bool and Boolean are treated alike throughout. Count is the sentinel for the scan in
			/// DataTypeFromString.
			/// </summary>
			public enum DataType
			{
				Int,
				Bool,
				Boolean,
				Float,
				String,
				Count
			}
			#endregion
			#region LOCAL
			/// <summary>
			/// Element name of the local tag form. The InfoGeneric reader sends Variable children
			/// to the XmlNode constructor below.
			/// </summary>
			public	const String			CFG_NODE_NAME = "Variable";
			private const String			CFG_ATTR_PROTOCOL = "Protocol";
			private const String			CFG_ATTR_VARNAME = "Name";
			private const String			CFG_ATTR_DATATYPE = "Type";
			private const String			CFG_ATTR_VARVAL = "Value";
			private const String			CFG_ATTR_HASCOMM = "HasComm";
			private const String			CFG_ATTR_HASERROR = "HasError";
			private const String			CFG_ATTR_HASWARNING = "HasWarning";
			private const String			CFG_ATTR_HASTRIGGER = "HasTrigger";
			/// <summary>
			/// Threshold attributes are written only for non-null thresholds, and they are parsed
			/// according to the Type attribute.
			/// </summary>
			private const String			CFG_ATTR_COMMVAL = "CValue";
			private const String			CFG_ATTR_ERRORVAL = "EValue";
			private const String			CFG_ATTR_WARNINGVAL = "WValue";

			/// <summary>
			/// Each tag owns its culture copy, with "." as the decimal separator, so float text
			/// does not depend on the thread culture.
			/// </summary>
			private CultureInfo		ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
			
			
			#endregion

			/// <summary>
			/// Leaves name and value as "?", type String, protocol Other, no thresholds and all
			/// flags false, so the tag is not critical.
			/// </summary>
			public Tag()
			{
				ci.NumberFormat.NumberDecimalSeparator = ".";
			}

			#region INIT
			public Tag(Protocol protocol, String name, object	value)
			{
				// Number format.
				ci.NumberFormat.NumberDecimalSeparator = ".";

				// Properties: protocol, name.
				this.protocol = protocol;
				this.name = name;

				// Properties: dataType.
				if (value != null)
				{
					Type valueType = value.GetType();
					// Only Int32, Boolean and Single get a typed DataType. Anything else, such as
					// long, double or a preformatted date string, is stored as String. So
					// TOTALMEMORYBYTES builds a String-typed tag, and numeric thresholds and
					// GetTagValueInt treat it as text.
					if (valueType == Type.GetType("System.Int32"))
					{
						dataType = DataType.Int;
					}
					else if (valueType == Type.GetType("System.Boolean"))
					{
						dataType = DataType.Bool;
					}
					else if (valueType == Type.GetType("System.Float") || valueType == Type.GetType("System.Single"))
					{
						dataType = DataType.Float;
					}
					else
					{
						dataType = DataType.String;
					}
				}
				else
				{
					// A null value is typed as String, so it is written and compared as text.
					dataType = DataType.String;
				}

				// Properties: value.
				this.value = value;
			}

			public Tag(Protocol protocol, string infoRequest, String name, object value) :
				this(protocol, name, value)
			{
				// One trailing dot is dropped, so "a.b." is stored as "a.b". A string with no
				// trailing dot, or null, is kept as given.
				if (infoRequest != null &&
					infoRequest.EndsWith("."))
				{
					this.infoRequest = infoRequest.Remove(infoRequest.Length - 1);
				}
				else
				{
					this.infoRequest = infoRequest;
				}

			}

			// Constructeur 
			public Tag(Protocol protocol, String name, object	value, object commValue, object errorValue, object warningValue)
			{
				// Number format.
				ci.NumberFormat.NumberDecimalSeparator = ".";

				// Properties: protocol, name.
				this.protocol = protocol;
				this.name = name;

				// Properties: dataType.
				if (value != null)
				{
					if (value.GetType() == Type.GetType("System.Int32"))
					{
						dataType = DataType.Int;
					}
					else if (value.GetType() == Type.GetType("System.Boolean"))
					{
						dataType = DataType.Bool;
					}
					else if (value.GetType() == Type.GetType("System.Float") || value.GetType() == Type.GetType("System.Single"))
					{
						dataType = Tag.DataType.Float;
					}
					else
					{
						dataType = DataType.String;
					}
				}
				else
				{
					dataType = DataType.String;
				}

				// Properties: value.
				this.value = value;
				// Thresholds are stored as given and must hold the CLR type that dataType names.
				// For example, RAID_ERROR(int) pairs an int value with an int threshold of 1.
				this.commValue = commValue;
				this.errorValue = errorValue;
				this.warningValue = warningValue;
			}

			public Tag(Protocol protocol, string infoRequest, String name, object value, object commValue, object errorValue, object warningValue) :
				this(protocol, name, value, commValue, errorValue, warningValue)
			{
				if (infoRequest != null &&
					infoRequest.EndsWith("."))
				{
					this.infoRequest = infoRequest.Remove(infoRequest.Length - 1);
				}
				else
				{
					this.infoRequest = infoRequest;
				}
			}

			public Tag(Syst.Base.Tag tagEx)
			{
				// No threshold is copied, so the fault state travels only through the four flags.
				// Comm, Error and Warning on the result equal the source's HasCommunication,
				// HasError and HasWarning.
				this.name = tagEx.Name;

				// Protocol is mapped by its text. If the text is not found, or the protocol is
				// null, the field default Other stays in place.
				if (tagEx.Protocol != null)
				{
					this.protocol = ProtocolFromString(tagEx.Protocol.ToString());
				}

				// The text of tagEx.DataType selects the type; names outside the enum give String.
				this.dataType = DataTypeFromString(tagEx.DataType);
				this.value = tagEx.Value;
				this.HasErrorEx = tagEx.HasError();
				this.HasWarningEx = tagEx.HasWarning();
				this.HasCommEx = tagEx.HasCommunication();
				// The external trigger list collapses to a single flag. Only whether it is empty
				// or not survives the conversion.
				this.HasTriggerEx = tagEx.TriggerList.Count > 0 ? true : false;
			}

			public Tag(XmlNode	node)
			{
				// Number format.
				ci.NumberFormat.NumberDecimalSeparator = ".";
				// Number styles.
				NumberStyles NumberStyles = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

				// Properties: protocol, name.
				try { protocol = ProtocolFromString(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PROTOCOL)); }
				catch { }
				try { name = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_VARNAME); }
				catch { }

				// Properties: dataType.
				try { dataType = DataTypeFromString(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DATATYPE)); }
				catch { }

				// Properties: commValue, errorValue, warningValue.
				string CommValue;
				string ErrorValue;
				string WarningValue;
				// These three reads sit outside any try, so an exception from them leaves this
				// constructor. In the InfoGeneric reader, that ends reading the remaining
				// children.
				CommValue = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_COMMVAL);
				ErrorValue = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ERRORVAL);
				WarningValue = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_WARNINGVAL);

				// Properties: 
				try
				{
					string hasError = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_HASERROR);
					if (!String.IsNullOrEmpty(hasError))
					{
						// bool.Parse accepts only "True" or "False" (case-insensitive). Any other
						// text throws, is swallowed, and leaves the flag false.
						HasErrorEx = bool.Parse(hasError);
					}
				}
				catch
				{
				}
				try
				{
					string hasComm = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_HASCOMM);
					if (!String.IsNullOrEmpty(hasComm))
					{
						HasCommEx = bool.Parse(hasComm);
					}
				}
				catch
				{
				}
				try
				{
					string hasWarning = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_HASWARNING);
					if (!String.IsNullOrEmpty(hasWarning))
					{
						HasWarningEx = bool.Parse(hasWarning);
					}
				}
				catch
				{
				}
				try
				{
					string hasTrigger = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_HASTRIGGER);
					if (!String.IsNullOrEmpty(hasTrigger))
					{
						HasTriggerEx = bool.Parse(hasTrigger);
					}
				}
				catch
				{
				}

				// Properties: value.
				try
				{
					string	stringValue = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_VARVAL);
					// dataType must be read before this point, because it selects how Value and
					// the three thresholds are parsed. If the Type attribute is missing, the type
					// falls back to String and all values stay as raw text.
					switch (dataType)
					{
						case Tag.DataType.Int:
							{
								// For Int, Bool and Float, an empty Value attribute leaves value
								// at its default "?" and skips the thresholds too. A Value that
								// does not parse throws, the error is swallowed, and the
								// thresholds that follow are never read.
								if (stringValue != null && stringValue != "")
								{
									value = int.Parse(stringValue);
									int iTmp;
									if (CommValue != null && int.TryParse(CommValue, out iTmp) == true)
									{
										commValue = iTmp;
									}
									if (ErrorValue != null && int.TryParse(ErrorValue, out iTmp) == true)
									{
										errorValue = iTmp;
									}
									if (WarningValue != null && int.TryParse(WarningValue, out iTmp) == true)
									{
										warningValue = iTmp;
									}
								}
							}
							break;
						case Tag.DataType.Bool:
						case Tag.DataType.Boolean:
							{
								if (stringValue != null && stringValue != "")
								{
									value = bool.Parse(stringValue);
									bool	bTmp;
									// A threshold that fails TryParse stays null. If all three
									// fail, the tag stops being critical unless one of the flags
									// is set.
									if (CommValue != null && bool.TryParse(CommValue, out bTmp) == true)
									{
										commValue = bTmp;
									}
									if (ErrorValue != null && bool.TryParse(ErrorValue, out bTmp) == true)
									{
										errorValue = bTmp;
									}
									if (WarningValue != null && bool.TryParse(WarningValue, out bTmp) == true)
									{
										warningValue = bTmp;
									}
								}
							}
							break;
						case Tag.DataType.Float:
							{
								if (stringValue != null && stringValue != "")
								{
									// Float values use the invariant culture with "." as
									// separator, so "12.5" reads the same on any machine culture.
									// Thresholds also accept a leading sign.
									value = float.Parse(stringValue, ci);
									Single	fTmp;
									// Example: EValue "-3.5" parses to -3.5f, while "1,000" fails
									// because thousands separators are not allowed.
									if (CommValue != null && Single.TryParse(CommValue, NumberStyles, ci, out fTmp) == true)
									{
										commValue = fTmp;
									}
									if (ErrorValue != null && Single.TryParse(ErrorValue, NumberStyles, ci, out fTmp) == true)
									{
										errorValue = fTmp;
									}
									if (WarningValue != null && Single.TryParse(WarningValue, NumberStyles, ci, out fTmp) == true)
									{
										warningValue = fTmp;
									}
								}
							}
							break;
						case Tag.DataType.String:
							{
								// String tags keep the thresholds as raw text. Comm, Error and
								// Warning compare them with string equality.
								value = stringValue;
								if (CommValue != null)
								{
									commValue = CommValue;
								}
								if (ErrorValue != null)
								{
									errorValue = ErrorValue;
								}
								if (WarningValue != null)
								{
									warningValue = WarningValue;
								}
							}
							break;
					}
				}
				catch { }
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Number format.
				ci.NumberFormat.NumberDecimalSeparator = ".";

				// Attributes are written in the order Protocol, Name, Type, HasError, HasWarning,
				// HasComm, HasTrigger, then Value and the thresholds. Each append has its own try,
				// so a failure drops only that attribute.
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);

				// Attribute: protocol
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PROTOCOL, protocol)); }
				catch { }
				// Attribute: name
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VARNAME, name)); }
				catch { }
				// Attribute: dataType
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATATYPE, dataType)); }
				catch { }
				// Attribute: hasError
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HASERROR, HasErrorEx)); }
				catch { }
				// Attribute: hasWarning
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HASWARNING, HasWarningEx)); }
				catch { }
				// Attribute: hasComm
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HASCOMM, HasCommEx)); }
				catch { }
				// Attribute: hasTrigger
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HASTRIGGER, HasTriggerEx)); }
				catch { }
				// Attribute: Value/commValue/errorValue/warningValue
				try
				{
					switch (dataType)
					{
						case Tag.DataType.Int:
						case Tag.DataType.Bool:
						case Tag.DataType.Boolean:
						case Tag.DataType.String:
							{
								// Int, Bool and String values are written through their default
								// text form. The reader parses that text back using the Type
								// attribute.
								Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(	xmlDoc, CFG_ATTR_VARVAL, value));
								if (commValue != null)		{	Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMMVAL, commValue));		}
								if (errorValue != null)		{	Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ERRORVAL, errorValue));		}
								if (warningValue != null)	{	Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WARNINGVAL, warningValue));	}
							}
							break;
						case Tag.DataType.Float:
							{
								// Floats are written with at most three decimals, using the
								// invariant culture: 12.34567 is written as "12.346". Precision
								// beyond that is lost on a round trip.
								Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(	xmlDoc, CFG_ATTR_VARVAL, ((Single)value).ToString("#.###", ci)));
								if (commValue != null)		{	Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMMVAL, ((Single)commValue).ToString("#.###", ci)));		}
								if (errorValue != null)		{	Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ERRORVAL, ((Single)errorValue).ToString("#.###", ci)));		}
								if (warningValue != null)	{	Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WARNINGVAL, ((Single)warningValue).ToString("#.###", ci)));	}
							}
							break;
					}
				}
				catch { }

				return xmlNode;
			}

			public override string ToString()
			{
				string str = name + "=";
				switch (dataType)
				{
					case Tag.DataType.Int:
					case Tag.DataType.Bool:
					case Tag.DataType.Boolean:
						{
							// Int and Bool print through their default text, for example 42 or
							// True.
							str += value;
						}
						break;
					case Tag.DataType.String:
						{
							// String values are first passed through CTBase64_To_UTF8. If that
							// throws, the raw value is used, so plain text still displays.
							try
							{
								if (value != null)
								{
									str += Ralvero.Core.Syst.Compression.CTBase64_To_UTF8(value.ToString());
								}
							}
							catch
							{
								str += value;
							}
						}
						break;
					case Tag.DataType.Float:
						{
							// The cast assumes value holds a Single. The cast is not guarded here,
							// unlike in ToXmlNode.
							str += ((Single)value).ToString("#.###", ci);
						}
						break;
				}
				return str;
			}

			public string ToString(string format)
			{
				// Unlike ToString(), String values are not Base64-decoded here, and the format
				// applies only to Float. A null Int or String value leaves just "name=".
				string str = name + "=";
				switch (dataType)
				{
					case Tag.DataType.Int:
					case Tag.DataType.String:
						{
							if (value != null)
							{
								str += value;
							}
						}
						break;
					case Tag.DataType.Bool:
					case Tag.DataType.Boolean:
						{
							str += value;
						}
						break;
					case Tag.DataType.Float:
						{
							str += ((Single)value).ToString(format, ci);
						}
						break;
				}
				return str;
			}

			private DataType DataTypeFromString(String strDataType)
			{
				try
				{
					// The loop walks the enum values up to the Count sentinel. Unknown text, or
					// null, maps to String.
					for (DataType i=DataType.Int; i<DataType.Count; i++)
					{
						// The match is exact and case-sensitive, so "int" gives String while "Int"
						// gives Int.
						if (strDataType == i.ToString())
						{
							return i;
						}
					}
					return DataType.String;
				}
				catch
				{
					return DataType.String;
				}
			}
			private Protocol ProtocolFromString(String strProtocol)
			{
				try
				{
					// The scan starts at Icmp, so the text "Na" is not matched and maps to Other,
					// as does any unknown text.
					for (Protocol i=Protocol.Icmp; i<Protocol.Count; i++)
					{
						if (strProtocol == i.ToString())
						{
							return i;
						}
					}
					return Protocol.Other;
				}
				catch
				{
					return Protocol.Other;
				}
			}
			/// <summary>
			/// Uses the same scan and fallback as the string overload, comparing the object's text
			/// against each enum name. A null argument gives Other.
			/// </summary>
			private Protocol ProtocolFromString(Syst.Base.Tag.TagProtocol tagProtocol)
			{
				try
				{
					for (Protocol i = Protocol.Icmp; i < Protocol.Count; i++)
					{
						if (tagProtocol != null && tagProtocol.ToString() == i.ToString())
						{
							return i;
						}
					}
					return Protocol.Other;
				}
				catch
				{
					return Protocol.Other;
				}
			}
			#endregion
			#region OPERATORS
			public static bool operator ==(Tag a, Tag b)
			{
				// Two nulls are equal, and one null against a non-null is not. The (object) casts
				// keep these checks from calling this operator again.
				if ((object)a != null && (object)b == null)
					return false;
				if ((object)a == null && (object)b != null)
					return false;
				if ((object)a == null && (object)b == null)
					return true;
				if (a.protocol != b.protocol)
					return false;
				if (a.name != b.name)
					return false;
				if (a.dataType != b.dataType)
					return false;
				if (a.HasCommEx != b.HasCommEx)
					return false;
				if (a.HasErrorEx != b.HasErrorEx)
					return false;
				if (a.HasWarningEx != b.HasWarningEx)
					return false;
				if (a.HasTriggerEx != b.HasTriggerEx)
					return false;
				// Values are compared by their text form. An Int 5 and a String "5" compare equal
				// on value, but dataType is checked first. When one side is null, the two must
				// both be null.
				if (a.value != null && b.value != null)

				{
					if (a.value.ToString() != b.value.ToString())
						return false;
				}
				else if (a.value != b.value)
					return false;
				if (a.commValue != null && b.commValue != null)
				{
					if (a.commValue.ToString() != b.commValue.ToString())
						return false;
				}
				else if (a.commValue != b.commValue)
					return false;
				if (a.errorValue != null && b.errorValue != null)
				{
					if (a.errorValue.ToString() != b.errorValue.ToString())
						return false;
				}
				else if (a.errorValue != b.errorValue)
					return false;
				if (a.warningValue != null && b.warningValue != null)
				{
					if (a.warningValue.ToString() != b.warningValue.ToString())
						return false;
				}
				else if (a.warningValue != b.warningValue)
					return false;
				return true;
			}

			public static bool operator !=(Tag a, Tag b)
			{
				// Mirrors == check by check with the results inverted, so a != b always equals !(a
				// == b).
				if ((object)a != null && (object)b == null)
					return true;
				if ((object)a == null && (object)b != null)
					return true;
				if ((object)a == null && (object)b == null)
					return false;
				if (a.protocol != b.protocol)
					return true;
				if (a.name != b.name)
					return true;
				if (a.dataType != b.dataType)
					return true;
				if (a.HasCommEx != b.HasCommEx)
					return true;
				if (a.HasErrorEx != b.HasErrorEx)
					return true;
				if (a.HasWarningEx != b.HasWarningEx)
					return true;
				if (a.HasTriggerEx != b.HasTriggerEx)
					return true;
				if (a.value != null && b.value != null)
				{
					if (a.value.ToString() != b.value.ToString())
						return true;
				}
				else if (a.value != b.value)
					return true;
				if (a.commValue != null && b.commValue != null)
				{
					if (a.commValue.ToString() != b.commValue.ToString())
						return true;
				}
				else if (a.commValue != b.commValue)
					return true;
				if (a.errorValue != null && b.errorValue != null)
				{
					if (a.errorValue.ToString() != b.errorValue.ToString())
						return true;
				}
				else if (a.errorValue != b.errorValue)
					return true;
				if (a.warningValue != null && b.warningValue != null)
				{
					if (a.warningValue.ToString() != b.warningValue.ToString())
						return true;
				}
				else if (a.warningValue != b.warningValue)
					return true;
				return false;
			}

			public override bool Equals(object obj)
			{
				try
				{
					// A DBNull argument is never equal.
					if (obj.GetType() == Type.GetType("System.DBNull"))
					{
						return false;
					}
					// Equals compares the thresholds by reference, not by text, and leaves out
					// HasTriggerEx. A null obj or a null value throws and returns false.
					return (protocol == ((Tag)obj).protocol && 
							name == ((Tag)obj).name && 
							dataType == ((Tag)obj).dataType && 
							value.ToString() == ((Tag)obj).value.ToString() && 
							commValue == ((Tag)obj).commValue && 
							errorValue == ((Tag)obj).errorValue && 
							warningValue == ((Tag)obj).warningValue &&
							HasCommEx == ((Tag)obj).HasCommEx &&
							HasErrorEx == ((Tag)obj).HasErrorEx &&
							HasWarningEx == ((Tag)obj).HasWarningEx);
				}
				catch
				{
					return false;
				}
			}

			public override int GetHashCode()
			{
				// This is the object identity hash. Two tags that are equal under == or Equals can
				// have different hashes, so Tag does not key hash collections by content.
				return base.GetHashCode();
			}
			#endregion
			#region UPDATE TOOLS
			public static Tag PING_ERROR(bool pingError)
			{
				// The threshold is in the comm slot, so a true value rolls up as NORESPONSE and
				// not as ERROR.
				return new Tag(Protocol.Icmp, GenericTags.PingError.ToString(), pingError, true, null, null);
			}
			/// <summary>
			/// Same comm-slot threshold as the overload above, under the caller's protocol.
			/// </summary>
			public static Tag PING_ERROR(bool pingError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.PingError.ToString(), pingError, true, null, null);
			}

			/// <summary>
			/// Threshold true in the comm slot, so a true serial port error rolls up as NORESPONSE.
			/// </summary>
			public static Tag SERIALPORT_ERROR(bool serialPortError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SerialPortError.ToString(), serialPortError, true, null, null);
			}

			public static Tag SNMP_ERROR(bool snmpError)
			{
				return new Tag(Protocol.Snmp, GenericTags.SnmpError.ToString(), snmpError, true, null, null);
			}

			/// <summary>
			/// Example: HTTP_ERROR(true) makes Comm true and the node NORESPONSE. HTTP_ERROR(false)
			/// is still critical, because a threshold is set, and shows as OK.
			/// </summary>
			public static Tag HTTP_ERROR(bool httpError)
			{
				return new Tag(Protocol.Http, GenericTags.HttpError.ToString(), httpError, true, null, null);
			}

			public static Tag ADLCORE_ERROR(bool adlCoreError)
			{
				// The threshold is in the error slot, so a true value rolls up as ERROR and does
				// not count as a lost response.
				return new Tag(Protocol.Http, GenericTags.CTAdlCoreError.ToString(), adlCoreError, null, true, null);
			}

			/// <summary>
			/// String-valued with no thresholds, so it is never critical and never affects State.
			/// </summary>
			public static Tag ADLCORE_STATE(String adlCoreState)
			{
				return new Tag(Protocol.Http, GenericTags.CTAdlCoreState.ToString(), adlCoreState);
			}

			/// <summary>
			/// Int-valued with no thresholds. GetTagValueInt can read it, but it is never critical.
			/// </summary>
			public static Tag ADLCORE_PENDINGREQUESTS(int pendingRequests)
			{
				return new Tag(Protocol.Http, GenericTags.CTAdlCorePendingRequests.ToString(), pendingRequests);
			}

			/// <summary>
			/// Error slot, so a true value gives ERROR. The protocol is fixed to Other.
			/// </summary>
			public static Tag PROTOCOL_ERROR(bool protocolError)
			{
				return new Tag(Protocol.Other, GenericTags.ProtocolError.ToString(), protocolError, null, true, null);
			}

			/// <summary>
			/// Same error-slot rule as PROTOCOL_ERROR, under the XCamProtocolError name and the
			/// Http protocol.
			/// </summary>
			public static Tag PROTOCOL_ERROR_XCAMHTTP(bool protocolError)
			{
				return new Tag(Protocol.Http, GenericTags.XCamProtocolError.ToString(), protocolError, null, true, null);
			}

			public static Tag CONNECTION_ERROR(bool connectionError)
			{
				return new Tag(Protocol.Other, GenericTags.ConnectionError.ToString(), connectionError, null, true, null);
			}

			/// <summary>
			/// Error slot, tagged with protocol Na.
			/// </summary>
			public static Tag COMMPORT_ERROR(bool commError)
			{
				return new Tag(Protocol.Na, GenericTags.CommPortError.ToString(), commError, null, true, null);
			}

			public static Tag LISTENING_PORT_ERROR(bool error)
			{
				return new Tag(Protocol.Na, GenericTags.ListeningPortError.ToString(), error, null, true, null);
			}

			/// <summary>
			/// Error slot under the caller's protocol. The overload below also stores an
			/// infoRequest, minus one trailing dot.
			/// </summary>
			public static Tag VIDEO_ERROR(bool videoError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoError.ToString(), videoError, null, true, null);
			}
			public static Tag VIDEO_ERROR(bool videoError, Protocol protocol, String infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoError.ToString(), videoError, null, true, null);
			}

			/// <summary>
			/// Error slot, following the VIDEO_ERROR pattern under the RecVideoError name.
			/// </summary>
			public static Tag RECVIDEO_ERROR(bool recVideoError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.RecVideoError.ToString(), recVideoError, null, true, null);
			}
			public static Tag RECVIDEO_ERROR(bool recVideoError, Protocol protocol, String infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.RecVideoError.ToString(), recVideoError, null, true, null);
			}

			public static Tag CAMERAINACTIVE_ERROR(bool cameraInactiveError, Protocol protocol)
			{
				// The threshold sits in the warning slot, so a true value makes this tag a
				// warning, not an error, in the State roll-up.
				return new Tag(protocol, GenericTags.CameraInactiveError.ToString(), cameraInactiveError, null, null, true);
			}

			/// <summary>
			/// Warning slot: a true value makes the node WARNING unless something of higher rank is
			/// present.
			/// </summary>
			public static Tag CAMERAMOVING_WARNING(bool cameraMovingError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraMovingWarning.ToString(), cameraMovingError, null, null, true);
			}
			public static Tag CAMERAMOVING_WARNING(bool cameraMovingError, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CameraMovingWarning.ToString(), cameraMovingError, null, null, true);
			}

			public static Tag CAMERAWRONGSETTING_WARNING(bool cameraWrongSettingWarning, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraWrongSettingWarning.ToString(), cameraWrongSettingWarning, null, null, true);
			}

			/// <summary>
			/// String value with all thresholds null, so this tag is informational and never
			/// critical.
			/// </summary>
			public static Tag CAMERAWRONGSETTING_INFO(String cameraWrongSettingInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraWrongSettingInfo.ToString(), cameraWrongSettingInfo, null, null, null);
			}

			/// <summary>
			/// Error slot: a true value rolls the node up as ERROR.
			/// </summary>
			public static Tag CAMERA_CONTEXT_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraContextError.ToString(), sensorError, null, true, null);
			}

			public static Tag CAMERA_LPR_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraLprError.ToString(), sensorError, null, true, null);
			}

			public static Tag CAMERA_ACAP_NOT_RUNNING_ERROR(bool acapNotRunnigError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AcapNotRunnigError.ToString(), acapNotRunnigError, null, true, null);
			}

			public static Tag CAMERA_ACAP_SETTING_ERROR(bool acapSettingError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AcapSettingError.ToString(), acapSettingError, null, true, null);
			}

			public static Tag CAMERA_ACAP_NOT_INSTALLED_ERROR(bool acapNotInstalledError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AcapNotInstalled.ToString(), acapNotInstalledError, null, true, null);
			}

			public static Tag COMM_NORESPONSE(bool commError, Protocol protocol)
			{
				// The threshold is in the comm slot, so the tag rolls up as NORESPONSE. COMM_ERROR
				// below uses the error slot instead.
				return new Tag(protocol, GenericTags.CommNoResponse.ToString(), commError, true, null, null);
			}
			public static Tag COMM_ERROR(bool commError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CommError.ToString(), commError, null, true, null);
			}

			public static Tag COMM_ERROR(bool commError, Protocol protocol, String infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CommError.ToString(), commError, null, true, null);
			}

			/// <summary>
			/// Error-slot tag. VEHDETECTOR_WARNING below is its warning-slot partner for the same
			/// detector.
			/// </summary>
			public static Tag VEHDETECTOR_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VehDetecSensorError.ToString(), sensorError, null, true, null);
			}
			public static Tag VEHDETECTOR_WARNING(bool sensorWarning, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VehDetecSensorWarning.ToString(), sensorWarning, null, null, true);
			}
			public static Tag CLUSTER_NODE_ERROR(int nodeRank, bool error, Protocol protocol)
			{
				// Ranks 0 and 1 map to Node1 and Node2. Rank 2 and every other rank, including
				// negative or out-of-range ones, map to Node3.
				switch (nodeRank)
				{
					case 0:
						{
							return new Tag(protocol, GenericTags.Node1_Error.ToString(), error, null, true, null);
						}
					case 1:
						{
							return new Tag(protocol, GenericTags.Node2_Error.ToString(), error, null, true, null);
						}
					case 2:
					default:
						{
							return new Tag(protocol, GenericTags.Node3_Error.ToString(), error, null, true, null);
						}
				}
			}

			public static Tag CLUSTER_NODE_NOTSYNCHRONIZED(int nodeRank, bool notSynchronized, Protocol protocol)
			{
				// Uses the same rank mapping as CLUSTER_NODE_ERROR, but the result is raised as a
				// warning through the warning slot.
				switch (nodeRank)
				{
					case 0:
						{
							return new Tag(protocol, GenericTags.Node1_NotSynchronized.ToString(), notSynchronized, null, null,
										   true);
						}
					case 1:
						{
							return new Tag(protocol, GenericTags.Node2_NotSynchronized.ToString(), notSynchronized, null, null,
										   true);
						}
					case 2:
					default:
						{
							return new Tag(protocol, GenericTags.Node3_NotSynchronized.ToString(), notSynchronized, null, null,
										   true);
						}
				}
			}

			/// <summary>
			/// Each sensor family has an error builder on the error slot and a warning builder on
			/// the warning slot. All of them are Bool-typed.
			/// </summary>
			public static Tag SENSOR_LPR_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprSensorError.ToString(), sensorError, null, true, null);
			}
			public static Tag SENSOR_LPR_WARNING(bool sensorWarning, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprSensorWarning.ToString(), sensorWarning, null, null, true);
			}

			public static Tag SENSOR_DGPR_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DgprSensorError.ToString(), sensorError, null, true, null);
			}
			public static Tag SENSOR_DGPR_WARNING(bool sensorWarning, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DgprSensorWarning.ToString(), sensorWarning, null, null, true);
			}

			public static Tag SENSOR_CLASSIF_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ClassifSensorError.ToString(), sensorError, null, true, null);
			}
			public static Tag SENSOR_CLASSIF_WARNING(bool sensorWarning, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ClassifSensorWarning.ToString(), sensorWarning, null, null, true);
			}

			public static Tag SENSOR_CONTEXT_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ContextSensorError.ToString(), sensorError, null, true, null);
			}
			public static Tag SENSOR_CONTEXT_WARNING(bool sensorWarning, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ContextSensorWarning.ToString(), sensorWarning, null, null, true);
			}

			/// <summary>
			/// Error slot, under the ThreadJammedError name.
			/// </summary>
			public static Tag THREADJAMMED_ERROR(bool sensorError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ThreadJammedError.ToString(), sensorError, null, true, null);
			}

			public static Tag RAID_ERROR(bool raidError, Protocol protocol)
			{
				// This overload stores the threshold in the warning slot, so a true value raises a
				// warning.
				return new Tag(protocol, GenericTags.RaidError.ToString(), raidError, null, null, true);
			}
			/// <summary>
			/// Int value with a warning floor of 1. RAID_ERROR(0) is OK and RAID_ERROR(2) is a
			/// warning, since Warning tests value &gt;= 1.
			/// </summary>
			public static Tag RAID_ERROR(int raidError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.RaidError.ToString(), raidError, null, null, 1);
			}
			public static Tag RAID_ERROR(int raidError, Protocol protocol, String infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.RaidError.ToString(), raidError, null, null, 1);
			}

			/// <summary>
			/// Error slot: a true value rolls up as ERROR.
			/// </summary>
			public static Tag SERVICE_ERROR(bool serviceError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ServiceError.ToString(), serviceError, null, true, null);
			}

			public static Tag DATABASE_OVERLOAD_ERROR(bool dataBaseOverloadError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DataBaseOverloadError.ToString(), dataBaseOverloadError, null, true, null);
			}

			/// <summary>
			/// Error slot, with the protocol fixed to Other.
			/// </summary>
			public static Tag SERVICE_LIFETIME_ERROR(bool serviceError)
			{
				return new Tag(Protocol.Other, GenericTags.ServiceLifeTimeError.ToString(), serviceError, null, true, null);
			}

			public static Tag POWER_ERROR(bool powerError, Protocol protocol)
			{
				// The threshold is in the warning slot, so a true value rolls up as WARNING.
				return new Tag(protocol, GenericTags.PowerError.ToString(), powerError, null, null, true);
			}
			/// <summary>
			/// Same floor-of-1 warning rule as the int RAID_ERROR: 0 is OK, and 1 or more is a
			/// warning.
			/// </summary>
			public static Tag POWER_ERROR(int powerError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.PowerError.ToString(), powerError, null, null, 1);
			}
			public static Tag POWER_ERROR(int powerError, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.PowerError.ToString(), powerError, null, null, 1);
			}

			/// <summary>
			/// Error slot; the overload below adds an infoRequest.
			/// </summary>
			public static Tag LICENSE_ERROR(bool licenseError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LicenseError.ToString(), licenseError, null, true, null);
			}
			public static Tag LICENSE_ERROR(bool licenseError, Protocol protocol, String infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LicenseError.ToString(), licenseError, null, true, null);
			}

			/// <summary>
			/// Bool with no thresholds, so a video signal value recorded here does not change State
			/// by itself.
			/// </summary>
			public static Tag VIDEO_SIGNAL(bool videoSignal, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoSignal.ToString(), videoSignal, null, null, null);
			}

			/// <summary>
			/// String value with protocol Na and no thresholds.
			/// </summary>
			public static Tag SPARE_STATE(String spareState)
			{
				return new Tag(Protocol.Na, GenericTags.SpareState.ToString(), spareState, null, null, null);
			}

			/// <summary>
			/// The caller supplies the tag name. The protocol is fixed to Icmp, and a true value
			/// rolls up as ERROR.
			/// </summary>
			public static Tag MIB_ERROR(string tag, String mib, bool mibError)
			{
				return new Tag(Protocol.Icmp, tag, mibError, null, true, null);
			}
			/// <summary>
			/// Works as MIB_ERROR, but a true value gives WARNING.
			/// </summary>
			public static Tag MIB_WARNING(string tag, String mib, bool mibWarning)
			{
				return new Tag(Protocol.Icmp, tag, mibWarning, null, null, true);
			}
			/// <summary>
			/// Informational string under the caller's name; never critical.
			/// </summary>
			public static Tag MIB_INFO(string tag, String mib, String mibInfo)
			{
				return new Tag(Protocol.Icmp, tag, mibInfo, null, null, null);
			}

			public static Tag CONNECTEDTOBUSINESSDATA_WARNING(Protocol protocol, bool connected)
			{
				// The threshold is the bool true in the warning slot, so the warning is raised
				// when the value equals true.
				return new Tag(protocol, GenericTags.ConnectedToBusinessData.ToString(), connected, null, null, true);
			}

			/// <summary>
			/// Int with no thresholds; informational only.
			/// </summary>
			public static Tag INPUTSNB(int inputsNb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.InputsNb.ToString(), inputsNb);
			}

			public static Tag INPUTSNB(int inputsNb, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.InputsNb.ToString(), inputsNb);
			}

			/// <summary>
			/// Int-typed, so GetTagValueInt reads it directly and ContainErrorChange can pair nodes
			/// by it.
			/// </summary>
			public static Tag CAMERAID(int cameraId, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraId.ToString(), cameraId);
			}

			public static Tag CAMERAID(int cameraId, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CameraId.ToString(), cameraId);
			}

			/// <summary>
			/// String-typed. ToLanguageString prints it next to the camera id for video inputs.
			/// </summary>
			public static Tag CAMERANAME(String cameraName, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraName.ToString(), cameraName);
			}

			public static Tag CAMERANAME(string cameraName, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CameraName.ToString(), cameraName);
			}

			public static Tag CAMERAKP(string cameraKp, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraKp.ToString(), cameraKp);
			}

			public static Tag CAMERAKP(string cameraKp, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CameraKp.ToString(), cameraKp);
			}

			public static Tag ROUTE(String route, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Route.ToString(), route);
			}

			public static Tag ROUTE(string route, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.Route.ToString(), route);
			}

			public static Tag LANEID(int laneId, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LaneId.ToString(), laneId);
			}

			public static Tag LANEID(int laneId, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LaneId.ToString(), laneId);
			}

			public static Tag LANEDIRECTION(String direction, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LaneDirection.ToString(), direction);
			}

			public static Tag LANEDIRECTION(string direction, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LaneDirection.ToString(), direction);
			}

			public static Tag GANTRY(String gantry, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Gantry.ToString(), gantry);
			}

			public static Tag DRE(String dre, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Dre.ToString(), dre);
			}

			public static Tag SITE(String site, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Site.ToString(), site);
			}

			public static Tag SITEGRP(String siteGrp, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SiteGrp.ToString(), siteGrp);
			}

			/// <summary>
			/// Bool with no threshold, so it raises no fault by itself. HasDifferentErrorTag and
			/// ContainErrorChange still compare it.
			/// </summary>
			public static Tag CAMERAACTIVE(bool cameraActive, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraActive.ToString(), cameraActive);
			}

			public static Tag CAMERAACTIVE(bool cameraActive, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CameraActive.ToString(), cameraActive);
			}

			public static Tag CAMERASTATE(bool cameraState, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.State.ToString(), cameraState);
			}

			public static Tag CAMERAINIT(bool cameraInit, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraInit.ToString(), cameraInit);
			}

			/// <summary>
			/// Bool with no threshold, compared by the change checks in the same way as
			/// CameraActive.
			/// </summary>
			public static Tag CAMERAINHIBITION(bool cameraInhib, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CameraInhib.ToString(), cameraInhib);
			}

			public static Tag CAMERAINHIBITION(bool cameraInhib, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CameraInhib.ToString(), cameraInhib);
			}

			/// <summary>
			/// Error slot: a true fps error rolls up as ERROR.
			/// </summary>
			public static Tag FPS_ERROR(bool fpsError, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.FpsError.ToString(), fpsError, null, true, null);
			}

			public static Tag FPS_ERROR(bool fpsError, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.FpsError.ToString(), fpsError, null, true, null);
			}

			/// <summary>
			/// Float-typed. ToXmlNode writes it with up to three decimals, and the video input
			/// summary with one.
			/// </summary>
			public static Tag FPS(float fps, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Fps.ToString(), fps);
			}

			public static Tag FPS(float fps, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.Fps.ToString(), fps);
			}

			/// <summary>
			/// Int counter; informational only.
			/// </summary>
			public static Tag REBOOTCNT(int rebootCnt, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.RebootCnt.ToString(), rebootCnt);
			}

			public static Tag REBOOTCNT(int rebootCnt, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.RebootCnt.ToString(), rebootCnt);
			}

			/// <summary>
			/// Time text stored as given. The tag is String-typed and never critical.
			/// </summary>
			public static Tag REBOOTINITTIME(string rebootInitTime, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.RebootInitTime.ToString(), rebootInitTime);
			}

			public static Tag REBOOTINITTIME(string rebootInitTime, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.RebootInitTime.ToString(), rebootInitTime);
			}

			public static Tag REBOOTTIME(string rebootTime, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.RebootTime.ToString(), rebootTime);
			}

			public static Tag REBOOTTIME(string rebootTime, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.RebootTime.ToString(), rebootTime);
			}

			public static Tag VIDEOERRORCNT(int videoErrorCnt, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoErrorCnt.ToString(), videoErrorCnt);
			}

			public static Tag VIDEOERRORCNT(int videoErrorCnt, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoErrorCnt.ToString(), videoErrorCnt);
			}

			public static Tag VIDEOERRORINITTIME(string videoErrorInitTime, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoErrorInitTime.ToString(), videoErrorInitTime);
			}

			public static Tag VIDEOERRORINITTIME(string videoErrorInitTime, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoErrorInitTime.ToString(), videoErrorInitTime);
			}

			public static Tag VIDEOERRORTIME(string videoErrorTime, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoErrorTime.ToString(), videoErrorTime);
			}

			public static Tag VIDEOERRORTIME(string videoErrorTime, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoErrorTime.ToString(), videoErrorTime);
			}

			public static Tag MOUVEMENTCNT(int mouvementCnt, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.MouvementCnt.ToString(), mouvementCnt);
			}

			/// <summary>
			/// String-typed, so GetTagValueBool on this tag always returns false. Read it with
			/// GetTagValueString.
			/// </summary>
			public static Tag OCRACTIVE(string ocrActive, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.OcrActive.ToString(), ocrActive);
			}

			public static Tag STREAMIP(string streamIp, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.StreamIp.ToString(), streamIp);
			}

			public static Tag STREAMURL(string streamUrl, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.StreamUrl.ToString(), streamUrl);
			}

			public static Tag ANACAMERACYCLETIME(int timeMSec, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AnaCamCycleTimeMSec.ToString(), timeMSec);
			}

			public static Tag ANACAMERACYCLETIME(int timeMSec, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.AnaCamCycleTimeMSec.ToString(), timeMSec);
			}

			public static Tag RECCAMERACYCLETIME(int timeMSec, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.RecCamCycleTimeMSec.ToString(), timeMSec);
			}

			public static Tag RECCAMERACYCLETIME(int timeMSec, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.RecCamCycleTimeMSec.ToString(), timeMSec);
			}

			public static Tag HTTP_ERROR_INFO(string httpErrorInfo)
			{
				return new Tag(Protocol.Http, GenericTags.HttpErrorInfo.ToString(), httpErrorInfo);
			}

			public static Tag PROTOCOL_ERROR_INFO(string protocolErrorInfo)
			{
				return new Tag(Protocol.Other, GenericTags.ProtocolErrorInfo.ToString(), protocolErrorInfo);
			}

			/// <summary>
			/// The DateTime is stored as DateTimeConv text, so the tag is String-typed. ValueStr
			/// later passes this text through CTBase64_To_UTF8 before parsing it as a date.
			/// </summary>
			public static Tag LASTUPDATETIMEUTC(DateTime lastUpdateTimeUtc, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LastUpdateTimeUtc.ToString(),
							   DateTimeConv.DateTimeToStringNoMSec(lastUpdateTimeUtc));
			}

			public static Tag LASTUPDATETIMEUTC(DateTime lastUpdateTimeUtc, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LastUpdateTimeUtc.ToString(),
							   DateTimeConv.DateTimeToStringNoMSec(lastUpdateTimeUtc));
			}

			/// <summary>
			/// Stored the same way as LASTUPDATETIMEUTC. ValueStr and NameStr show it in local time
			/// under the LastEqtTime name.
			/// </summary>
			public static Tag LASTEQTTIMEUTC(DateTime lastEqtTimeUtc, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LastEqtTimeUtc.ToString(),
							   DateTimeConv.DateTimeToStringNoMSec(lastEqtTimeUtc));
			}

			public static Tag CONNECTEDCOMPUTERS(string connectedIps, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ConnectedComputers.ToString(), connectedIps);
			}

			/// <summary>
			/// String value; informational.
			/// </summary>
			public static Tag IP(string ip, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Ip.ToString(), ip);
			}

			public static Tag IP(string ip, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.Ip.ToString(), ip);
			}

			public static Tag IPUG(string ipUg, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.IpUg.ToString(), ipUg);
			}

			public static Tag NAME(string name, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.Name.ToString(), name);
			}

			public static Tag NAME(string name, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Name.ToString(), name);
			}

			public static Tag NAMEUG(string nameUg, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.NameUg.ToString(), nameUg);
			}

			public static Tag PRODUCTNAME(string productName, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ProductName.ToString(), productName);
			}

			public static Tag PRODUCTNAME(string productName, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.ProductName.ToString(), productName);
			}

			public static Tag PRODUCTVERSION(string productVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ProductVersion.ToString(), productVersion);
			}

			public static Tag PRODUCTVERSION(string productVersion, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.ProductVersion.ToString(), productVersion);
			}

			public static Tag MACADDRESS(string macAddress, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.MacAddress.ToString(), macAddress);
			}

			public static Tag MODELNAME(string modelName, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ModelName.ToString(), modelName);
			}

			public static Tag SURVISIONPROTOCOL(string survisionProtocol, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SurvisionProtocol.ToString(), survisionProtocol);
			}

			public static Tag FIRMWAREVERSION(string firmwareVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.FirmwareVersion.ToString(), firmwareVersion);
			}

			public static Tag TIMESOURCE(string timeSource, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.TimeSource.ToString(), timeSource);
			}

			public static Tag DAYLIGHTSAVINGSTIME(bool daylightSavingsTime, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DaylightSavingsTime.ToString(), daylightSavingsTime);
			}

			public static Tag SENSOR_LPR_FIRMWAREVERSION(string firmwareVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprFirmwareVersion.ToString(), firmwareVersion);
			}

			public static Tag SENSOR_LPR_XSDVERSION(string xsdVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprXsdVersion.ToString(), xsdVersion);
			}

			public static Tag SENSOR_LPR_INFO(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprSensorInfo.ToString(), sensorInfo);
			}

			public static Tag SENSOR_LPR_TEMPERATURE(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprSensorTemperature.ToString(), sensorInfo);
			}

			public static Tag SENSOR_LPR_MACADDR(string macAddr, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprMACAddress.ToString(), macAddr);
			}

			public static Tag SENSOR_LPR_COUNTRIES(string countries, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LprCountries.ToString(), countries);
			}

			public static Tag SENSOR_DGPR_FIRMWAREVERSION(string firmwareVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DgprFirmwareVersion.ToString(), firmwareVersion);
			}

			public static Tag SENSOR_DGPR_INFO(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DgprSensorInfo.ToString(), sensorInfo);
			}

			public static Tag SENSOR_DGPR_TEMPERATURE(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DgprSensorTemperature.ToString(), sensorInfo);
			}

			public static Tag SENSOR_CLASSIF_FIRMWAREVERSION(string firmwareVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ClassifFirmwareVersion.ToString(), firmwareVersion);
			}

			public static Tag SENSOR_CLASSIF_INFO(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ClassifSensorInfo.ToString(), sensorInfo);
			}

			public static Tag SENSOR_CLASSIF_TEMPERATURE(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ClassifSensorTemperature.ToString(), sensorInfo);
			}

			public static Tag SENSOR_CONTEXT_FIRMWAREVERSION(string firmwareVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ContextFirmwareVersion.ToString(), firmwareVersion);
			}

			public static Tag SENSOR_CONTEXT_INFO(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ContextSensorInfo.ToString(), sensorInfo);
			}

			public static Tag SENSOR_CONTEXT_TEMPERATURE(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ContextSensorTemperature.ToString(), sensorInfo);
			}

			public static Tag SENSOR_STATE(string state, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SensorState.ToString(), state);
			}

			public static Tag SENSOR_ID(string id, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SensorId.ToString(), id);
			}

			public static Tag SENSOR_SERIAL(string sensorSerial, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SensorSerial.ToString(), sensorSerial);
			}

			public static Tag SENSOR_DSP_SERIAL(string sensorDspSerial, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SensorDspSerial.ToString(), sensorDspSerial);
			}

			public static Tag SENSOR_DSP_TEMPERATURE(string sensorDspTemperature, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.SensorDspTemperature.ToString(), sensorDspTemperature);
			}

			public static Tag CONFIGVERSION(String configVersion, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ConfigVersion.ToString(), configVersion);
			}

			public static Tag LICENSESTATE(String licenseState, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LicenseState.ToString(), licenseState);
			}

			public static Tag LICENSESTATE(String licenseState, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LicenseState.ToString(), licenseState);
			}

			public static Tag LICENSEACTIVE(int licenseActive, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LicenseActive.ToString(), licenseActive);
			}
			public static Tag LICENSEACTIVE(int licenseActive, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LicenseActive.ToString(), licenseActive);
			}

			public static Tag LICENSEOPTIONS(String licenseOptions, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LicenseOptions.ToString(), licenseOptions);
			}

			public static Tag LICENSEOPTIONS(String licenseOptions, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LicenseOptions.ToString(), licenseOptions);
			}

			public static Tag LICENSEGRABBER(String licenseGrabberOption, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.LicenseGrabberOption.ToString(), licenseGrabberOption);
			}

			public static Tag LICENSEGRABBER(String licenseGrabberOption, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.LicenseGrabberOption.ToString(), licenseGrabberOption);
			}

			/// <summary>
			/// Float; written with up to three decimals.
			/// </summary>
			public static Tag TOTALMEMORYGB(float totalMemoryGb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.TotalMemoryGb.ToString(), totalMemoryGb);
			}

			public static Tag TOTALMEMORYGB(float totalMemoryGb, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.TotalMemoryGb.ToString(), totalMemoryGb);
			}

			public static Tag TOTALMEMORYBYTES(long totalMemory, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.TotalMemoryBytes.ToString(), totalMemory);
			}

			public static Tag TOTALMEMORYBYTES(long totalMemory, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.TotalMemoryBytes.ToString(), totalMemory);
			}

			public static Tag ALLOCATEDMEMORYGB(float allocatedMemoryGb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AllocatedMemoryGb.ToString(), allocatedMemoryGb);
			}

			public static Tag ALLOCATEDMEMORYGB(float allocatedMemoryGb, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.AllocatedMemoryGb.ToString(), allocatedMemoryGb);
			}

			/// <summary>
			/// A long value, so like TOTALMEMORYBYTES the tag is String-typed.
			/// </summary>
			public static Tag ALLOCATEDMEMORYBYTES(long allocatedMemoryGb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AllocatedMemoryBytes.ToString(), allocatedMemoryGb);
			}

			public static Tag ALLOCATEDMEMORYBYTES(long allocatedMemoryGb, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.AllocatedMemoryBytes.ToString(), allocatedMemoryGb);
			}

			/// <summary>
			/// Float value under the AllocatedMemoryKb name.
			/// </summary>
			public static Tag ALLOCATEDMEMORYKB(float allocatedMemoryKb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.AllocatedMemoryKb.ToString(), allocatedMemoryKb);
			}

			/// <summary>
			/// Int overload. The string overload below gives a String-typed tag under the same
			/// name.
			/// </summary>
			public static Tag CPUUSAGE(int cpuUsage, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CpuUsage.ToString(), cpuUsage);
			}

			public static Tag CPUUSAGE(int cpuUsage, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CpuUsage.ToString(), cpuUsage);
			}

			/// <summary>
			/// String-typed. GetTagValueInt parses its text, while GetTagValueFloat returns -1 for
			/// it.
			/// </summary>
			public static Tag CPUUSAGE(string cpuUsage, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CpuUsage.ToString(), cpuUsage);
			}

			public static Tag TEMPERATURE(int temperature, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.Temperature.ToString(), temperature);
			}

			public static Tag TEMPERATURE(int temperature, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.Temperature.ToString(), temperature);
			}

			/// <summary>
			/// String-typed form of TEMPERATURE. GetTagValueInt and GetTagValueFloat behave on it
			/// as they do on the string CPUUSAGE.
			/// </summary>
			public static Tag TEMPERATURE(string temperature, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.Temperature.ToString(), temperature);
			}

			public static Tag CPUTEMPERATURE(int temperature, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CpuTemperature.ToString(), temperature);
			}

			public static Tag CPUTEMPERATURE(int temperature, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CpuTemperature.ToString(), temperature);
			}

			public static Tag CPUTEMPERATURE(string temperature, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CpuTemperature.ToString(), temperature);
			}

			public static Tag GENERICINFO(String info, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.GenericInfo.ToString(), info);
			}

			/// <summary>
			/// Error slot.
			/// </summary>
			public static Tag TEDISETTINGSERROR(bool error, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.TediSettingsError.ToString(), error, null, true, null);
			}

			/// <summary>
			/// Warning slot: a true value gives WARNING.
			/// </summary>
			public static Tag VMSWARNING(bool error, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VmsWarning.ToString(), error, null, null, true);
			}

			public static Tag VMSINFO(string sensorInfo, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VmsInfo.ToString(), sensorInfo);
			}

			public static Tag VMSTEXT1(string text1, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VmsText1.ToString(), text1);
			}

			public static Tag VMSTEXT2(string text2, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VmsText2.ToString(), text2);
			}

			public static Tag VMSTEXT3(string text3, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VmsText3.ToString(), text3);
			}

			/// <summary>
			/// Uptime text stored as given; String-typed.
			/// </summary>
			public static Tag UPTIME(String upTime, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.UpTime.ToString(), upTime);
			}

			public static Tag UPTIME(String upTime, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.UpTime.ToString(), upTime);
			}

			public static Tag DISKDRIVES(String diskDrives, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DiskDrives.ToString(), diskDrives);
			}

			public static Tag DISKDRIVES(String diskDrives, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.DiskDrives.ToString(), diskDrives);
			}

			/// <summary>
			/// String-typed; the text is not parsed as a number here.
			/// </summary>
			public static Tag DRIVESTOTALSPACEMB(String diskDrives, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DrivesTotalSpaceMB.ToString(), diskDrives);
			}

			public static Tag DRIVESTOTALSPACEMB(String diskDrives, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.DrivesTotalSpaceMB.ToString(), diskDrives);
			}

			public static Tag DRIVESFREESPACEMB(String diskDrives, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DrivesFreeSpaceMB.ToString(), diskDrives);
			}

			public static Tag DRIVESFREESPACEMB(String diskDrives, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.DrivesFreeSpaceMB.ToString(), diskDrives);
			}

			/// <summary>
			/// Stored under the VideoClipsFolder name.
			/// </summary>
			public static Tag SEQFOLDER(String seqFolder, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoClipsFolder.ToString(), seqFolder);
			}

			public static Tag SEQFOLDER(String seqFolder, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoClipsFolder.ToString(), seqFolder);
			}

			public static Tag SEQ24FOLDER(String seq24Folder, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoClips24Folder.ToString(), seq24Folder);
			}

			public static Tag SEQ24FOLDER(String seq24Folder, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoClips24Folder.ToString(), seq24Folder);
			}

			public static Tag SEQ_UPLOAD_ERROR(int seqNb, Protocol protocol)
			{
				// Typed Int, with 100 as the error floor: 100 or more pending clips roll up as
				// ERROR.
				return new Tag(protocol, GenericTags.VideoClipUploadError.ToString(), seqNb, null, 100, null);
			}

			/// <summary>
			/// Stored under the VideoClips name as an Int with no error floor. SEQ_UPLOAD_ERROR
			/// carries the count that has a threshold.
			/// </summary>
			public static Tag SEQNB(int seqNb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoClips.ToString(), seqNb);
			}

			public static Tag SEQNB(int seqNb, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoClips.ToString(), seqNb);
			}

			public static Tag SEQ24NB(int seq24Nb, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.VideoClips24.ToString(), seq24Nb);
			}

			public static Tag SEQ24NB(int seq24Nb, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.VideoClips24.ToString(), seq24Nb);
			}

			public static Tag SEQ24NAMES(List<String> names, Protocol protocol)
			{
				// The name list is flattened into one string by ListTools.
				return new Tag(protocol, GenericTags.Seq24Names.ToString(), ListTools.StringListToString(names));
			}

			/// <summary>
			/// Float; informational.
			/// </summary>
			public static Tag DISKSPACEGB(float diskSpaceGB, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DiskSpaceGB.ToString(), diskSpaceGB);
			}

			public static Tag USEDDISKSPACEGB(float usedDiskSpaceGB, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.UsedDiskSpaceGB.ToString(), usedDiskSpaceGB);
			}

			/// <summary>
			/// The RedMode is stored as its ToString text, so the tag is String-typed and compared
			/// as text.
			/// </summary>
			public static Tag DEFAULTSERVERSTATE(RedMode defaultServerState, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.DefaultServerState.ToString(), defaultServerState.ToString());
			}

			public static Tag DEFAULTSERVERSTATE(RedMode defaultServerState, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.DefaultServerState.ToString(),
							   defaultServerState.ToString());
			}

			public static Tag CURRENTSERVERSTATE(RedMode currentServerState, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.CurrentServerState.ToString(), currentServerState.ToString());
			}

			public static Tag CURRENTSERVERSTATE(RedMode currentServerState, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.CurrentServerState.ToString(),
							   currentServerState.ToString());
			}

			/// <summary>
			/// The error threshold is the UNKOWN mode string. Error is raised only when the current
			/// state renders to that same text.
			/// </summary>
			public static Tag SERVERSTATEERROR(RedMode currentServerState, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ServerStateError.ToString(), currentServerState.ToString(), null,
							   RedMode.Unknown.ToString(), null);
			}

			/// <summary>
			/// The warning threshold is set to the current state string itself. Warning compares
			/// strings for equality, so the tag is always in warning when the server runs outside
			/// its default mode (for example default SLAVE_RUN, current anything else). In every
			/// other case no threshold is set, and the tag is neither critical nor in warning.
			/// </summary>
			public static Tag SERVERSTATEWARNING(RedMode currentServerState, RedMode defaultServerState, Protocol protocol)
			{
				if (defaultServerState == RedMode.SlaveRun && currentServerState != RedMode.SlaveRun)
				{
					{
						return new Tag(protocol, GenericTags.ServerStateWarning.ToString(), currentServerState.ToString(),
									   null, null, currentServerState.ToString());
					}
				}
				else if (defaultServerState == RedMode.MasterRun && currentServerState != RedMode.MasterRun)
				{
					{
						return new Tag(protocol, GenericTags.ServerStateWarning.ToString(), currentServerState.ToString(),
									   null, null, currentServerState.ToString());
					}
				}
				{
					return new Tag(protocol, GenericTags.ServerStateWarning.ToString(), currentServerState.ToString(),
									   null, null, null);
				}
			}

			/// <summary>
			/// String; informational.
			/// </summary>
			public static Tag SERVICESSTATE(String servicesState, Protocol protocol)
			{
				return new Tag(protocol, GenericTags.ServicesState.ToString(), servicesState);
			}

			public static Tag SERVICESSTATE(String servicesState, Protocol protocol, string infoRequest)
			{
				return new Tag(protocol, infoRequest, GenericTags.ServicesState.ToString(), servicesState);
			}

			#endregion
			#region PROPERTIES
			/// <summary>
			/// Set by the constructors that take infoRequest, with one trailing dot removed.
			/// ToXmlNode does not write it, so it does not survive an XML round trip.
			/// </summary>
			private string infoRequest;
			public string InfoRequest
			{
				get { return infoRequest; }
				set
				{
					// PropertyChanged fires only when the text actually changes.
					if (infoRequest != value)
					{
						infoRequest = value;
						NotifyPropertyChanged(PROP_infoRequest);
					}
				}
			}

			/// <summary>
			/// Public field, so changes here raise no PropertyChanged, unlike Name, Value and
			/// InfoRequest.
			/// </summary>
			public Protocol protocol = Protocol.Other;
			private string name = "?";
			public DataType dataType = DataType.String;
			/// <summary>
			/// Stays "?" when a typed Value attribute is empty or fails to parse.
			/// </summary>
			private object value = "?";
			public object commValue = null;
			public object errorValue = null;
			public object warningValue = null;
			public bool HasTriggerEx;
			public bool HasErrorEx;
			public bool HasWarningEx;
			public bool HasCommEx;
			#endregion

			#region PROPERTYCHANGED
			/// <summary>
			/// Raised synchronously, and only from the InfoRequest, Name and Value setters. Public
			/// field writes and the constructors raise nothing.
			/// </summary>
			public event PropertyChangedEventHandler PropertyChanged;
			// This method is called by the Set accessor of each property.
			private void NotifyPropertyChanged(string name)
			{
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}
			public const string PROP_infoRequest = "InfoRequest";
			public const string PROP_Name = "Name";
			/// <summary>
			/// The setter compares text, so assigning the same name raises nothing.
			/// </summary>
			public string Name
			{
				get { return name; }
				set
				{
					if (name != value)
					{
						name = value;
						NotifyPropertyChanged(PROP_Name);
					}
				}
			}

			public const string PROP_Value = "Value";
			public object Value
			{
				get { return value; }
				set
				{
					// The check compares references. A newly boxed number with the same value
					// still counts as a change and raises PropertyChanged.
					if (this.value != value)
					{
						this.value = value;
						NotifyPropertyChanged(PROP_Value);
					}
				}
			}

			#endregion
			#region READ ONLY PROPERTIES
			public bool critical
			{
				get
				{
					// A tag counts as critical when any threshold is set, even if it is not
					// tripped, or when any flag is raised. Only critical tags appear in the status
					// summaries, and each one is labelled Error, Warning or OK.
					if (commValue != null ||
						errorValue != null ||
						warningValue != null ||
						Comm == true ||
						Error == true ||
						Warning == true)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			public bool Comm
			{
				get
				{
					// The HasCommEx flag comes from the external tag form and wins over any
					// threshold, so a set flag gives a fault even when commValue is null.
					if (HasCommEx == true)
					{
						return true;
					}

					if (commValue == null)
					{
						return false;
					}

					switch (dataType)
					{
						// For Int, Float and Comm, the threshold is a floor and not an exact
						// match: with commValue 3, a value of 2 gives false and values of 3 or
						// more give true. Bool and String need the value to equal the threshold.
						// The casts assume value and threshold hold the CLR type that dataType
						// names; a mismatch throws here and is not caught.
						case Tag.DataType.Int:		{	return ((int)(value) >= (int)(commValue));		}
						case Tag.DataType.Bool:
						case Tag.DataType.Boolean:	{	return ((bool)(value) == (bool)(commValue));	}
						case Tag.DataType.Float:	{	return ((float)(value) >= (float)(commValue));	}
						case Tag.DataType.String:	{	return ((string)(value) == (string)(commValue));}
						default:					{	return false;									}
					}
				}
			}
			public bool Error
			{
				get
				{
					if (HasErrorEx == true)
					{
						return true;
					}

					if (errorValue == null)
					{
						return false;
					}

					switch (dataType)
					{
						// The same floor rule applies to errors. SEQ_UPLOAD_ERROR stores
						// errorValue 100, so a count of 99 is not an error and a count of 100 is.
						case Tag.DataType.Int:		{	return ((int)(value) >= (int)(errorValue));		}
						// Example: with errorValue true, a value of false gives false and a value
						// of true gives true. For String tags such as ServerStateError, only exact
						// text equality trips the error.
						case Tag.DataType.Bool:
						case Tag.DataType.Boolean:	{	return ((bool)(value) == (bool)(errorValue));	}
						case Tag.DataType.Float:	{	return ((float)(value) >= (float)(errorValue));	}
						case Tag.DataType.String:	{	return ((string)(value) == (string)(errorValue));}
						default:					{	return false;									}
					}
				}
			}
			public bool Warning
			{
				get
				{
					// The HasWarningEx flag wins over warningValue, as it does in Comm and Error.
					if (HasWarningEx == true)
					{
						return true;
					}

					if (warningValue == null)
					{
						return false;
					}

					switch (dataType)
					{
						// Example with RAID_ERROR(int): warningValue is 1, so a value of 0 gives
						// false and a value of 3 gives true.
						case Tag.DataType.Int:		{	return ((int)(value) >= (int)(warningValue));		}
						case Tag.DataType.Bool:
						case Tag.DataType.Boolean:	{	return ((bool)(value) == (bool)(warningValue));	}
						case Tag.DataType.Float:	{	return ((float)(value) >= (float)(warningValue));	}
						case Tag.DataType.String:	{	return ((string)(value) == (string)(warningValue));}
						default:					{	return false;										}
					}
				}
			}

			public string ValueStr()
			{
				string str = "";
				if (value != null)
				{
					str = value.ToString();
				}
				// Failsafe values are rendered by Failsafe.FailsafeToString and must be boxed
				// ints. The UTC time tags are decoded, parsed and shown in local time, without
				// milliseconds.
				if (name == Tag.GenericTags.Failsafe.ToString())
				{
					str = Failsafe.FailsafeToString((int)value);
				}
				else if (name == Tag.GenericTags.LastUpdateTimeUtc.ToString() ||
						 name == Tag.GenericTags.LastEqtTimeUtc.ToString())
				{
					str = DateTimeConv.DateTimeToStringNoMSec(DateTimeConv.StringToDateTime(Ralvero.Core.Syst.Compression.CTBase64_To_UTF8(value.ToString())).ToLocalTime());
				}

				return str;
			}

			public string NameStr()
			{
				// The display name is switched to the non-UTC name because ValueStr shows these
				// two tags in local time.
				if (name == Tag.GenericTags.LastUpdateTimeUtc.ToString())
				{
					return Tag.GenericTags.LastUpdateTime.ToString();
				}
				if (name == Tag.GenericTags.LastEqtTimeUtc.ToString())
				{
					return Tag.GenericTags.LastEqtTime.ToString();
				}
				return name;
			}
			#endregion
		}
		#endregion

		#region EqtInfoBase
		/// <summary>
		/// Common contract for equipment info: language text, cloning and similarity. InfoGeneric
		/// implements it here, and its IsSimilarTo and HasDifferentErrorTag cast their argument to
		/// InfoGeneric.
		/// </summary>
		public abstract class EqtInfoBase
		{
			public abstract string ToLanguageString(Languages languages);
			public abstract EqtInfoBase GetClone();
			public abstract bool IsSimilarTo(EqtInfoBase info);
		}
		#endregion

		#region EncoderVideoInput
		/// <summary>
		/// Describes one encoder video input: its number and name, camera capabilities, encoder
		/// stream entries, detectors and optional SNMP capabilities. All of these are read from and
		/// written to a VideoInput element.
		/// </summary>
		public class	EncoderVideoInput
		{
			#region LOCAL
			public	const	String	CFG_NODE_NAME = "VideoInput";
			private	const	String	CFG_ATTR_INPUT = "Input";
			private	const	String	CFG_ATTR_NAME = "Name";
			private	const	String	CFG_ATTR_PAN = "Pan";
			private	const	String	CFG_ATTR_TILT = "Tilt";
			private	const	String	CFG_ATTR_ZOOM = "Zoom";
			private	const	String	CFG_ATTR_FOCUS = "Focus";
			private	const	String	CFG_ATTR_IRIS = "Iris";
			private	const	String	CFG_ATTR_PRESET = "Preset";
			private	const	String	CFG_ATTR_TELE = "Tele";
			#endregion
			#region PROPERTIES
			/// <summary>
			/// The defaults describe input 1. The int constructor keeps name equal to the input
			/// number written as text.
			/// </summary>
			public	int				input = 1;
			public	String			name = "1";
			public	CameraCapabilities cameraCapabilities = new CameraCapabilities();
			public	List<Encoder>		encoders = new List<Encoder>();
			public	List<Detector>		detectors = new List<Detector>();
			/// <summary>
			/// Optional, and written only when non-null, whereas cameraCapabilities is always
			/// attempted.
			/// </summary>
			public	SnmpCapabilities snmpCapabilities = null;
			#endregion
			#region LOCAL READ WRITE PROPERTIES
			/// <summary>
			/// Write-only. One value sets pan, tilt, zoom, preset and tele together. Focus and iris
			/// have their own setters.
			/// </summary>
			public	bool			PtzCapabilities
			{
				set
				{
					// A null capabilities object is replaced by a fresh one, with all flags false,
					// before the flags are set.
					if (cameraCapabilities == null)
						cameraCapabilities = new CameraCapabilities();

					cameraCapabilities.pan = value;
					cameraCapabilities.tilt = value;
					cameraCapabilities.zoom = value;
					cameraCapabilities.preset = value;
					cameraCapabilities.tele = value;
				}
			}
			public	bool			FocusCapabilities
			{
				set
				{
					if (cameraCapabilities == null)
						cameraCapabilities = new CameraCapabilities();
					cameraCapabilities.focus = value;
				}
			}
			public	bool			IrisCapabilities
			{
				set
				{
					if (cameraCapabilities == null)
						cameraCapabilities = new CameraCapabilities();
					cameraCapabilities.iris = value;
				}
			}
			#endregion

			public EncoderVideoInput()
			{
			}

			public EncoderVideoInput(int input)
			{
				this.input = input;
				this.name = input.ToString();
			}

			/// <summary>
			/// Each attribute has its own try. A missing or invalid Input keeps the default 1.
			/// </summary>
			public EncoderVideoInput(XmlNode node)
			{
				try { input = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INPUT)); }
				catch { }

				try { name = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_NAME); }
				catch {	}

				try
				{
					XmlNodeList lstNode = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
					if (lstNode != null)
					{
						foreach (XmlNode childNode in lstNode)
						{
							// Other child names are ignored. Encoder and Detector children
							// accumulate in document order.
							if (childNode.Name == "Encoder")
							{
								encoders.Add(new Encoder(childNode));
							}
							else if (childNode.Name == "Detector")
							{
								detectors.Add(new Detector(childNode));
							}
							else if (childNode.Name == "CameraCapabilities")
							{
								// A later CameraCapabilities child replaces an earlier one.
								// EncoderCapabilities is read into snmpCapabilities.
								cameraCapabilities = new CameraCapabilities(childNode);
							}
							else if (childNode.Name == "EncoderCapabilities")
							{
								snmpCapabilities = new SnmpCapabilities(childNode);
							}
						}
					}
				}
				catch
				{
	
				}
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// cameraCapabilities is always attempted. If it is null, the call throws, the
				// catch skips it, and no CameraCapabilities element appears.
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);

				// Attribute: Input.
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input)); }
				catch { }

				// Attribute: Name
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, name)); }
				catch { }

				// Camera capabilities.
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, cameraCapabilities.ToXmlNode(xmlDoc)); }
				catch { }

				// Encoders.
				foreach (Encoder encoder in encoders)
				{
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, encoder.ToXmlNode(xmlDoc)); }
					catch { }
				}

				// Detectors.
				foreach (Detector detector in detectors)
				{
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, detector.ToXmlNode(xmlDoc)); }
					catch { }
				}

				if (snmpCapabilities != null)
				{
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, snmpCapabilities.ToXmlNode(xmlDoc)); }
					catch { }
				}

				return xmlNode;
			}

			public EncoderVideoInput	GetClone()
			{
				// Encoders, detectors and camera capabilities are copied. snmpCapabilities stays
				// shared with the source.
				EncoderVideoInput	newEncoderVideoInput = new EncoderVideoInput(input);

				newEncoderVideoInput.input = input;
				newEncoderVideoInput.name = name;
				// cameraCapabilities.
				newEncoderVideoInput.cameraCapabilities = new EncoderVideoInput.CameraCapabilities();
				newEncoderVideoInput.cameraCapabilities.pan = cameraCapabilities.pan;
				newEncoderVideoInput.cameraCapabilities.tilt = cameraCapabilities.tilt;
				newEncoderVideoInput.cameraCapabilities.zoom = cameraCapabilities.zoom;
				newEncoderVideoInput.cameraCapabilities.focus = cameraCapabilities.focus;
				newEncoderVideoInput.cameraCapabilities.iris = cameraCapabilities.iris;
				newEncoderVideoInput.cameraCapabilities.preset = cameraCapabilities.preset;
				newEncoderVideoInput.cameraCapabilities.tele = cameraCapabilities.tele;
				// encoders.
				newEncoderVideoInput.encoders = new List<EncoderVideoInput.Encoder>();
				foreach (EncoderVideoInput.Encoder encoder in this.encoders)
				{
					// Each encoder is rebuilt from its three fields, so replacing urlExt on a
					// cloned encoder leaves the source untouched.
					newEncoderVideoInput.encoders.Add(
						new Encoder(encoder.codec, encoder.protocol, encoder.urlExt));
				}
				// detectors.
				newEncoderVideoInput.detectors = new List<EncoderVideoInput.Detector>();
				foreach (EncoderVideoInput.Detector detector in this.detectors)
				{
					// Detectors are rebuilt the same way, from name, incident type and active
					// flag.
					newEncoderVideoInput.detectors.Add(
						new Detector(detector.name,	detector.incType, detector.active));
				}

				newEncoderVideoInput.snmpCapabilities = this.snmpCapabilities;
	
				return newEncoderVideoInput;
			}

			#region Encoder
			/// <summary>
			/// One stream endpoint on the input: codec, transport protocol and URL extension text.
			/// ToRtspUrl returns that text unchanged.
			/// </summary>
			public class	Encoder
			{
				#region LOCAL
				/// <summary>
				/// Joined with OverlayUrlParameter to form the text HasOverlay searches for, such
				/// as overlays=all.
				/// </summary>
				public const string OverlayAllValue = "all";
				public const string OverlayAcapValue = "acap";
				public const string OverlayOffValue = "off";
				public const string OverlayUrlParameter = "overlays=";
				public	const String CFG_NODE_NAME = "Encoder";
				private const String CFG_ATTR_CODECNAME	= "EncoderName";
				private const String CFG_ATTR_PROTOCOL = "Protocol";
				private const String CFG_ATTR_URLEXT = "UrlExt";
				#endregion

				#region PROPERTIES
				public	Ralvero.Core.Types.Streams.StreamCodec		codec;
				public	Ralvero.Core.Types.Streams.StreamProtocol	protocol;
				/// <summary>
				/// Example: urlExt "video?overlays=acap" gives true, and "video?overlays=off" gives
				/// false. The match is case-sensitive.
				/// </summary>
				public bool HasOverlay
				{
					get
					{
						// An overlay exists when urlExt contains "overlays=all" or
						// "overlays=acap". A null urlExt throws here.
						return urlExt.Contains(OverlayUrlParameter + OverlayAllValue) ||
							urlExt.Contains(OverlayUrlParameter + OverlayAcapValue);
					}
				}

				public	String			urlExt = "";
				#endregion

				public Encoder()
				{

				}

				public Encoder(Ralvero.Core.Types.Streams.StreamCodec codec, Ralvero.Core.Types.Streams.StreamProtocol protocol, String urlExt)
				{
					this.codec = codec;
					this.protocol = protocol;
					this.urlExt = urlExt;
				}

				/// <summary>
				/// Each attribute has its own try. A bad codec or protocol leaves that field at its
				/// default, and the rest still loads.
				/// </summary>
				public Encoder(XmlNode node)
				{
					try { codec = new Ralvero.Core.Types.Streams.StreamCodec(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CODECNAME)); }
					catch { }

					try { protocol = new Ralvero.Core.Types.Streams.StreamProtocol(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PROTOCOL)); }
					catch { }

					try { urlExt = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_URLEXT); }
					catch { }
				}

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
				
					// A null codec or protocol throws on ToString, and only that attribute is left
					// out.
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CODECNAME, codec.ToString())); }
					catch { }
				
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PROTOCOL, protocol.ToString())); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_URLEXT, urlExt)); }
					catch { }

					return xmlNode;
				}

				public String ToRtspUrl()
				{
					return urlExt;
				}

				/// <summary>
				/// codec and protocol are compared with their own == operators, and urlExt as text.
				/// Two nulls are equal.
				/// </summary>
				public static bool operator ==(EqtInfoState.EncoderVideoInput.Encoder a, EqtInfoState.EncoderVideoInput.Encoder b)
				{
					if ((object)a != null && (object)b == null)
						return false;
					if ((object)a == null && (object)b != null)
						return false;
					if ((object)a == null && (object)b == null)
						return true;
					return (a.codec == b.codec && a.protocol == b.protocol && a.urlExt == b.urlExt);
				}

				public static bool operator !=(EqtInfoState.EncoderVideoInput.Encoder a, EqtInfoState.EncoderVideoInput.Encoder b)
				{
					if ((object)a != null && (object)b == null)
						return true;
					if ((object)a == null && (object)b != null)
						return true;
					if ((object)a == null && (object)b == null)
						return false;
					return (a.codec != b.codec || a.protocol != b.protocol || a.urlExt != b.urlExt);
				}

				public override bool Equals(object obj)
				{
					try
					{
						if (obj.GetType() == Type.GetType("System.DBNull"))
						{
							return false;
						}
						return (codec == ((Encoder)obj).codec && protocol == ((Encoder)obj).protocol && urlExt == ((Encoder)obj).urlExt);
					}
					catch
					{
						return false;
					}
				}

				/// <summary>
				/// Identity hash: encoders that compare equal can hash differently.
				/// </summary>
				public override int GetHashCode()
				{
					return base.GetHashCode();
				}

				public override string ToString()
				{
					return (codec.ToString() + " " + protocol.ToString() + " " + urlExt);
				}
			}
			#endregion
			#region Detector
			/// <summary>
			/// One analysis detector on the input: its incident type, display name and active flag,
			/// stored as the Alarm, Name and Active attributes.
			/// </summary>
			public class	Detector
			{
				#region LOCAL
				public	const String	CFG_NODE_NAME	= "Detector";
				private	const String	CFG_ATTR_ALARM	= "Alarm";
				private	const String	CFG_ATTR_NAME	= "Name";
				private	const String	CFG_ATTR_ACTIVE = "Active";
				#endregion
				#region PROPERTIES
				public	Aid.IncType	incType;
				public	string							name = "?";
				public	bool							active;
				#endregion

				public Detector()
				{

				}

				public Detector(string name, Aid.IncType incType, bool active)
				{
					this.incType = incType;
					this.name = name;
					this.active = active;
				}

				public Detector(XmlNode node)
				{
					try
					{
						// A failing IncType constructor leaves incType at its default.
						incType = new Aid.IncType(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ALARM));
					}
					catch
					{
					}

					try
					{
						name = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_NAME);
					}
					catch
					{
					}

					try
					{
						// Boolean.Parse fails on a missing attribute, which leaves active false.
						active = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ACTIVE));
					}
					catch
					{
					}
				}

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);

					// Attribute: Alarm
					try
					{
						Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALARM, incType));
					}
					catch
					{
					}
					// Attribute: Name
					try
					{
						Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, name));
					}
					catch
					{
					}
					// Attribute: Active
					try
					{
						Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ACTIVE, active));
					}
					catch
					{
					}

					return xmlNode;
				}

				/// <summary>
				/// Shows only the incident type's language text, not the name or the active flag.
				/// </summary>
				public override string ToString()
				{
					return incType.ToLanguageString();
				}
			}
			#endregion
			#region CameraCapabilities
			/// <summary>
			/// Seven independent camera control flags. Any flag that is missing or cannot be parsed
			/// as a boolean reads as false.
			/// </summary>
			public class	CameraCapabilities
			{
				#region LOCAL
				public	const	String	CFG_NODE_NAME = "CameraCapabilities";
				
				private	const	String	CFG_ATTR_PAN = "Pan";
				private	const	String	CFG_ATTR_TILT = "Tilt";
				private	const	String	CFG_ATTR_ZOOM = "Zoom";
				private	const	String	CFG_ATTR_FOCUS = "Focus";
				private	const	String	CFG_ATTR_IRIS = "Iris";
				private	const	String	CFG_ATTR_PRESET = "Preset";
				private	const	String	CFG_ATTR_TELE = "Tele";
				#endregion
				#region PROPERTIES
				public bool				pan;
				public bool				tilt;
				public bool				zoom;
				public bool				focus;
				public bool				iris;
				public bool				preset;
				public bool				tele;
				#endregion

				public CameraCapabilities()
				{

				}

				public CameraCapabilities(XmlNode node)
				{
					try { pan = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PAN)); }
					catch { }

					try { tilt = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_TILT)); }
					catch { }

					try { zoom = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ZOOM)); }
					catch { }

					try { focus = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_FOCUS)); }
					catch { }

					try { iris = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_IRIS)); }
					catch { }

					try { preset = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PRESET)); }
					catch { }

					try { tele = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_TELE)); }
					catch { }
				}

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
				
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PAN, pan)); }
					catch { }
				
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TILT, tilt)); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ZOOM, zoom)); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FOCUS, focus)); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IRIS, iris)); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRESET, preset)); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TELE, tele)); }
					catch { }

					return xmlNode;
				}

				/// <summary>
				/// Equal when all seven flags match; two nulls are equal.
				/// </summary>
				public static bool operator ==(EqtInfoState.EncoderVideoInput.CameraCapabilities a, EqtInfoState.EncoderVideoInput.CameraCapabilities b)
				{
					if ((object)a != null && (object)b == null)
						return false;
					if ((object)a == null && (object)b != null)
						return false;
					if ((object)a == null && (object)b == null)
						return true;
					return (a.pan == b.pan && a.tilt == b.tilt && a.zoom == b.zoom && a.focus == b.focus && a.iris == b.iris && a.preset == b.preset && a.tele == b.tele);
				}

				public static bool operator !=(EqtInfoState.EncoderVideoInput.CameraCapabilities a, EqtInfoState.EncoderVideoInput.CameraCapabilities b)
				{
					if ((object)a != null && (object)b == null)
						return true;
					if ((object)a == null && (object)b != null)
						return true;
					if ((object)a == null && (object)b == null)
						return false;
					return (a.pan != b.pan || a.tilt != b.tilt || a.zoom != b.zoom || a.focus != b.focus || a.iris != b.iris || a.preset != b.preset || a.tele != b.tele);
				}

				public override bool Equals(object obj)
				{
					try
					{
						if (obj.GetType() == Type.GetType("System.DBNull"))
						{
							return false;
						}
						return (pan == ((CameraCapabilities)obj).pan && tilt == ((CameraCapabilities)obj).tilt && zoom == ((CameraCapabilities)obj).zoom && focus == ((CameraCapabilities)obj).focus && iris == ((CameraCapabilities)obj).iris && preset == ((CameraCapabilities)obj).preset && tele == ((CameraCapabilities)obj).tele);
					}
					catch
					{
						return false;
					}
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}

				public override string ToString()
				{
					// Example: with only pan and zoom set, the text is "P=True T=False Z=True
					// F=False I=False Preset=False Tele=False".
					return ("P=" + pan.ToString() + " T=" + tilt.ToString() + " Z=" + zoom.ToString() + " F=" + focus.ToString() + " I=" + iris.ToString() + " Preset=" + preset.ToString() + " Tele=" + tele.ToString());
				}
			}
			#endregion

			/// <summary>
			/// An SNMP MIB entry and value pair. The caller names the element, so the same class
			/// serves both VideoError and Movement.
			/// </summary>
			public class SnmpCapability
			{
				#region properties
				private const String CFG_ATTR_SNMPMIB_ENTRY = "SnmpMibEntry";
				private const String CFG_ATTR_SNMPMIB_VALUE = "SnmpMibValue";
				#endregion

				#region properties
				public string snmpMibEntry;
				public string snmpMibValue;
				#endregion

				public SnmpCapability()
				{
				}

				#region CONSTRUCTORS
				public SnmpCapability(XmlNode node)
				{
					try { snmpMibEntry = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_SNMPMIB_ENTRY); }
					catch { }

					try { snmpMibValue = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_SNMPMIB_VALUE); }
					catch { }
				}
				#endregion
				#region Methods
				/// <summary>
				/// nodeName becomes the element name, while the attribute names are fixed.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc, string nodeName)
				{
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, nodeName);

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SNMPMIB_ENTRY, snmpMibEntry)); }
					catch { }

					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SNMPMIB_VALUE, snmpMibValue)); }
					catch { }

					return xmlNode;
				}
				#endregion
				#region OPERATORS
				/// <summary>
				/// Equal when both texts match; two nulls are equal.
				/// </summary>
				public static bool operator ==(EncoderVideoInput.SnmpCapability a, EncoderVideoInput.SnmpCapability b)
				{
					if ((object)a != null && (object)b == null)
						return false;
					if ((object)a == null && (object)b != null)
						return false;
					if ((object)a == null && (object)b == null)
						return true;
					return a.snmpMibEntry == b.snmpMibEntry && a.snmpMibValue == b.snmpMibValue;
				}

				public static bool operator !=(EncoderVideoInput.SnmpCapability a, EncoderVideoInput.SnmpCapability b)
				{
					if ((object)a != null && (object)b == null)
						return true;
					if ((object)a == null && (object)b != null)
						return true;
					if ((object)a == null && (object)b == null)
						return false;
					return (a.snmpMibEntry != b.snmpMibEntry || a.snmpMibValue != b.snmpMibValue);
				}

				public override bool Equals(object obj)
				{
					try
					{
						if (obj.GetType() == Type.GetType("System.DBNull"))
						{
							return false;
						}
						return (snmpMibEntry == ((EncoderVideoInput.SnmpCapability)obj).snmpMibEntry && snmpMibValue == ((EncoderVideoInput.SnmpCapability)obj).snmpMibValue);
					}
					catch
					{
						return false;
					}
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}

				public override string ToString()
				{
					// Throws when snmpMibEntry is null.
					return ("SnmpMibEntry=" + snmpMibEntry.ToString() + " SnmpMibValue=" + snmpMibValue);
				}
				#endregion
			}

			/// <summary>
			/// The encoder's SNMP support level plus optional VideoError and Movement MIB entries,
			/// stored in an EncoderCapabilities element.
			/// </summary>
			public class SnmpCapabilities
			{
				#region Enum
				/// <summary>
				/// Parsed by SnmpSupportFromString by exact, case-sensitive name. Count is the loop
				/// sentinel and is never a result.
				/// </summary>
				public enum SnmpSupport
				{
					None, 
					Generic,
					Manufactor,
					yes,
					RW,
					Count
				}
				#endregion

				#region properties
				public const String CFG_NODE_NAME					= "EncoderCapabilities";

				private const String CFG_ATTR_SNMPSUPPORT			= "SnmpSupport";

				private const String CFG_NODE_NAME_VIDEOERROR		= "VideoError";
				private const String CFG_NODE_NAME_MOVEMENT			= "Movement";
				#endregion

				#region properties
				public SnmpCapabilities.SnmpSupport snmpSupport;
				public EncoderVideoInput.SnmpCapability videoError;
				public EncoderVideoInput.SnmpCapability movement;
				#endregion

				/// <summary>
				/// Null, empty or unknown text maps to None.
				/// </summary>
				public SnmpSupport SnmpSupportFromString(String strSnmpSupport)
				{
					if (strSnmpSupport != null && strSnmpSupport != "")
					{
						for (EncoderVideoInput.SnmpCapabilities.SnmpSupport i = EncoderVideoInput.SnmpCapabilities.SnmpSupport.None; i < EncoderVideoInput.SnmpCapabilities.SnmpSupport.Count; i++)
						{
							// Example: "Generic" gives Generic, while "generic" or "yes " gives
							// None.
							if (strSnmpSupport == i.ToString())
							{
								return i;
							}
						}
					}
					return SnmpSupport.None;
				}

				public SnmpCapabilities()
				{
				}

				#region CONSTRUCTORS
				public SnmpCapabilities(XmlNode node)
				{
					try { snmpSupport = SnmpSupportFromString(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, SnmpCapabilities.CFG_ATTR_SNMPSUPPORT)); }
					catch { }

					// Only VideoError and Movement children are read. If a name repeats, the last
					// element wins.
					XmlNodeList lstNode = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
					// The child scan sits outside any try here. An exception from it reaches the
					// EncoderVideoInput reader, whose catch stops reading that input's remaining
					// children.
					if (lstNode != null)
					{
						foreach (XmlNode childNode in lstNode)
						{
							if (childNode.Name == SnmpCapabilities.CFG_NODE_NAME_VIDEOERROR)
							{
								videoError = new EncoderVideoInput.SnmpCapability(childNode);
							}
							// Movement rule.
							else if (childNode.Name == SnmpCapabilities.CFG_NODE_NAME_MOVEMENT)
							{
								movement = new EncoderVideoInput.SnmpCapability(childNode);
							}
						}
					}
				}
				#endregion
				#region METHODS
				/// <summary>
				/// snmpSupport is always written; VideoError and Movement appear only when they are
				/// set.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_NAME);
				
					// Append attributes.
					try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SNMPSUPPORT, snmpSupport)); }
					catch { }

					// Append nodes.
					if (videoError != null)
					{
						try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, videoError.ToXmlNode(xmlDoc, CFG_NODE_NAME_VIDEOERROR)); }
						catch { }
					}

					if (movement != null)
					{
						try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, movement.ToXmlNode(xmlDoc, CFG_NODE_NAME_MOVEMENT)); }
						catch { }
					}

					return xmlNode;
				}
				#endregion
				#region OPERATORS
				public static bool operator ==(EncoderVideoInput.SnmpCapabilities a, EncoderVideoInput.SnmpCapabilities b)
				{
					if ((object)a != null && (object)b == null)
						return false;
					if ((object)a == null && (object)b != null)
						return false;
					if ((object)a == null && (object)b == null)
						return true;
					// The SNMP capability entries are compared through their own == operator,
					// which checks both fields and treats two nulls as equal.
					return a.snmpSupport == b.snmpSupport && a.videoError == b.videoError && a.movement == b.movement;
				}

				public static bool operator !=(EncoderVideoInput.SnmpCapabilities a, EncoderVideoInput.SnmpCapabilities b)
				{
					if ((object)a != null && (object)b == null)
						return true;
					if ((object)a == null && (object)b != null)
						return true;
					if ((object)a == null && (object)b == null)
						return false;
					// Mirrors == with the results inverted.
					return (a.snmpSupport != b.snmpSupport || a.videoError != b.videoError || a.movement != b.movement);
				}

				public override bool Equals(object obj)
				{
					try
					{
						if (obj.GetType() == Type.GetType("System.DBNull"))
						{
							return false;
						}
						return (snmpSupport == ((EncoderVideoInput.SnmpCapabilities)obj).snmpSupport && videoError == ((EncoderVideoInput.SnmpCapabilities)obj).videoError && movement == ((EncoderVideoInput.SnmpCapabilities)obj).movement);
					}
					catch
					{
						return false;
					}
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}

				public override string ToString()
				{
					// Only the support level is shown; the MIB entries are left out.
					return ("SnmpSupport=" + snmpSupport.ToString());
				}
				#endregion

			}
		}
		#endregion
	}
}
