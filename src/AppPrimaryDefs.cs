/*
 * Collects the constants the windows share: the application's name, the separator and file name
 * used for licences, message categories, and numbered errors. Each error comes with a short title
 * and a longer explanation.
 */
namespace FindTheNumbers
{
    /// <summary>
    /// Application-wide constants: names, files, addresses and the errors that the windows raise.
    /// </summary>
    public static class AppPrimaryDefs
    {
        #region Application
        public const string APPLICATION_NAME = "Find The Numbers";
        public const string APPLICATION_VERSION = "1.0";
        /// <summary>
        /// Separates the main key from the second part of a licence key.
        /// </summary>
        public const string ASSEMBLY_DESCRIPTION = "-FindTheNumbers-";
        /// <summary>
        /// A bare file name with no folder part.
        /// </summary>
        public const string LICENSE_FILE = "license.txt";
        public const string PURCHASE_PAGE = "http://www.site.example/";
        #endregion

        #region Error types
        /// <summary>
        /// Severity categories for a message, kept separate from the error numbers below.
        /// </summary>
        public const int ERROR_TYPE_ERROR = 0;
        public const int ERROR_TYPE_WARNING = 1;
        public const int ERROR_TYPE_INFO = 2;
        #endregion

        #region Errors
        /// <summary>
        /// Each error has a number, a detail sentence and a short title. The numbers run from 100
        /// to 104, so a new entry needs a number not yet taken.
        /// </summary>
        public const int ERROR_ENTER_LICENSE_LICENSE_NOT_VALID = 100;
        public const string ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS = "The license key entered is not valid.";
        public const string ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_TEXT = "License not valid";

        /// <summary>
        /// Though it sits among the errors, this entry reports success: the entered key was
        /// accepted and made active.
        /// </summary>
        public const int ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY = 101;
        public const string ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY_DETAILS = "The license key entered is now the active license key.";
        public const string ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY_TEXT = "License accepted";

        public const int ERROR_ENTER_LICENSE_COULD_NOT_CHECK_LICENSE = 102;
        public const string ERROR_ENTER_LICENSE_COULD_NOT_CHECK_LICENSE_DETAILS = "The license key could not be checked.";
        public const string ERROR_ENTER_LICENSE_COULD_NOT_CHECK_LICENSE_TEXT = "Could not check license";

        /// <summary>
        /// The GUI_ entries concern the licence registry key: 103 when the key cannot be created,
        /// 104 when it cannot be written.
        /// </summary>
        public const int ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY = 103;
        public const string ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_DETAILS = "The license registry key could not be created.";
        public const string ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_TEXT = "Could not create license registry key";

        public const int ERROR_GUI_COULD_NOT_HANDLE_LICENSE_REGISTRY_KEY = 104;
        public const string ERROR_GUI_COULD_NOT_HANDLE_LICENSE_REGISTRY_KEY_DETAILS = "The license registry key could not be written.";
        public const string ERROR_GUI_COULD_NOT_HANDLE_LICENSE_REGISTRY_KEY_TEXT = "Could not handle license registry key";
        #endregion
    }
}
