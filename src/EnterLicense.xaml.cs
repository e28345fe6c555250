/*
 * Lets the user paste a license text into a rich text box, checks it and, if it passes, stores it
 * in a file and under the current user's registry hive, then updates the shared license state. The
 * accept handler splits the text at the first occurrence of AppPrimaryDefs.ASSEMBLY_DESCRIPTION
 * into a main key and a second part. It checks each part with its own AppLicenseOperations
 * instance and stops with a warning at the first failure. On success it writes transformed forms
 * of both parts, sets PrimaryA and ActiveLicenseKey on the two context singletons, and refreshes
 * the status label, which reads those same two values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

namespace FindTheNumbers
{
    /// <summary>
    /// Interaction logic for EnterLicense.xaml
    /// </summary>
    public partial class EnterLicense : Window
    {
        #region Member variables
        /// <summary>
        /// Holds the most recent AppError; each handler replaces it with a new instance before
        /// calling HandleError, so it carries no state from one check to the next.
        /// </summary>
        private AppError error;
        #endregion

        #region Constructor
        public EnterLicense()
        {
            InitializeComponent();
            Title = AppPrimaryDefs.APPLICATION_NAME + " - " + AppPrimaryDefs.APPLICATION_VERSION;

            // A default AppError exists before any handler runs, so the field is never null.
            error = new AppError();

            //Populate the Label
            PopulateLicenseStatus();
        }
        #endregion

        #region GUI Event Handlers
        private void btnClearField_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TextRange textRange = new TextRange(richTextBox1.Document.ContentStart, richTextBox1.Document.ContentEnd);
                string currentText = textRange.Text;

                // Replacing all blocks with one paragraph holding an empty Run leaves the document
                // with a single empty paragraph rather than none.
                richTextBox1.Document.Blocks.Clear();
                richTextBox1.Document.Blocks.Add(new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run("")));
            }
            catch (Exception er) { }
        }

        private void btnAcceptLicense_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The whole document is read as plain text, and this text is what the checks below
                // split and test.
                TextRange textRange = new TextRange(richTextBox1.Document.ContentStart, richTextBox1.Document.ContentEnd);
                string textBoxContent = textRange.Text;

                // Empty text gets the same not-valid warning as a failed check and ends the
                // handler before the file or registry is touched.
                if(textBoxContent.Equals(string.Empty))
                {
                    error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, AppPrimaryDefs.ERROR_TYPE_WARNING, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_TEXT);
                    error.HandleError(true, false);
                    return;
                }
                else
                {
                    //Extract main key
                    if( ! textBoxContent.Contains(AppPrimaryDefs.ASSEMBLY_DESCRIPTION) )
                    {
                        // Without the marker the text cannot be split into main key and second
                        // part, so the same warning is shown.
                        error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, AppPrimaryDefs.ERROR_TYPE_WARNING, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_TEXT);
                        error.HandleError(true, false);
                        return;
                    }
                    else
                    {
                        // The split uses the first occurrence only: for "KEY1<marker>KEY2", index1
                        // is 4, index2 is 4 plus the marker length, mainKey is "KEY1" and the
                        // second part is "KEY2". A later repeat of the marker stays inside the
                        // second part.
                        int index1 = textBoxContent.IndexOf(AppPrimaryDefs.ASSEMBLY_DESCRIPTION);
                        int index2 = textBoxContent.IndexOf(AppPrimaryDefs.ASSEMBLY_DESCRIPTION) + AppPrimaryDefs.ASSEMBLY_DESCRIPTION.Length;
                        string mainKey = textBoxContent.Substring(0, index1);
                        string stringPartPrimaryB = textBoxContent.Substring(index2);
                        
                        // The main key is checked first and the second part only if it passes;
                        // both failures show the same warning, so the message does not say which
                        // part was rejected.
                        AppLicenseOperations ops = new AppLicenseOperations();
                        bool isOK = ops.CheckLicense(mainKey);
                        if (!isOK)
                        {
                            int errorNumber = ops.Error.ErrorNumber;
                            error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, AppPrimaryDefs.ERROR_TYPE_WARNING, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_TEXT);
                            error.HandleError(true, false);
                            return;
                        }
                        else
                        {
                            // A separate instance built with the (1, 1) constructor checks the
                            // second part through CheckLicenseSP.
                            AppLicenseOperations ops2 = new AppLicenseOperations(1, 1);
                            isOK = ops2.CheckLicenseSP(stringPartPrimaryB);
                            if (! isOK)
                            {
                                int errorNumber2 = ops2.Error.ErrorNumber;
                                error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID, AppPrimaryDefs.ERROR_TYPE_WARNING, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_NOT_VALID_TEXT);
                                error.HandleError(true, false);
                                return;
                            }
                            else
                            {
                                // Only after both checks pass is "B/" appended; this suffixed form
                                // is what goes to the registry and to PrimaryA.
                                stringPartPrimaryB = stringPartPrimaryB + "B" + "/";

                                //Save license file and registry
                                string licenseFolderPath = AppPrimaryCurrentContext.GetInstance().LicenseFileFolder;
                                string licenseFolder = licenseFolderPath;
                                // The license file name from AppPrimaryDefs is joined to the
                                // folder held by the AppPrimaryCurrentContext singleton.
                                string licenseFile = Path.Combine(licenseFolder, AppPrimaryDefs.LICENSE_FILE);

                                // Keeps the main key as split, since textBoxContent is overwritten
                                // next; it is later replaced by the CheckLicenseExtendedW1 result
                                // used for the registry and ActiveLicenseKey.
                                string newButOriginalKey = mainKey;

                                if (!textBoxContent.Equals(string.Empty))
                                {
                                    AppLicenseOperations ops3 = new AppLicenseOperations();
                                    // The file does not receive the pasted text: textBoxContent
                                    // becomes what CheckLicenseExtendedW returns for the main key
                                    // alone, so the second part is not written to the file.
                                    textBoxContent = ops3.CheckLicenseExtendedW(mainKey);
                                }

                                #region Write license to file
                                // StreamWriter creates or overwrites the file. It is written
                                // before any registry work, so if the registry step fails the
                                // handler returns with the new file in place but without setting
                                // PrimaryA or ActiveLicenseKey.
                                TextWriter tw = new StreamWriter(licenseFile);
                                tw.Write(textBoxContent);
                                tw.Close();
                                #endregion

                                #region Write license to registry
                                Microsoft.Win32.RegistryKey aKey = null;
                                Microsoft.Win32.RegistryKey aKey2 = null;
                                try
                                {
                                    AppLicenseOperations ops4 = new AppLicenseOperations();
                                    newButOriginalKey = ops4.CheckLicenseExtendedW1(newButOriginalKey);

                                    // The key is opened writable first and created only if
                                    // missing; the null check after CreateSubKey reports a create
                                    // that returned nothing.
                                    aKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EldeVik\Sound Game\StartEntry", true);
                                    if (aKey == null)
                                    {
                                        aKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EldeVik\Sound Game\StartEntry");
                                        if (aKey == null)
                                        {
                                            error = new AppError(AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY, AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_DETAILS, AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_DETAILS, AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_TEXT);
                                            error.HandleError(true, false);
                                            return;
                                        }
                                    }

                                    if (aKey != null)
                                    {
                                        // Writes the key's default, unnamed value; Random.Next(1,
                                        // 9) yields 1 to 8, so the stored text is one digit
                                        // followed by the transformed main key, such as "5" plus
                                        // the key.
                                        aKey.SetValue("", (new Random()).Next(1, 9) + newButOriginalKey);
                                        aKey.Flush();
                                    }

                                    // The second key is handled the same way and holds the
                                    // suffixed second part, again behind one leading digit from 1
                                    // to 8.
                                    aKey2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EldeVik\Sound Game\InfoMadeBy", true);
                                    if (aKey2 == null)
                                    {
                                        aKey2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EldeVik\Sound Game\InfoMadeBy");
                                        if (aKey2 == null)
                                        {
                                            error = new AppError(AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY, AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_DETAILS, AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_DETAILS, AppPrimaryDefs.ERROR_GUI_COULD_NOT_CREATE_LICENSE_REGISTRY_KEY_TEXT);
                                            error.HandleError(true, false);
                                            return;
                                        }
                                    }

                                    if (aKey2 != null)
                                    {
                                        aKey2.SetValue("", (new Random()).Next(1, 9) + stringPartPrimaryB);
                                        aKey2.Flush();

                                        //Set primary
                                        AppPrimaryCurrentContext.GetInstance().PrimaryA = stringPartPrimaryB;
                                    }
                                }
                                catch (Exception er)
                                {
                                    // Any registry exception is reported with its stack trace and
                                    // message, and the handler returns before the success message
                                    // and the ActiveLicenseKey update.
                                    error = new AppError(AppPrimaryDefs.ERROR_GUI_COULD_NOT_HANDLE_LICENSE_REGISTRY_KEY, AppPrimaryDefs.ERROR_GUI_COULD_NOT_HANDLE_LICENSE_REGISTRY_KEY_DETAILS, er.StackTrace + " " + er.Message, AppPrimaryDefs.ERROR_GUI_COULD_NOT_HANDLE_LICENSE_REGISTRY_KEY_TEXT);
                                    error.HandleError(true, false);
                                    return;
                                }
                                finally
                                {
                                    // Both keys are closed on every path out of the try, including
                                    // the early returns, because finally runs for those too.
                                    if (aKey != null)
                                    {
                                        aKey.Close();
                                    }
                                    if (aKey2 != null)
                                    {
                                        aKey2.Close();
                                    }
                                }
                                #endregion

                                //Set license key
                                error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY, AppPrimaryDefs.ERROR_TYPE_INFO, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY_DETAILS, AppPrimaryDefs.ERROR_ENTER_LICENSE_LICENSE_IS_NOW_THE_NEW_LICENSE_KEY_TEXT);
                                // The success message is shown before the context and label are
                                // updated.
                                error.HandleError(true, false);

                                // ActiveLicenseKey receives the CheckLicenseExtendedW1 result, not
                                // the split main key; together with PrimaryA this is what
                                // PopulateLicenseStatus tests.
                                AppCurrentContext.GetInstance().ActiveLicenseKey = newButOriginalKey;

                                //Populate the Label
                                PopulateLicenseStatus();
                            }
                        }
                    }
                }

            }
            catch (Exception er)
            {
                // Catches anything thrown outside the registry block, such as a failed file write
                // or a failing check, and reports it with stack trace and message.
                error = new AppError(AppPrimaryDefs.ERROR_ENTER_LICENSE_COULD_NOT_CHECK_LICENSE, AppPrimaryDefs.ERROR_ENTER_LICENSE_COULD_NOT_CHECK_LICENSE_DETAILS, er.StackTrace + " " + er.Message, AppPrimaryDefs.ERROR_ENTER_LICENSE_COULD_NOT_CHECK_LICENSE_TEXT);
                error.HandleError(true, false);
            }
        }
        #endregion

        #region Static Populations
        /// <summary>
        /// Populates the user UI. Should be called on startup and after a correct key was found
        /// </summary>
        private void PopulateLicenseStatus()
        {
            // Licensed only when both ActiveLicenseKey and PrimaryA are non-null and non-empty;
            // one missing value is enough for the red not-licensed label.
            if (AppCurrentContext.GetInstance().ActiveLicenseKey != null && AppCurrentContext.GetInstance().ActiveLicenseKey != "" &&
                AppPrimaryCurrentContext.GetInstance().PrimaryA != null && AppPrimaryCurrentContext.GetInstance().PrimaryA != "")
            {
                // The application name is upper-cased, giving text in the form "NAME IS LICENSED".
                lblLicenseValidInfo.Content = AppPrimaryDefs.APPLICATION_NAME.ToUpper() + " IS LICENSED";
                lblLicenseValidInfo.Foreground = System.Windows.Media.Brushes.Green;
            }
            else
            {
                lblLicenseValidInfo.Content = AppPrimaryDefs.APPLICATION_NAME.ToUpper() + " IS NOT LICENSED";
                lblLicenseValidInfo.Foreground = System.Windows.Media.Brushes.Red;
            }
        }
        #endregion

        private void btnPurchase_Click(object sender, RoutedEventArgs e)
        {
            // Hands the purchase page constant to the shell, which picks the program that opens
            // it.
            System.Diagnostics.Process.Start(AppPrimaryDefs.PURCHASE_PAGE);
        }
    }
}
