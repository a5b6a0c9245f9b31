/*
 * Checks the assembly details shown in the about box, that the host name is not empty, and that
 * the MAC address is empty or six colon-separated hex pairs.
 */
using Xunit;

namespace PrireFen.Tests
{
    public class AboutTests
    {
        [Fact]
        public void AboutGivesTheProgramAndTheMachine()
        {
            Assert.Equal("PrireFen", SoftwareInformation.AssemblyTitle);
            Assert.Equal("1.0.0.0", SoftwareInformation.AssemblyVersion);
            Assert.Contains("2026", SoftwareInformation.AssemblyCopyright);
            Assert.Matches("^([0-9A-F]{2}(:[0-9A-F]{2}){5})?$", OSInformation.InformationMacAddress());
            Assert.NotEqual("", OSInformation.InformationHostName());
        }
    }
}
