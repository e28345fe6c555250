/*
 * Keeps the second part of a licence key and the folder that holds the licence file in one shared
 * instance. GetInstance builds that instance lazily on its first call and returns the same object
 * on every later call, so PrimaryA written in one place is the value read everywhere else.
 */
using System;

namespace FindTheNumbers
{
    /// <summary>
    /// The single store of the licence's second part and of the folder that holds the licence file.
    /// </summary>
    public class AppPrimaryCurrentContext
    {
        #region Member variables
        private static AppPrimaryCurrentContext instance;
        private string primaryA;
        private string licenseFileFolder;
        #endregion

        #region Constructor
        private AppPrimaryCurrentContext()
        {
            primaryA = string.Empty;
            // The folder is fixed here to the application's base directory. LicenseFileFolder has
            // no setter, so the value never changes for the life of the process.
            licenseFileFolder = AppDomain.CurrentDomain.BaseDirectory;
        }
        #endregion

        public static AppPrimaryCurrentContext GetInstance()
        {
            if (instance == null)
            {
                instance = new AppPrimaryCurrentContext();
            }
            return instance;
        }

        #region Exposed properties
        public string PrimaryA
        {
            get
            {
                return primaryA;
            }
            set
            {
                primaryA = value;
            }
        }

        public string LicenseFileFolder
        {
            get
            {
                return licenseFileFolder;
            }
        }
        #endregion
    }
}
