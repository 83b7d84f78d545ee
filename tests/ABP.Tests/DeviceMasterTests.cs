/*
 * Checks DeviceMaster's column indexer, which returns a validation message for a property name (or
 * "" when the value is valid), and checks that HasError follows it. Each case starts from a valid
 * device and changes one property. "0100" passes because it is digits only and its value is 100.
 * "99999999999" fails as too large, not as below 100. SerialNumber has no rule, so it gives ""
 * even when null.
 */
using ABP.Model;
using Xunit;

namespace ABP.Tests
{
    public class DeviceMasterTests
    {
        [Theory]
        [InlineData("FileName", null, "File Name is required.")]
        [InlineData("FileName", "log", "")]
        [InlineData("DefaultFileSize", "", "Default File size is required")]
        [InlineData("DefaultFileSize", "1.5", "Only digits are allowed in Default File size field.")]
        [InlineData("DefaultFileSize", "99", "Default File size should be greater than or equal to 100.")]
        [InlineData("DefaultFileSize", "99999999999", "Default File size is too large.")]
        [InlineData("DefaultFileSize", "0100", "")]
        [InlineData("SerialNumber", null, "")]
        public void ValidationNamesTheFaultAndSetsHasError(string column, string value, string message)
        {
            DeviceMaster device = new DeviceMaster { FileName = "log", DefaultFileSize = "100" };
            if (column == "FileName") device.FileName = value;
            if (column == "DefaultFileSize") device.DefaultFileSize = value;

            // Reading the indexer is what sets HasError, so the indexer is read before HasError is
            // checked.
            Assert.Equal(message, device[column]);
            Assert.Equal(message != "", device.HasError);
        }
    }
}
