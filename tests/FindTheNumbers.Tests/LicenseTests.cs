/*
 * Checks that a key cut apart at the separator is refused in both of its parts.
 */
using Xunit;

namespace FindTheNumbers.Tests
{
    /// <summary>
    /// The licence check stays in force: no key gets past it.
    /// </summary>
    public class LicenseTests
    {
        [Fact]
        public void KeySplitAsEnterLicenseSplitsItIsRefused()
        {
            string key = "MAINKEY" + AppPrimaryDefs.ASSEMBLY_DESCRIPTION + "SECONDPART";
            // IndexOf finds the first separator. The text before it becomes the main key and the
            // text after it the second part, here MAINKEY and SECONDPART.
            int index = key.IndexOf(AppPrimaryDefs.ASSEMBLY_DESCRIPTION);
            string mainKey = key.Substring(0, index);
            string partB = key.Substring(index + AppPrimaryDefs.ASSEMBLY_DESCRIPTION.Length);

            AppLicenseOperations ops = new AppLicenseOperations();
            Assert.False(ops.CheckLicense(mainKey));
            Assert.Equal(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, ops.Error.ErrorNumber);

            // The second part goes through CheckLicenseSP on an instance built with the
            // two-argument constructor. Both checks must fail and report error 100.
            AppLicenseOperations ops2 = new AppLicenseOperations(1, 1);
            Assert.False(ops2.CheckLicenseSP(partB));
            Assert.Equal(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, ops2.Error.ErrorNumber);
        }
    }
}
