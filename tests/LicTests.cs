using DormeLin;
using Xunit;

namespace SMARTentry_Statusmonitor.Tests
{
    public class LicTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("0123456789ABCDEF")]
        public void AllowStart_RefusesEmptyOrWrongLengthLicence(string licence)
        {
            Lic lic = new Lic();

            // Both an empty and a 16-character licence count as corrupt. GetValidUntil then
            // returns an empty string.
            Assert.False(lic.AllowStart("", "2011", LicBase.GetSysID(), licence, out int status));
            Assert.Equal(LicConst.LIZ_NOT_VALID_OR_CORRUPT, status);
            Assert.Equal(string.Empty, lic.GetValidUntil(licence, "yyMMdd"));
        }
    }
}
