/*
 * Checks how Version parses the formats devices report and how versions order: a release candidate
 * ranks below a patch of the same release, and MIN_VERSION prints as 1.0-1-101.
 */
using Ralvero.Core.TypesBase.Syst.Base;
using Xunit;

namespace Apvd.Tests
{
    // Device app versions decide which port the maintenance dialog shows.
    public class VersionTests
    {
        [Fact]
        public void ParsesTheFormatsAndRanksReleaseCandidatesBelowPatches()
        {
            var rc = new Version("2.5R2E3.RC2");
            var patch = new Version("2.5R2E3.P1");
            Assert.Equal(102, rc.PatchOrRC);
            Assert.True(patch > rc);
            Assert.True(new Version("1.0-2-1") > new Version("1.0-1-101"));
            Assert.Equal("1.0-1-101", Version.MIN_VERSION().ToString());
        }

        [Fact]
        public void RejectsAnUnknownFormat()
        {
            Assert.Throws<System.ArgumentException>(() => new Version("abc"));
            // An empty string gives ArgumentNullException rather than ArgumentException.
            Assert.Throws<System.ArgumentNullException>(() => new Version(""));
        }
    }
}
