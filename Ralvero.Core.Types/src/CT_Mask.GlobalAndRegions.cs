/*
 * Reads and writes the parts of a mask configuration as XML: the global settings, the outputs with
 * their operands, and the polygon regions, plus the point and line helpers used for geometry. Each
 * type has a constructor that takes an XmlNode and fills its fields, and a ToXmlNode method that
 * writes those fields back through the xml helper class. Most attributes are parsed inside their
 * own try, so a bad value leaves that field at its default and loading goes on. The IsSimilarTo
 * methods compare two loaded objects field by field, and GetGeometryErrors merges the separate
 * line error lists into one list without repeats.
 */
using System;
using System.Xml.XPath;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
    public partial class CT_Mask
    {
        public partial class Error
        {
            public enum ECategory
            {
                Lanes, Lane, Geometry
            }

            /// <summary>
            /// Members take implicit values from 0 in declaration order, so inserting a member
            /// shifts the number of every member after it.
            /// </summary>
            public enum EError
            {
                Geo_XvMeterDistanceTooShort,
                Geo_XvMeterDistanceTooLong,
                Geo_XvPixelDistanceTooShort,
                Geo_XvNotVertical,

                Geo_Xh1MeterDistanceTooShort,
                Geo_Xh1MeterDistanceTooLong,
                Geo_Xh1PixelDistanceTooShort,
                Geo_Xh1NotHorizontal,

                Geo_Xh2MeterDistanceTooShort,
                Geo_Xh2MeterDistanceTooLong,
                Geo_Xh2PixelDistanceTooShort,
                Geo_Xh2NotHorizontal,

                Geo_OutsideImage,

                Geo_Xh1ParallelToXv,
                Geo_Xh2ParallelToXv,

                Lane_DuplicatedId,
                Lane_ExceedMaxLaneCount,
                Lane_NoLaneDefined,
                Lane_OutOfRangeId,
                Lane_WidthPixelTooShort,
                Lane_HeightPixelTooShort,
                Lane_OutsideImage,
                Lane_WidthTooSmall,
                Lane_WidthTooLarge,
                Lane_WidthRatio,
                Lane_LengthTooShort,
                Lane_LengthTooLong,
                Lane_NotRectangular,
                Lane_SegmentNotHorizontal,
                Unknown
            }

            /// <summary>
            /// Joins ErrorCode, Category and Id with single spaces.
            /// </summary>
            public override string ToString()
            {
                return ErrorCode + " " + Category + " " + Id;
            }
        }


        //---------------------------------------------------------------
        public class CT_Outputs
        {
            /// <summary>
            /// The list starts empty and both constructors leave it non-null, so NbOutputs can
            /// always read its count.
            /// </summary>
            private List<CT_Output> _outputs = new List<CT_Output>();

            public int NbOutputs => _outputs.Count;

            public CT_Outputs()
            {
            }

            /// <summary>
            /// A null node, or a node whose child list comes back null, gives an empty collection
            /// and no error.
            /// </summary>
            public CT_Outputs(XmlNode nodeOutputs)
            {
                _outputs = new List<CT_Output>();
                if (nodeOutputs == null)
                {
                    return;
                }
                XmlNodeList nodeList = xml.XML_NODE_GetChilds(nodeOutputs);
                if (nodeList == null)
                {
                    return;
                }
                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Child nodes with any other name are skipped, so unknown elements are dropped
                    // on the next save.
                    if (nodeList[i].Name == "Output")
                    {
                        _outputs.Add(new CT_Output(nodeList[i]));
                    }
                }
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The wrapper element is named "Output", the same name as each child written by
                // CT_Output.
                XmlNode node = xml.XML_NODE_Create(xmlDoc, "Output");
                // Outputs are written in the order they were read or added.
                for (int i = 0; i < _outputs.Count; i++)
                {
                    xml.XML_NODE_AppendChildNode(node, _outputs[i].ToXmlNode(xmlDoc));
                }
                return node;
            }

            //-----------------------------------------------------------
            public class CT_Output
            {
                public const string CFG_NODE_OUTPUT = "Output";
                public const string CFG_ATTR_OUTPUT_ID = "Id";
                public const string CFG_ATTR_OUTPUT_OPERATOR = "Operator";
                public const string CFG_NODE_OPERAND = "Operand";
                /// <summary>
                /// Stays null when the node has no Operand child, and ToXmlNode then writes no
                /// Operand element.
                /// </summary>
                private CT_Operand operand;
                private int id = -1;
                private string operatorStr = "";

                public CT_Output(XmlNode nodeOutput)
                {
                    // A null node leaves Id at -1, an empty operator and no operand. Each
                    // attribute is read in its own try, so one failure does not stop the others.
                    if (nodeOutput != null)
                    {
                        try
                        {
                            // If the Id is missing or not a number, it stays -1, and ToXmlNode
                            // writes -1 back out.
                            id = int.Parse(xml.XML_ATTR_Get(nodeOutput, CFG_ATTR_OUTPUT_ID));
                        }
                        catch
                        {
                        }
                        try
                        {
                            operatorStr = xml.XML_ATTR_Get(nodeOutput, CFG_ATTR_OUTPUT_OPERATOR);
                        }
                        catch
                        {
                        }
                        XmlNode node = xml.XML_NODE_GetChildNode(nodeOutput, CFG_NODE_OPERAND);
                        if (node != null)
                        {
                            operand = new CT_Operand(node);
                        }
                    }
                }

                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // Writes Id and then Operator as attributes, then the operand as a child
                    // element when there is one.
                    XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_OUTPUT);
                    XmlAttribute xmlAttribute = xml.XML_ATTR_Create(xmlDoc, "Id", id);
                    xml.XML_NODE_AppendAttribute(node, xmlAttribute);
                    XmlAttribute xmlAttribute2 = xml.XML_ATTR_Create(xmlDoc, "Operator", operatorStr);
                    xml.XML_NODE_AppendAttribute(node, xmlAttribute2);
                    if (operand != null)
                    {
                        xml.XML_NODE_AppendChildNode(node, operand.ToXmlNode(xmlDoc));
                    }
                    return node;
                }

                //---------------------------------------------------------------
                public class CT_Operand
                {
                    public const string CFG_NODE_OPERAND = "Operand";
                    public const string CFG_ATTR_OPERAND_ID = "Id";
                    public const string CFG_ATTR_OPERAND_NAME = "Name";
                    private int id = -1;
                    private string name = "";

                    /// <summary>
                    /// A null node leaves Id at -1 and Name empty, the same defaults CT_Output
                    /// uses.
                    /// </summary>
                    public CT_Operand(XmlNode nodeOperand)
                    {
                        if (nodeOperand != null)
                        {
                            try
                            {
                                // If the Id is missing or not a number, it stays -1.
                                id = int.Parse(xml.XML_ATTR_Get(nodeOperand, "Id"));
                            }
                            catch
                            {
                            }
                            try
                            {
                                name = xml.XML_ATTR_Get(nodeOperand, "Name");
                            }
                            catch
                            {
                            }
                        }
                    }

                    /// <summary>
                    /// Writes only the Id and Name attributes, with no child elements.
                    /// </summary>
                    public XmlNode ToXmlNode(XmlDocument xmlDoc)
                    {
                        XmlNode node = xml.XML_NODE_Create(xmlDoc, "Operand");
                        XmlAttribute xmlAttribute = xml.XML_ATTR_Create(xmlDoc, "Id", id);
                        xml.XML_NODE_AppendAttribute(node, xmlAttribute);
                        XmlAttribute xmlAttribute2 = xml.XML_ATTR_Create(xmlDoc, "Name", name);
                        xml.XML_NODE_AppendAttribute(node, xmlAttribute2);
                        return node;
                    }
                }
            }
        }

        //-----------------------------------------------------------------
        public class CT_Global
        {
            public const string CFG_ATTR_GLOBAL_VERSION = "Version";
            public const string CFG_ATTR_GLOBAL_CAMERANAME = "CameraName";
            public const string CFG_ATTR_GLOBAL_MASKNAME = "MaskName";
            public const string CFG_ATTR_GLOBAL_GROUPID = "GroupId";
            public const string CFG_ATTR_GLOBAL_MASKID = "MaskId";
            public const string CFG_ATTR_GLOBAL_PK = "Pk";
            public const string CFG_ATTR_GLOBAL_AUTOADJ = "AutoAdj";
            public const string CFG_ATTR_GLOBAL_IMGX = "ImgX";
            public const string CFG_ATTR_GLOBAL_IMGY = "ImgY";
            public const string CFG_ATTR_GLOBAL_IMGWIDTH = "ImgWidth";
            public const string CFG_ATTR_GLOBAL_IMGHEIGHT = "ImgHeight";
            public const string CFG_ATTR_GLOBAL_ANACOUNTER = "AnaCounter";
            public const string CFG_ATTR_GLOBAL_ERROR = "Error";
            /// <summary>
            /// These defaults stay in place for any attribute that is missing or fails to parse:
            /// version 7, camera and mask names "?", maskId 1, autoAdj true, image size -1 by -1,
            /// and 0 for the other numbers.
            /// </summary>
            public int version = 7;
            private string _cameraName = "?";
            public string maskName = "?";
            public int groupId;
            public int maskId = 1;
            public int pk;
            public bool autoAdj = true;
            public int imgX;
            public int imgY;
            public int imgWidth = -1;
            public int imgHeight = -1;
            /// <summary>
            /// anaCounter is saved and loaded, but none of the comparison methods below look at it.
            /// </summary>
            public int anaCounter;
            public bool error;

            /// <summary>
            /// Read-only from outside; only SetCameraName and the reading constructor change it.
            /// </summary>
            public string CameraName
            {
                get
                {
                    return _cameraName;
                }
            }

            /// <summary>
            /// A write-only setter, while CameraName is read-only.
            /// </summary>
            public string SetCameraName
            {
                set
                {
                    _cameraName = value;
                }
            }

            //-----------------------------------------------------------
            public CT_Global()
            {
            }

            public CT_Global(XmlNode nodeGlobal)
            {
                // Each field is read independently, so a bad attribute never stops the others from
                // loading, and a null node keeps every default.
                if (nodeGlobal != null)
                {
                    try
                    {
                        // The camera name is stored encoded by Compression.UTF8_To_CTBase64 in
                        // ToXmlNode. If decoding throws, the raw attribute text is used as the
                        // name instead.
                        _cameraName = Compression.CTBase64_To_UTF8(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_CAMERANAME));
                    }
                    catch //For older config files
                    {
                        _cameraName = xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_CAMERANAME);
                    }
                    // The mask name is stored as plain text with no decoding, unlike the camera
                    // name.
                    maskName = xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_MASKNAME);

                    try
                    {
                        // int.Parse throws on missing or non-numeric text, so maskId, groupId and
                        // pk keep 1, 0 and 0 in that case.
                        maskId = int.Parse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_MASKID));
                    }
                    catch
                    {
                    }
                    try
                    {
                        groupId = int.Parse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_GROUPID));
                    }
                    catch
                    {
                    }

                    try
                    {
                        pk = int.Parse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_PK));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // bool.Parse accepts only "True" or "False", in any case. Any other text
                        // leaves autoAdj at its default of true.
                        autoAdj = bool.Parse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_AUTOADJ));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // TryParse writes 0 to imgX when the text is missing or not a number, so a
                        // bad value resets the field instead of keeping its old value.
                        int.TryParse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_IMGX), out imgX);
                    }
                    catch
                    {
                    }
                    try
                    {
                        int.TryParse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_IMGY), out imgY);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // A missing attribute leaves the default -1 for width and height, or 0 for
                        // anaCounter. Only text that is present but not a number reaches the
                        // catch.
                        string str = xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_IMGWIDTH);
                        if (str != null)
                        {
                            imgWidth = int.Parse(str);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str = xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_IMGHEIGHT);
                        if (str != null)
                        {
                            imgHeight = int.Parse(str);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        string str = xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_ANACOUNTER);
                        if (str != null)
                        {
                            anaCounter = int.Parse(str);
                        }
                    }
                    catch
                    {
                    }

                    // A missing or non-boolean Error attribute sets error to false.
                    bool.TryParse(xml.XML_ATTR_Get(nodeGlobal, CFG_ATTR_GLOBAL_ERROR), out error);
                }
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Attributes are written in a fixed order: Version, CameraName, MaskName, GroupId,
                // MaskId, Pk, AutoAdj, ImgX, ImgY, ImgWidth, ImgHeight, AnaCounter, Error.
                XmlNode node = xml.XML_NODE_Create(xmlDoc, "Global");
                // version is written from the field, which defaults to 7. The reading constructor
                // never reads it back, so a loaded mask writes its default version rather than the
                // one in the file.
                XmlAttribute newChild = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_VERSION, version);
                xml.XML_NODE_AppendAttribute(node, newChild);
                // The camera name is the only value encoded before writing; all other values are
                // written as they are held.
                string value = Compression.UTF8_To_CTBase64(_cameraName);
                XmlAttribute xmlAttribute = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_CAMERANAME, value);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute);
                XmlAttribute xmlAttribute2 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_MASKNAME, maskName);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute2);
                XmlAttribute xmlAttribute3 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_GROUPID, groupId);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute3);
                XmlAttribute xmlAttribute4 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_MASKID, maskId);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute4);
                XmlAttribute xmlAttribute5 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PK, pk);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute5);
                XmlAttribute xmlAttribute6 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_AUTOADJ, autoAdj);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute6);
                XmlAttribute xmlAttribute7 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_IMGX, imgX);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute7);
                XmlAttribute xmlAttribute8 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_IMGY, imgY);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute8);
                XmlAttribute xmlAttribute9 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_IMGWIDTH, imgWidth);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute9);
                XmlAttribute xmlAttribute10 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_IMGHEIGHT, imgHeight);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute10);
                XmlAttribute xmlAttribute11 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ANACOUNTER, anaCounter);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute11);
                // Error is always written as false, whatever the in-memory flag holds. A saved and
                // reloaded mask therefore never carries error=true.
                XmlAttribute xmlAttribute12 = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ERROR, false);
                xml.XML_NODE_AppendAttribute(node, xmlAttribute12);
                return node;
            }

            /// <summary>
            /// Returns null when the masks match. Otherwise it returns a message for the first
            /// field that differs, in the order checked. version, anaCounter and error are not
            /// compared.
            /// </summary>
            public string IsSimilarTo(CT_Global global)
            {
                if (global == null)
                {
                    return "global=null";
                }
                // String != compares ordinally and is case-sensitive, so names that differ only in
                // letter case are reported as different.
                if (_cameraName != global._cameraName)
                {
                    return "global.cameraName(" + _cameraName + ")!=" + global._cameraName;
                }
                if (maskName != global.maskName)
                {
                    return "global.maskName(" + maskName + ")!=" + global.maskName;
                }
                if (maskId != global.maskId)
                {
                    return "global.maskId(" + maskId + ")!=" + global.maskId;
                }
                if (groupId != global.groupId)
                {
                    return "global.groupId(" + groupId + ")!=" + global.groupId;
                }
                if (pk != global.pk)
                {
                    return "global.pk(" + pk + ")!=" + global.pk;
                }
                if (autoAdj != global.autoAdj)
                {
                    return "global.autoAdj(" + autoAdj + ")!=" + global.autoAdj;
                }
                if (imgX != global.imgX)
                {
                    return "global.imgX(" + imgX + ")!=" + global.imgX;
                }
                if (imgY != global.imgY)
                {
                    return "global.imgY(" + imgY + ")!=" + global.imgY;
                }
                // The -1 default for image size matches only another -1, so a mask that was never
                // given a size differs from one that has a size.
                if (imgWidth != global.imgWidth)
                {
                    return "global.imgWidth(" + imgWidth + ")!=" + global.imgWidth;
                }
                if (imgHeight != global.imgHeight)
                {
                    return "global.imgHeight(" + imgHeight + ")!=" + global.imgHeight;
                }
                return null;
            }

            /// <summary>
            /// Same as IsSimilarTo, but the image position and size are not compared.
            /// </summary>
            public string IsSimilarToExceptImg(CT_Global global)
            {
                // Repeats the first six checks of IsSimilarTo, with the same messages. A new
                // identity field has to be added to each of these methods and to
                // HaveSimilarSettings.
                if (global == null)
                {
                    return "global=null";
                }
                if (_cameraName != global._cameraName)
                {
                    return "global.cameraName(" + _cameraName + ")!=" + global._cameraName;
                }
                if (maskName != global.maskName)
                {
                    return "global.maskName(" + maskName + ")!=" + global.maskName;
                }
                if (maskId != global.maskId)
                {
                    return "global.maskId(" + maskId + ")!=" + global.maskId;
                }
                if (groupId != global.groupId)
                {
                    return "global.groupId(" + groupId + ")!=" + global.groupId;
                }
                if (pk != global.pk)
                {
                    return "global.pk(" + pk + ")!=" + global.pk;
                }
                if (autoAdj != global.autoAdj)
                {
                    return "global.autoAdj(" + autoAdj + ")!=" + global.autoAdj;
                }
                return null;
            }

            /// <summary>
            /// Also leaves out autoAdj, so only the identity fields are compared.
            /// </summary>
            public string IsSimilarToExceptImgAndAdj(CT_Global global)
            {
                if (global == null)
                {
                    return "global=null";
                }
                if (_cameraName != global._cameraName)
                {
                    return "global.cameraName(" + _cameraName + ")!=" + global._cameraName;
                }
                if (maskName != global.maskName)
                {
                    return "global.maskName(" + maskName + ")!=" + global.maskName;
                }
                if (maskId != global.maskId)
                {
                    return "global.maskId(" + maskId + ")!=" + global.maskId;
                }
                if (groupId != global.groupId)
                {
                    return "global.groupId(" + groupId + ")!=" + global.groupId;
                }
                if (pk != global.pk)
                {
                    return "global.pk(" + pk + ")!=" + global.pk;
                }
                return null;
            }

            /// <summary>
            /// Boolean form of IsSimilarToExceptImg, with no message.
            /// </summary>
            public bool HaveSimilarSettings(CT_Global global)
            {
                // Returns false in exactly the cases where IsSimilarToExceptImg returns a message,
                // so the two must always check the same fields.
                if (global == null)
                {
                    return false;
                }
                if (_cameraName != global._cameraName)
                {
                    return false;
                }
                if (maskName != global.maskName)
                {
                    return false;
                }
                if (maskId != global.maskId)
                {
                    return false;
                }
                if (groupId != global.groupId)
                {
                    return false;
                }
                if (pk != global.pk)
                {
                    return false;
                }
                if (autoAdj != global.autoAdj)
                {
                    return false;
                }
                return true;
            }
        }

        //----------------------------CT_Regions-----------------------------
        public class CT_Regions
        {
            public const string CFG_NODE_REGIONS = "Regions";

            /// <summary>
            /// The field is public and can be replaced by callers; ToXmlNode writes an empty
            /// Regions element when it is null.
            /// </summary>
            public List<CT_Region> listRegion;

            public CT_Regions()
            {
                listRegion = new List<CT_Region>();
            }

            public CT_Regions(XmlNode nodeRegions)
            {
                // A null node, or a null child list, gives an empty region list.
                listRegion = new List<CT_Region>();
                if (nodeRegions != null)
                {
                    XmlNodeList nodes = xml.XML_NODE_GetChilds(nodeRegions);
                    if (nodes != null)
                    {
                        // Every child is turned into a region, whatever its element name.
                        for (int i = 0; i < nodes.Count; i++)
                        {
                            CT_Region region = new CT_Region(nodes[i]);
                            listRegion.Add(region);
                        }
                    }
                }
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Regions are written as children in list order, so a save and reload keeps their
                // order and positional IsSimilarTo still matches.
                XmlNode node = xml.XML_NODE_Create(xmlDoc, "Regions");
                if (listRegion != null)
                {
                    for (int i = 0; i < listRegion.Count; i++)
                    {
                        xml.XML_NODE_AppendChildNode(node, listRegion[i].ToXmlNode(xmlDoc));
                    }
                }
                return node;
            }

            /// <summary>
            /// Regions are compared by position, so the same regions in a different order count as
            /// different.
            /// </summary>
            public bool IsSimilarTo(CT_Regions regions)
            {
                if (regions == null)
                {
                    return false;
                }
                // Checking the counts first also keeps the loop from indexing past the end of the
                // shorter list.
                if (listRegion.Count != regions.listRegion.Count)
                {
                    return false;
                }
                for (int i = 0; i < listRegion.Count; i++)
                {
                    if (!listRegion[i].IsSimilarTo(regions.listRegion[i]))
                    {
                        return false;
                    }
                }
                return true;
            }

            //-------------------------CT_Region---------------------------
            public class CT_Region
            {
                public const string CFG_NODE_REGION = "Region";
                public const string CFG_ATTR_REGION_NBPOINTS = "NbPoints";
                public const string CFG_ATTR_REGION_TYPE = "Type";
                public const string CFG_ATTR_REGION_POINT_X = "PointX";
                public const string CFG_ATTR_REGION_POINT_Y = "PointY";
                /// <summary>
                /// A region built with the empty constructor is Moving with no points.
                /// </summary>
                public RegionType type = RegionType.Moving;
                public List<CT_Point> points = new List<CT_Point>();

                /// <summary>
                /// ToXmlNode writes the integer value of the member and the reading constructor
                /// casts it back, so reordering or inserting members changes how saved files are
                /// read.
                /// </summary>
                public enum RegionType
                {
                    Guichet,
                    Inhibition,
                    Moving,
                    Soiling,
                    Recalage
                }

                public CT_Region()
                {
                }

                public CT_Region(XmlNode nodeRegion)
                {
                    if (nodeRegion != null)
                    {
                        int nbPoints = 0;
                        try
                        {
                            nbPoints = int.Parse(xml.XML_ATTR_Get(nodeRegion, CFG_ATTR_REGION_NBPOINTS));
                        }
                        catch
                        {
                        }
                        try
                        {
                            // The integer is cast without a range check, so a value outside
                            // RegionType is kept as an undefined enum value. If the attribute is
                            // missing or unparsable, the type stays Moving.
                            int itype = int.Parse(xml.XML_ATTR_Get(nodeRegion, CFG_ATTR_REGION_TYPE));
                            type = (RegionType)itype;
                        }
                        catch
                        {
                        }
                        // Points are read from numbered attributes PointX0/PointY0 up to
                        // NbPoints-1. A missing or unparsable coordinate leaves 0 but the point is
                        // still added, so the point count always equals NbPoints. If NbPoints is
                        // missing, it stays 0 and no points are read.
                        for (int i = 0; i < nbPoints; i++)
                        {
                            // A new point starts at col 0 and lig 0, which is what a coordinate
                            // that fails to parse keeps.
                            CT_Point point = new CT_Point();
                            try
                            {
                                point.col = int.Parse(xml.XML_ATTR_Get(nodeRegion, CFG_ATTR_REGION_POINT_X + i));
                            }
                            catch
                            {
                            }
                            try
                            {
                                point.lig = int.Parse(xml.XML_ATTR_Get(nodeRegion, CFG_ATTR_REGION_POINT_Y + i));
                            }
                            catch
                            {
                            }
                            points.Add(point);
                        }
                        if (type == RegionType.Soiling && points.Count > 1)
                        {
                            // Soiling regions are sorted so points run from the largest lig
                            // (lowest in the image) to the smallest. This is an exchange sort that
                            // swaps col and lig together, so each point keeps its own coordinates.
                            // Equal lig values are never swapped, so their order from the XML is
                            // kept.
                            for (int j = 0; j < (points.Count - 1); j++)
                            {
                                for (int k = (j + 1); k < points.Count; k++)
                                {
                                    if (points[j].lig < points[k].lig)
                                    {
                                        // The values are swapped rather than the list entries, so
                                        // each CT_Point object stays at its index and only its
                                        // coordinates change. Any outside reference to a point
                                        // therefore sees new values after the sort.
                                        int tmp = points[j].lig;
                                        int tmpC = points[j].col;
                                        points[j].lig = points[k].lig;
                                        points[j].col = points[k].col;
                                        points[k].lig = tmp;
                                        points[k].col = tmpC;
                                    }
                                }
                            }
                        }
                    }
                }

                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // The same Soiling sort runs again before writing. Points added or moved in
                    // memory are therefore saved in descending lig order. The sort changes this
                    // region's own list, not a copy.
                    if (type == RegionType.Soiling && points.Count > 1)
                    {
                        for (int j = 0; j < points.Count - 1; j++)
                        {
                            for (int k = j + 1; k < points.Count; k++)
                            {
                                if (points[j].lig < points[k].lig)
                                {
                                    int tmp = points[j].lig;
                                    int tmpC = points[j].col;
                                    points[j].lig = points[k].lig;
                                    points[j].col = points[k].col;
                                    points[k].lig = tmp;
                                    points[k].col = tmpC;
                                }
                            }
                        }
                    }
                    // NbPoints comes from the list count, so it always matches the numbered point
                    // attributes written below.
                    XmlNode node = xml.XML_NODE_Create(xmlDoc, "Region");
                    XmlAttribute xmlAttribute = xml.XML_ATTR_Create(xmlDoc, "NbPoints", points.Count);
                    xml.XML_NODE_AppendAttribute(node, xmlAttribute);
                    // The enum goes out as its integer, the form the reading constructor casts
                    // back.
                    int value = (int)type;
                    XmlAttribute xmlAttribute2 = xml.XML_ATTR_Create(xmlDoc, "Type", value);
                    xml.XML_NODE_AppendAttribute(node, xmlAttribute2);
                    // Example: two points give PointX0, PointY0, PointX1 and PointY1, with X taken
                    // from col and Y from lig.
                    for (int i = 0; i < points.Count; i++)
                    {
                        XmlAttribute xmlAttribute3 = xml.XML_ATTR_Create(xmlDoc, "PointX" + i, points[i].col);
                        xml.XML_NODE_AppendAttribute(node, xmlAttribute3);
                        XmlAttribute xmlAttribute4 = xml.XML_ATTR_Create(xmlDoc, "PointY" + i, points[i].lig);
                        xml.XML_NODE_AppendAttribute(node, xmlAttribute4);
                    }
                    return node;
                }

                /// <summary>
                /// Points must match in order, after the Soiling sort was applied on load.
                /// </summary>
                public bool IsSimilarTo(CT_Region region)
                {
                    if (region == null)
                    {
                        return false;
                    }
                    if (points.Count != region.points.Count)
                    {
                        return false;
                    }
                    // Type is compared after the counts, and then the col and lig of each point at
                    // the same index.
                    if (type != region.type)
                    {
                        return false;
                    }
                    for (int i = 0; i < points.Count; i++)
                    {
                        if (points[i].col != region.points[i].col)
                        {
                            return false;
                        }
                        if (points[i].lig != region.points[i].lig)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        //-------------------------CT_Point-----------------------------
        public class CT_Point
        {
            /// <summary>
            /// col is the horizontal coordinate and lig the vertical one, since ToPoint maps col to
            /// X and lig to Y.
            /// </summary>
            public int col;
            public int lig;

            public CT_Point()
            {
            }

            public CT_Point(int c, int l)
            {
                col = c;
                lig = l;
            }

            /// <summary>
            /// Copies the values into a new object, so later changes to either point do not affect
            /// the other. p must not be null, because reading p.col would throw.
            /// </summary>
            public CT_Point(CT_Point p)
            {
                col = p.col;
                lig = p.lig;
            }

            /// <summary>
            /// Uses integer division, which truncates toward zero. For example, (3,5) and (4,6)
            /// give (3,5), and (-3,-4) give (-3,-4).
            /// </summary>
            public static CT_Point Middle(Point a, Point b)
            {
                return new CT_Point {col = (a.X + b.X) / 2, lig = (a.Y + b.Y) / 2};
            }

            public static CT_Point Middle(PointF a, PointF b)
            {
                // The cast truncates toward zero. For example, 2.5 and 3.0 give a midpoint of
                // 2.75, which becomes 2.
                return new CT_Point {col = (int) ((a.X + b.X) / 2f), lig = (int) ((a.Y + b.Y) / 2f)};
            }

            /// <summary>
            /// Uses the same truncating integer midpoint as the Point overload; for example, (1,1)
            /// and (2,4) give (1,2).
            /// </summary>
            public static CT_Point Middle(CT_Point a, CT_Point b)
            {
                return new CT_Point {col = (a.col + b.col) / 2, lig = (a.lig + b.lig) / 2};
            }

            public Point GetPoint()
            {
                // Returns the same value as ToPoint.
                return ToPoint();
            }

            public Point ToPoint()
            {
                return new Point(col, lig);
            }

            /// <summary>
            /// Changes this point in place with no clamping, so the results can be negative or
            /// outside the image.
            /// </summary>
            public void Move(int dx, int dy)
            {
                col += dx;
                lig += dy;
            }
        }

        //-------------------------CT_Line-----------------------------
        public class CT_Line
        {
            /// <summary>
            /// Both ends start at (0,0) and are never null after construction.
            /// </summary>
            public CT_Point p1 = new CT_Point();
            public CT_Point p2 = new CT_Point();

            /// <summary>
            /// Uses the integer midpoint from CT_Point.Middle, so (0,0) to (5,3) gives (2,1).
            /// </summary>
            public CT_Point GetMiddlePoint()
            {
                return CT_Point.Middle(p1, p2);
            }

            public int XYDistance()
            {
                // The result is truncated. For example, (0,0) to (3,4) gives 5, and (0,0) to (1,1)
                // gives 1.
                return (int)Math.Sqrt(Math.Pow(p1.col - p2.col, 2) + Math.Pow(p1.lig - p2.lig, 2));
            }
        }

        //-----------------------CT_Geometry--------------
        public partial class CT_Geometry
        {
            public const int MinXvSizeM = 5;
            public const int MinXhSizeM = 2;
            public const int MaxXhSizeM = 20;
            /// <summary>
            /// 22.5 degrees, expressed as pi/8 radians.
            /// </summary>
            public const double XvMaxAngleRd = 0.39269908169872414;
            /// <summary>
            /// Holds the same value as XvMaxAngleRd.
            /// </summary>
            public const double XhMaxAngleRd = 0.39269908169872414;

            /// <summary>
            /// Gathers the Xv, Xh1 and Xh2 errors in that order. Contains removes entries that
            /// Error's equality treats as the same, keeping the first one seen.
            /// </summary>
            public List<Error> GetGeometryErrors(int imgWidth, int imgHeight)
            {
                List<Error> errors = new List<Error>();
                // Each getter receives the same image size. A code reported by more than one
                // getter is kept only at the place it first appeared.
                foreach(Error err in GetXvErrors(imgWidth, imgHeight))
                {
                    if (!errors.Contains(err))
                    {
                        errors.Add(err);
                    }
                }
                foreach (Error err in GetXh1Errors(imgWidth, imgHeight))
                {
                    if (!errors.Contains(err))
                    {
                        errors.Add(err);
                    }
                }
                foreach (Error err in GetXh2Errors(imgWidth, imgHeight))
                {
                    if (!errors.Contains(err))
                    {
                        errors.Add(err);
                    }
                }

                // Empty when no getter reports an error; the list is never null.
                return errors;
            }
        }
    }
}
