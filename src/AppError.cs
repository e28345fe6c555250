using System.Windows;

namespace FindTheNumbers
{
    /// <summary>
    /// An application error: its number, type and texts, shown to the user on request.
    /// </summary>
    public class AppError
    {
        #region Member variables
        private int errorNumber;
        private int errorType;
        private string description;
        private string details;
        private string text;
        #endregion

        #region Constructors
        public AppError()
            : this(0, AppPrimaryDefs.ERROR_TYPE_ERROR, string.Empty, string.Empty, string.Empty)
        {
        }

        public AppError(int errorNumber, int errorType, string description, string details, string text)
        {
            this.errorNumber = errorNumber;
            this.errorType = errorType;
            this.description = description;
            this.details = details;
            this.text = text;
        }

        public AppError(int errorNumber, string description, string details, string text)
            : this(errorNumber, AppPrimaryDefs.ERROR_TYPE_ERROR, description, details, text)
        {
        }
        #endregion

        #region Exposed properties
        public int ErrorNumber
        {
            get
            {
                return errorNumber;
            }
        }
        #endregion

        /// <summary>
        /// Shows the error's text and details in a message box with the icon of its type, when
        /// showMessage is set, and then closes the application, when closeApplication is set.
        /// </summary>
        public void HandleError(bool showMessage, bool closeApplication)
        {
            if (showMessage)
            {
                MessageBoxImage icon = MessageBoxImage.Error;
                if (errorType == AppPrimaryDefs.ERROR_TYPE_WARNING)
                {
                    icon = MessageBoxImage.Warning;
                }
                else if (errorType == AppPrimaryDefs.ERROR_TYPE_INFO)
                {
                    icon = MessageBoxImage.Information;
                }
                MessageBox.Show(text + "\n\n" + details, AppPrimaryDefs.APPLICATION_NAME, MessageBoxButton.OK, icon);
            }
            if (closeApplication)
            {
                Application.Current.Shutdown();
            }
        }
    }
}
