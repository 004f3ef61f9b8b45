using System;
using System.Collections.Generic;
using System.Xml;
using Ralvero.Core.Syst;
using Aid = Ralvero.Core.Types.Aid;

namespace Ralvero.Core.Types
{
    public partial class CT_Mask
    {
        /// <summary>
        /// Contain geometric informations
        /// </summary>
        public partial class CT_Geometry
        {
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_REPERE_XH1 = "TelvonexH1";
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_REPERE_XH2 = "TelvonexH2";
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_REPERE_XV = "TelvonexV";
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_GEO_E = "Geo_E";
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_GEO_A = "Geo_A";
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_GEO_LIG0 = "Geo_lig0";
            /// <summary>
            /// Name of the geometry node in the xml
            /// </summary>
            private const string CFG_NODE_GEO_CAMERAHEIGHT = "CameraHeight";

            public const int MaxXvSizeM = 100;
            public const int MinXvSizePixel = 50;
            public const int MinXhSizePixel = 30;
            public const double XhXvMinAngleRd = Math.PI/12.0; // ~= 15°

            private CT_Repere _Xh1 = null;
            public CT_Repere Xh1
            {
                get { return _Xh1; }
                set { _Xh1 = value; }
            }

            private CT_Repere _Xh2 = null;
            public CT_Repere Xh2
            {
                get { return _Xh2; }
                set { _Xh2 = value; }
            }

            private CT_Repere _Xv = null;
            public CT_Repere Xv
            {
                get { return _Xv; }
                set { _Xv = value; }
            }

            public double E = 0;
            public double A = 0;
            public double lig0 = 0;
            public double cameraHeight = 0;

