/*
 * Sets a known modules list, then checks that both licence checks return null and that
 * Authorize.modules still refers to that same list object.
 */
using System.Collections.Generic;
using SELDAREX.Authorize;
using Xunit;

namespace NCData.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void RefusedLicenceGivesNullAndKeepsModules()
        {
            var kept = new List<string> { "Hundegger BVX 2.0" };
            SELDAREX.NCData.Authorize.modules = kept;

            Assert.Null(LicManager.CheckLicence(-1));
            Assert.Null(SELDAREX.NCData.Authorize.CheckLicence());
            // Assert.Same checks reference identity, so an equal but new list would also fail.
            Assert.Same(kept, SELDAREX.NCData.Authorize.modules);
        }
    }
}
