// STAND-IN: the maker's licence-key checks are not part of this source and are not rebuilt here.
// This class refuses every key, so the program always stays unlicensed.

namespace FindTheNumbers
{
    /// <summary>
    /// Stand-in for the licence-key checks: CheckLicense and CheckLicenseSP refuse every key with
    /// the "licence not valid" error; the CheckLicenseExtendedW forms return the key unchanged.
    /// </summary>
    public class AppLicenseOperations
    {
        #region Member variables
        private AppError error;
        #endregion

        #region Constructors
        public AppLicenseOperations()
        {
            error = new AppError();
        }

        public AppLicenseOperations(int first, int second)
            : this()
        {
        }
        #endregion

        #region Exposed properties
        public AppError Error
        {
            get
            {
                return error;
            }
        }
        #endregion

        /// <summary>
        /// Refuses the main key.
        /// </summary>
        public bool CheckLicense(string key)
        {
            return Refuse();
        }

        /// <summary>
        /// Refuses the second part of the key.
        /// </summary>
        public bool CheckLicenseSP(string key)
        {
            return Refuse();
        }

        public string CheckLicenseExtendedW(string key)
        {
            return key;
        }

        public string CheckLicenseExtendedW1(string key)
        {
            return key;
        }

        private bool Refuse()
        {
            error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, AppPrimaryDefs.ERROR_TYPE_WARNING, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_TEXT);
            return false;
        }
    }
}
