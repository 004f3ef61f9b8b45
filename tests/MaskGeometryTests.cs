/*
 * Checks mask geometry from three sides. First, geometry written to XML and read back must come
 * back equal and must report the same error. Second, the default geometry for the image must pass
 * its own checks. Third, ComputeGeometry and GetGeometryErrors are tried on two horizontal spans
 * over the same columns and on a nearly flat Xv. Every test builds its mask through NewMask, so
 * all of them share one image size.
 */
using System.Linq;
using Ralvero.Core.Types;
using Xunit;

namespace Apvd.Tests
{
    // Mask perspective: the geometry is saved to and read from the mask XML, and checked
    // by the mask editor through CT_Mask.Errors.
    public class MaskGeometryTests
    {
        /// <summary>
        /// The image size is set before Reset so that the reset geometry is made for a 640 by 480
        /// image, the same size the tests later pass to GetGeometryErrors.
        /// </summary>
        private static CT_Mask NewMask()
        {
            var mask = new CT_Mask(1);
            mask.global.imgWidth = 640;
            mask.global.imgHeight = 480;
            mask.Reset();
            return mask;
        }

        [Fact]
        public void GeometryRoundTripsThroughXmlAndReportsItsErrors()
        {
            var mask = NewMask();
            // A distance of 200 is expected to give exactly one geometry error,
            // Geo_XvMeterDistanceTooLong, and that error must still be reported after the XML
            // round trip.
            mask.geometry.Xv.distance = 200;

            var loaded = new CT_Mask(1, mask.ToXmlString());

            Assert.True(loaded.geometry.IsSimilarTo(mask.geometry));
            Assert.True(loaded.geometry.E > 0);
            var geoErrors = loaded.Errors.Where(e => e.Category == CT_Mask.Error.ECategory.Geometry).ToList();
            Assert.Equal(CT_Mask.Error.EError.Geo_XvMeterDistanceTooLong, Assert.Single(geoErrors).ErrorCode);
        }

        [Fact]
        public void DefaultGeometryForTheImagePassesItsOwnChecks()
        {
            var mask = NewMask();
            Assert.Empty(mask.geometry.GetGeometryErrors(640, 480));
        }

        [Fact]
        public void EqualHorizontalSpansKeepTheLastScaleAndAFlatXvIsNotVertical()
        {
            var mask = NewMask();
            double e = mask.geometry.E;
            // With both horizontal spans over the same columns, ComputeGeometry returns false and
            // E keeps the value it had before the call.
            mask.geometry.Xh2.col1 = mask.geometry.Xh1.col1;
            mask.geometry.Xh2.col2 = mask.geometry.Xh1.col2;
            Assert.False(mask.geometry.ComputeGeometry());
            Assert.Equal(e, mask.geometry.E);

            // Drawn from right to left, nearly flat.
            mask.geometry.Xv.col1 = 400;
            mask.geometry.Xv.lig1 = 300;
            mask.geometry.Xv.col2 = 100;
            mask.geometry.Xv.lig2 = 310;
            // Here col1 is greater than col2, and the line rises 10 rows over 300 columns, so the
            // check must flag it whatever direction it was drawn in.
            Assert.Contains(CT_Mask.Error.EError.Geo_XvNotVertical, mask.geometry.GetGeometryErrors(640, 480).Select(x => x.ErrorCode));
        }
    }
}