            /// <summary>
            /// Check the errors on telvonex V
            /// </summary>
            /// <returns>The list of errors</returns>
            public List<Error> GetXvErrors(int imgWidth, int imgHeight)
            {
                // Each call returns a new list. An empty list means Xv passed every check. Xh1 and
                // Xh2 must not be null here, because their angles are read below.
                var erreurs = new List<Error>();

                // Check if the telvonex V is in the image
                if (this._Xv.col1 <= 0 || this._Xv.col2 <= 0 || this._Xv.lig1 <= 0 || this._Xv.lig2 <= 0 ||
                    this._Xv.col1 >= imgWidth || this._Xv.col2 >= imgWidth || this._Xv.lig1 >= imgHeight ||
                    this._Xv.lig2 >= imgHeight)
                {
                    var erreurImg = new Error(CT_Mask.Error.EError.Geo_OutsideImage, CT_Mask.Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                // Check if the distance to the telvonex V is not too short
                if (this._Xv.distance < MinXvSizeM)
                    erreurs.Add(new Error(Error.EError.Geo_XvMeterDistanceTooShort, Error.ECategory.Geometry));
                // Check if the distance to the telvonex V is not too long
                if (this._Xv.distance > MaxXvSizeM)
                    erreurs.Add(new Error(Error.EError.Geo_XvMeterDistanceTooLong, Error.ECategory.Geometry));

                // Check if the pixel distance of the telvonex V is not too short
                if (Math.Abs(this._Xv.lig2 - this._Xv.lig1) < MinXvSizePixel)
                    erreurs.Add(new Error(Error.EError.Geo_XvPixelDistanceTooShort, Error.ECategory.Geometry));

                // Check if the combination of point corresponds to a verical telvonex
                var angleTelvonexV = Math.Atan2((this._Xv.lig2 - this._Xv.lig1), (this._Xv.col2 - this._Xv.col1));
                // Atan2 gives an angle in (-pi, pi], so the remainder by 3.14 folds it close to
                // [0, pi). An angle within pi/8 (22.5°) of 0 or of pi is treated as horizontal,
                // not vertical. For example, a drop of 10 rows over 100 columns gives about 0.0997
                // rad, which raises Geo_XvNotVertical.
                if (Math.Abs(angleTelvonexV % 3.14) < Math.PI / 8.0 || Math.Abs(angleTelvonexV) > Math.PI * (7.0 / 8.0))
                {
                    var erreurImg = new Error(Error.EError.Geo_XvNotVertical, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }
                // Folds the angle into [0, 3.14) so it can be compared with the H1 and H2 angles,
                // which are folded the same way. The parallel tests below depend on this, so it
                // must stay after the vertical test, which uses the raw signed angle.
                if (angleTelvonexV < 0)
                    angleTelvonexV += 3.14;

                // Check if the telvonex V is not paralell to the telvonex H1
                var angleTelvonexH1 = Math.Atan2((this._Xh1.lig2 - this._Xh1.lig1), (this._Xh1.col2 - this._Xh1.col1));
                if (angleTelvonexH1 < 0)
                    angleTelvonexH1 += 3.14;
                // Here both angles are already folded, so the difference is below 3.14 and the
                // remainder changes almost nothing. The test only catches axes whose angles are
                // within 15° of each other on the low side. A difference close to pi, which is
                // also nearly parallel, is not caught.
                if (Math.Abs(angleTelvonexV - angleTelvonexH1) % 3.14 < XhXvMinAngleRd)
                {
                    var erreurImg = new Error(Error.EError.Geo_Xh1ParallelToXv, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                // Check if the telvonex V is not paralell to the telvonex H2
                var angleTelvonexH2 = Math.Atan2((this._Xh2.lig2 - this._Xh2.lig1), (this._Xh2.col2 - this._Xh2.col1));
                if (angleTelvonexH2 < 0)
                    angleTelvonexH2 += 3.14;
                if (Math.Abs(angleTelvonexV - angleTelvonexH2) % 3.14 < XhXvMinAngleRd)
                {
                    var erreurImg = new Error(Error.EError.Geo_Xh2ParallelToXv, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                return erreurs;
            }

            /// <summary>
            /// Check the errors on telvonex H1
            /// </summary>
            /// <returns>The list of errors</returns>
            public List<Error> GetXh1Errors(int imgWidth, int imgHeight)
            {
                // Each call returns a new list. Xv must not be null, because its angle is read
                // below.
                var erreurs = new List<Error>();

                // Check if the telvonex H1 is in the image
                if (this._Xh1.col1 <= 0 || this._Xh1.col2 <= 0 || this._Xh1.lig1 <= 0 || this._Xh1.lig2 <= 0 ||
                    this._Xh1.col1 >= imgWidth || this._Xh1.col2 >= imgWidth || this._Xh1.lig1 >= imgHeight ||
                    this._Xh1.lig2 >= imgHeight)
                {
                    var erreurImg = new Error(Error.EError.Geo_OutsideImage, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                // Check if the distance to the telvonex H1 is not too short
                if (this._Xh1.distance < MinXhSizeM)
                    erreurs.Add(new Error(Error.EError.Geo_Xh1MeterDistanceTooShort, Error.ECategory.Geometry));
                // Check if the distance to the telvonex H1 is not too long
                if (this._Xh1.distance > MaxXhSizeM)
                    erreurs.Add(new Error(Error.EError.Geo_Xh1MeterDistanceTooLong, Error.ECategory.Geometry));

                // Check if the pixel distance of the telvonex H1 is not too short
                if (Math.Abs(this.Xh1.col2 - this.Xh1.col1) < MinXhSizePixel)
                    erreurs.Add(new Error(Error.EError.Geo_Xh1PixelDistanceTooShort, Error.ECategory.Geometry));

                // Check if the combination of point corresponds to a horizontal telvonex
                var angleTelvonexH1 = Math.Atan2((this._Xh1.lig2 - this._Xh1.lig1), (this._Xh1.col2 - this._Xh1.col1));
                // H1 is rejected as not horizontal when its angle falls within pi/8 of straight
                // down (pi/2) or straight up (-pi/2). Any direction outside those two bands is
                // accepted, so a steep diagonal still passes.
                if ((angleTelvonexH1 > Math.PI * (3.0 / 8.0) && angleTelvonexH1 < Math.PI * (5.0 / 8.0)) || (angleTelvonexH1 > -Math.PI * (5.0 / 8.0) && angleTelvonexH1 < -Math.PI * (3.0 / 8.0)))
                {
                    var erreurImg = new Error(Error.EError.Geo_Xh1NotHorizontal, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                // Check if the telvonex H1 is paralell to the telvonex V
                var angleTelvonexV = Math.Atan2((this._Xv.lig2 - this._Xv.lig1), (this._Xv.col2 - this._Xv.col1));
                // In this method neither angle is folded, so the difference can reach almost 2*pi,
                // and the remainder by 3.14 is what maps nearly opposite directions back close to
                // 0. Because of this, GetXvErrors and this method can disagree on whether the axes
                // are parallel.
                if (Math.Abs(angleTelvonexV - angleTelvonexH1) % 3.14 < XhXvMinAngleRd)
                {
                    var erreurImg = new Error(Error.EError.Geo_Xh1ParallelToXv, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                return erreurs;
            }

            /// <summary>
            /// Check the errors on telvonex H2
            /// </summary>
            /// <returns>The list of errors</returns>
            public List<Error> GetXh2Errors(int imgWidth, int imgHeight)
            {
                var erreurs = new List<Error>();

                // Check if the telvonex H2 is in the image
                if (this._Xh2.col1 <= 0 || this._Xh2.col2 <= 0 || this._Xh2.lig1 <= 0 || this._Xh2.lig2 <= 0 ||
                    this._Xh2.col1 >= imgWidth || this._Xh2.col2 >= imgWidth || this._Xh2.lig1 >= imgHeight ||
                    this._Xh2.lig2 >= imgHeight)
                {
                    var erreurImg = new Error(Error.EError.Geo_OutsideImage, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                // Check if the distance to the telvonex H2 is not too short
                if (this._Xh2.distance < MinXhSizeM)
                    erreurs.Add(new Error(Error.EError.Geo_Xh2MeterDistanceTooShort, Error.ECategory.Geometry));
                // Check if the distance to the telvonex H2 is not too long
                if (this._Xh2.distance > MaxXhSizeM)
                    erreurs.Add(new Error(Error.EError.Geo_Xh2MeterDistanceTooLong, Error.ECategory.Geometry));

                // Check if the pixel distance of the telvonex h2 is not too short
                if (Math.Abs(this.Xh2.col2 - this.Xh2.col1) < MinXhSizePixel)
                    erreurs.Add(new Error(Error.EError.Geo_Xh2PixelDistanceTooShort, Error.ECategory.Geometry));

                // Check if the combination of point corresponds to a horizontal telvonex
                var angleTelvonexH2 = Math.Atan2((this._Xh2.lig2 - this._Xh2.lig1), (this._Xh2.col2 - this._Xh2.col1));
                // This uses the same open band test as H1, within pi/8 of ±pi/2. An angle exactly
                // on a band edge is still treated as horizontal.
                if ((angleTelvonexH2 > Math.PI * (3.0 / 8.0) && angleTelvonexH2 < Math.PI * (5.0 / 8.0)) || (angleTelvonexH2 > -Math.PI * (5.0 / 8.0) && angleTelvonexH2 < -Math.PI * (3.0 / 8.0)))
                {
                    var erreurImg = new Error(Error.EError.Geo_Xh2NotHorizontal, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                // Check if the telvonex H2 is paralell to the telvonex V
                var angleTelvonexV = Math.Atan2((this._Xv.lig2 - this._Xv.lig1), (this._Xv.col2 - this._Xv.col1));
                if (Math.Abs(angleTelvonexV - angleTelvonexH2) % 3.14 < XhXvMinAngleRd)
                {
                    var erreurImg = new Error(Error.EError.Geo_Xh2ParallelToXv, Error.ECategory.Geometry);
                    if (!erreurs.Contains(erreurImg))
                        erreurs.Add(erreurImg);
                }

                return erreurs;
            }

            /// <summary>
            /// Create default reperes
            /// </summary>
            private void CreateDefaultReperes()
            {
                var point1 = new CT_Point(300, 100);
                var point2 = new CT_Point(400, 100);
                this.Xh1 = new CT_Repere(point1, point2, 7); // distance = 7 m

                point1 = new CT_Point(150, 300);
                point2 = new CT_Point(300, 300);
                this.Xh2 = new CT_Repere(point1, point2, 7); // distance = 7 m

                point1 = new CT_Point(350, 100);
                point2 = new CT_Point(225, 300);
                // Xv is built from point2 first, so its lig1 (300) is the lower row in the image
                // and its lig2 (100) is the upper row. The sign of E depends on this order, and
                // ComputeGeometry then takes the absolute value.
                this.Xv = new CT_Repere(point2, point1, 20); // length visee axe V = 20m

                this.cameraHeight = 75; // by default
            }

            /// <summary>
            /// Create default reperes
            /// </summary>
            private void CreateDefaultReperes(int imgWidth, int imgHeight)
            {
                // Integer division throughout. For a 640x480 image, H1 runs from (320,120) to
                // (480,120), H2 from (256,360) to (512,360), and Xv from (384,360) to (400,120).
                // All of these lie inside the open image bounds tested by the Get*Errors methods.
                var point1 = new CT_Point((2 * imgWidth) / 4, imgHeight / 4);
                var point2 = new CT_Point((3 * imgWidth) / 4, imgHeight / 4);
                this.Xh1 = new CT_Repere(point1, point2, 7); // distance = 7 m

                point1 = new CT_Point((2 * imgWidth) / 5, (3 * imgHeight) / 4);
                point2 = new CT_Point((4 * imgWidth) / 5, (3 * imgHeight) / 4);
                this.Xh2 = new CT_Repere(point1, point2, 7); // distance = 7 m

                point1 = new CT_Point((5 * imgWidth) / 8, imgHeight / 4);
                point2 = new CT_Point((3 * imgWidth) / 5, (3 * imgHeight) / 4);
                this.Xv = new CT_Repere(point2, point1, 20); // length visee axe V = 20m

                this.cameraHeight = 75; // by default
            }

            /// <summary>
            /// Constructor with default reperes
            /// </summary>
            public CT_Geometry()
            {
                this.CreateDefaultReperes();
                this.ComputeGeometry();
            }

            /// <summary>
            /// Constructor with default reperes
            /// </summary>
            public CT_Geometry(int imgWidth, int imgHeight)
            {
                this.CreateDefaultReperes(imgWidth, imgHeight);
                this.ComputeGeometry();
            }

            /// <summary>
            /// Constructor with xml
            /// </summary>
            /// <param name="nodeGeometry">The XML node of geometry</param>
            public CT_Geometry(XmlNode nodeGeometry)
            {
                // Defaults are set first so the axes are never null, even when the node is null or
                // missing. A missing node leaves E, A and lig0 at 0, because ComputeGeometry is
                // not run on that path.
                this.CreateDefaultReperes();

                if (nodeGeometry == null)
                    return;

                // The separator is forced to "." so that files read and written by ToXmlNode stay
                // the same whatever the machine's locale.
                var enUsCulture = (System.Globalization.CultureInfo) System.Globalization.CultureInfo.InvariantCulture
                    .Clone();
                enUsCulture.NumberFormat.NumberDecimalSeparator = ".";
                try
                {
                    this.E = Double.Parse(xml.XML_ATTR_Get(nodeGeometry, CFG_NODE_GEO_E), enUsCulture);
                }
                catch { }
                try
                {
                    this.A = Double.Parse(xml.XML_ATTR_Get(nodeGeometry, CFG_NODE_GEO_A), enUsCulture);
                }
                catch { }
                try
                {
                    this.lig0 = Double.Parse(xml.XML_ATTR_Get(nodeGeometry, CFG_NODE_GEO_LIG0), enUsCulture);
                }
                catch { }
                try
                {
                    this.cameraHeight = Double.Parse(xml.XML_ATTR_Get(nodeGeometry, CFG_NODE_GEO_CAMERAHEIGHT),
                        enUsCulture);
                }
                catch { }

                // Node for reference axes
                var nodeXh1 = xml.XML_NODE_GetChildNode(nodeGeometry, CFG_NODE_REPERE_XH1);
                if (nodeXh1 == null)
                    return;
                var nodeXh2 = xml.XML_NODE_GetChildNode(nodeGeometry, CFG_NODE_REPERE_XH2);
                if (nodeXh2 == null)
                    return;
                var nodeXv = xml.XML_NODE_GetChildNode(nodeGeometry, CFG_NODE_REPERE_XV);
                if (nodeXv == null)
                    return;

                // Unlike the factors above, these parses are not guarded. A missing or malformed
                // attribute throws out of the constructor, and it can do so after some axes have
                // already been overwritten.
                this._Xh1.col1 = Int32.Parse(xml.XML_ATTR_Get(nodeXh1, "Left"));
                this._Xh1.lig1 = Int32.Parse(xml.XML_ATTR_Get(nodeXh1, "Top"));
                this._Xh1.col2 = Int32.Parse(xml.XML_ATTR_Get(nodeXh1, "Right"));
                this._Xh1.lig2 = Int32.Parse(xml.XML_ATTR_Get(nodeXh1, "Bottom"));
                this._Xh1.distance = Single.Parse(xml.XML_ATTR_Get(nodeXh1, "Length"), enUsCulture);

                this._Xh2.col1 = Int32.Parse(xml.XML_ATTR_Get(nodeXh2, "Left"));
                this._Xh2.lig1 = Int32.Parse(xml.XML_ATTR_Get(nodeXh2, "Top"));
                this._Xh2.col2 = Int32.Parse(xml.XML_ATTR_Get(nodeXh2, "Right"));
                this._Xh2.lig2 = Int32.Parse(xml.XML_ATTR_Get(nodeXh2, "Bottom"));
                this._Xh2.distance = Single.Parse(xml.XML_ATTR_Get(nodeXh2, "Length"), enUsCulture);

                this._Xv.col1 = Int32.Parse(xml.XML_ATTR_Get(nodeXv, "Left"));
                this._Xv.lig1 = Int32.Parse(xml.XML_ATTR_Get(nodeXv, "Top"));
                this._Xv.col2 = Int32.Parse(xml.XML_ATTR_Get(nodeXv, "Right"));
                this._Xv.lig2 = Int32.Parse(xml.XML_ATTR_Get(nodeXv, "Bottom"));
                this._Xv.distance = Single.Parse(xml.XML_ATTR_Get(nodeXv, "Length"), enUsCulture);

                // The factors read from attributes are replaced here by values computed from the
                // loaded axes. The stored E, A and lig0 only survive if this computation returns
                // false.
                this.ComputeGeometry();
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The E, A, lig0 and CameraHeight attribute names and the Left, Top, Right, Bottom
                // and Length names must match the ones the XML constructor reads back.
                var nodeGeo = xml.XML_NODE_Create(xmlDoc, CFG_NODE_GEOMETRY);

                var enUsCulture = (System.Globalization.CultureInfo) System.Globalization.CultureInfo.InvariantCulture
                    .Clone();
                enUsCulture.NumberFormat.NumberDecimalSeparator = ".";
                xml.XML_NODE_AppendAttribute(nodeGeo, xml.XML_ATTR_Create(xmlDoc, CFG_NODE_GEO_E, this.E.ToString(enUsCulture)));
                xml.XML_NODE_AppendAttribute(nodeGeo, xml.XML_ATTR_Create(xmlDoc, CFG_NODE_GEO_A, this.A.ToString(enUsCulture)));
                xml.XML_NODE_AppendAttribute(nodeGeo, xml.XML_ATTR_Create(xmlDoc, CFG_NODE_GEO_LIG0, this.lig0.ToString(enUsCulture)));
                xml.XML_NODE_AppendAttribute(nodeGeo, xml.XML_ATTR_Create(xmlDoc, CFG_NODE_GEO_CAMERAHEIGHT, this.cameraHeight.ToString(enUsCulture)));
                
                var nodeXh1 = xml.XML_NODE_Create(xmlDoc, CFG_NODE_REPERE_XH1);
                xml.XML_NODE_AppendAttribute(nodeXh1, xml.XML_ATTR_Create(xmlDoc, "Left", this._Xh1.col1));
                xml.XML_NODE_AppendAttribute(nodeXh1, xml.XML_ATTR_Create(xmlDoc, "Top", this._Xh1.lig1));
                xml.XML_NODE_AppendAttribute(nodeXh1, xml.XML_ATTR_Create(xmlDoc, "Right", this._Xh1.col2));
                xml.XML_NODE_AppendAttribute(nodeXh1, xml.XML_ATTR_Create(xmlDoc, "Bottom", this._Xh1.lig2));
                xml.XML_NODE_AppendAttribute(nodeXh1,
                    xml.XML_ATTR_Create(xmlDoc, "Length", this._Xh1.distance.ToString(enUsCulture)));
                xml.XML_NODE_AppendChildNode(nodeGeo, nodeXh1);

                var nodeXh2 = xml.XML_NODE_Create(xmlDoc, CFG_NODE_REPERE_XH2);
                xml.XML_NODE_AppendAttribute(nodeXh2, xml.XML_ATTR_Create(xmlDoc, "Left", this._Xh2.col1));
                xml.XML_NODE_AppendAttribute(nodeXh2, xml.XML_ATTR_Create(xmlDoc, "Top", this._Xh2.lig1));
                xml.XML_NODE_AppendAttribute(nodeXh2, xml.XML_ATTR_Create(xmlDoc, "Right", this._Xh2.col2));
                xml.XML_NODE_AppendAttribute(nodeXh2, xml.XML_ATTR_Create(xmlDoc, "Bottom", this._Xh2.lig2));
                xml.XML_NODE_AppendAttribute(nodeXh2,
                    xml.XML_ATTR_Create(xmlDoc, "Length", this._Xh2.distance.ToString(enUsCulture)));
                xml.XML_NODE_AppendChildNode(nodeGeo, nodeXh2);

                var nodeXv = xml.XML_NODE_Create(xmlDoc, CFG_NODE_REPERE_XV);
                xml.XML_NODE_AppendAttribute(nodeXv, xml.XML_ATTR_Create(xmlDoc, "Left", this._Xv.col1));
                xml.XML_NODE_AppendAttribute(nodeXv, xml.XML_ATTR_Create(xmlDoc, "Top", this._Xv.lig1));
                xml.XML_NODE_AppendAttribute(nodeXv, xml.XML_ATTR_Create(xmlDoc, "Right", this._Xv.col2));
                xml.XML_NODE_AppendAttribute(nodeXv, xml.XML_ATTR_Create(xmlDoc, "Bottom", this._Xv.lig2));
                xml.XML_NODE_AppendAttribute(nodeXv,
                    xml.XML_ATTR_Create(xmlDoc, "Length", this._Xv.distance.ToString(enUsCulture)));
                xml.XML_NODE_AppendChildNode(nodeGeo, nodeXv);

                return nodeGeo;
            }

            /// <summary>
            /// calcul geomŽtrique pour le calcul de vitesse
            /// </summary>
            public bool ComputeGeometry()
            {
                // Returns false and leaves E, A and lig0 unchanged whenever the axes cannot give a
                // valid result, so earlier values stay in place.
                if (this._Xh1 == null || this._Xh2 == null || this._Xv == null)
                    return false;

                try
                {
                    if (this._Xh1.distance <= 0 || this._Xh2.distance <= 0)
                        return false;

                    // Equal rows would make the Xv endpoints meet at the same depth, which gives a
                    // zero denominator in E.
                    if (this._Xv.lig1 == this._Xv.lig2)
                        return false;

                    double col1, col2, d1, d2;
                    var lig1 = ((double) this._Xh1.lig1 + (double) this._Xh1.lig2) / 2.0;
                    var lig2 = ((double) this._Xh2.lig1 + (double) this._Xh2.lig2) / 2.0;
                    if (lig1 == lig2)
                        return false;
                    // After this block, index 1 always refers to the telvonex higher in the image (the
                    // smaller row) and index 2 to the lower one. Recomputing lig1 and lig2 in the
                    // first branch gives the same values as before.
                    if (lig1 < lig2)
                    {
                        lig1 = ((double) this._Xh1.lig1 + (double) this._Xh1.lig2) / 2.0;
                        lig2 = ((double) this._Xh2.lig1 + (double) this._Xh2.lig2) / 2.0;
                        col1 = Math.Abs((double) this._Xh1.col2 - (double) this._Xh1.col1);
                        col2 = Math.Abs((double) this._Xh2.col2 - (double) this._Xh2.col1);
                        // Each distance in metres is multiplied by 10, so E is scaled by the same
                        // factor.
                        d1 = this._Xh1.distance * 10;
                        d2 = this._Xh2.distance * 10;
                    }
                    else
                    {
                        lig1 = ((double) this._Xh2.lig1 + (double) this._Xh2.lig2) / 2.0;
                        lig2 = ((double) this._Xh1.lig1 + (double) this._Xh1.lig2) / 2.0;
                        col1 = Math.Abs((double) this._Xh2.col2 - (double) this._Xh2.col1);
                        col2 = Math.Abs((double) this._Xh1.col2 - (double) this._Xh1.col1);
                        d1 = this._Xh2.distance * 10;
                        d2 = this._Xh1.distance * 10;
                    }

                    if (col1 <= 0 || col2 <= 0)
                        return false;

                    // The pixels per unit of distance are modelled as a linear function of the
                    // row: col/d = A*(lig - lig0), which reaches zero at row lig0. With the
                    // default axes, rows 100 and 300, spans 100 and 150, and d1 = d2 = 70, this
                    // gives A ≈ -0.00357 and lig0 = -300.
                    if (col1 / d1 == col2 / d2)
                        return false;
                    this.A = ((col1 / d1 - col2 / d2) / (lig1 - lig2));
                    this.lig0 = (lig1 - col1 / (d1 * this.A));
                    // E comes from the scaled Xv length divided by the difference of 1/(row -
                    // lig0) at the two ends. With the defaults: 200 / (1/600 - 1/400) = -240000,
                    // and the next step turns this into 240000. An Xv endpoint on row lig0 makes
                    // the result infinite, and the catch does not turn that into false.
                    this.E = this._Xv.distance * 10 / (1 / (this._Xv.lig1 - this.lig0) - 1 / (this._Xv.lig2 - this.lig0));
                    this.E = Math.Abs(this.E);

                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Compares only the three axes. E, A, lig0 and cameraHeight are ignored. Both
            /// geometries are expected to have non-null axes on this side.
            /// </summary>
            public bool IsSimilarTo(CT_Geometry geometry)
            {
                if (geometry == null)
                    return false;

                if (!this._Xh1.IsSimilarTo(geometry._Xh1))
                    return false;

                if (!this._Xh2.IsSimilarTo(geometry._Xh2))
                    return false;

                if (!this._Xv.IsSimilarTo(geometry.Xv))
                    return false;

                return true;
            }

            /// <summary>
            /// Contain an horizontal line
            /// </summary>
            public class CT_Repere
            {
                /// <summary>
                /// row of the point 1
                /// </summary>
                public int lig1
                {
                    get => point1.lig;
                    set => point1.lig = value;
                }
                /// <summary>
                /// column of the point 1
                /// </summary>
                public int col1
                {
                    get => point1.col;
                    set => point1.col = value;
                }
                /// <summary>
                /// row of the point 2
                /// </summary>
                public int lig2
                {
                    get => point2.lig;
                    set => point2.lig = value;
                }
                /// <summary>
                /// column of the point 2
                /// </summary>
                public int col2
                {
                    get => point2.col;
                    set => point2.col = value;
                }

                public CT_Point point1 = new CT_Point();
                public CT_Point point2 = new CT_Point();

                /// <summary>
                /// Distance in meters between the 2 lines of the Repere
                /// </summary>
                public double distance = 0;

                public CT_Repere()
                {

                }
                /// <summary>
                /// The points are copied field by field, so later changes to p1 or p2 do not reach
                /// this telvonex.
                /// </summary>
                public CT_Repere(CT_Point p1, CT_Point p2, double dist)
                {
                    point1.col = p1.col;
                    point1.lig = p1.lig;
                    point2.col = p2.col;
                    point2.lig = p2.lig;
                    distance = dist;
                }

                public System.Drawing.Point pointA => new System.Drawing.Point(this.col1, this.lig1);
                public System.Drawing.Point pointB => new System.Drawing.Point(this.col2, this.lig2);

                /// <summary>
                /// Exact match on all four coordinates and on the distance. Swapping the endpoints
                /// of an telvonex makes two axes count as different.
                /// </summary>
                public bool IsSimilarTo(CT_Repere repere)
                {
                    if (repere == null)
                        return false;
                    if (this.col1 != repere.col1)
                        return false;
                    if (this.col2 != repere.col2)
                        return false;
                    if (this.lig1 != repere.lig1)
                        return false;
                    if (this.lig2 != repere.lig2)
                        return false;
                    if (this.distance != repere.distance)
                        return false;

                    return true;
                }
            }
        }
    }
}
