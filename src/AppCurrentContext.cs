/*
 * Holds one licence key for the whole process. GetInstance builds the only instance on its first
 * call and returns that same object afterwards, so every reader and writer of ActiveLicenseKey
 * sees one value.
 */
namespace FindTheNumbers
{
    /// <summary>
    /// The single store of the active licence key.
    /// </summary>
    public class AppCurrentContext
    {
        #region Member variables
        private static AppCurrentContext instance;
        private string activeLicenseKey;
        #endregion

        #region Constructor
        private AppCurrentContext()
        {
            // Starts empty, so a reader before any key is set gets an empty string rather than
            // null.
            activeLicenseKey = string.Empty;
        }
        #endregion

        public static AppCurrentContext GetInstance()
        {
            if (instance == null)
            {
                instance = new AppCurrentContext();
            }
            return instance;
        }

        #region Exposed properties
        public string ActiveLicenseKey
        {
            get
            {
                return activeLicenseKey;
            }
            set
            {
                activeLicenseKey = value;
            }
        }
        #endregion
    }
}
