/*
 * Sets up the start window. One Selection, tied to the ucSelection control, is shared by both
 * sample controls. The buttons either replace this window with the alfabet window or open
 * EnterLicense as a modal dialog.
 */
using System.Windows;

namespace FindTheNumbers
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Member variables
        private Selection selection;
        #endregion

        #region Constructor
        /// <summary>
        /// Hands one selection, previewed by ucSelection, to every sample.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            Title = AppPrimaryDefs.APPLICATION_NAME;

            selection = new Selection(ucSelection);
            ucSample1.Selectie = selection;
            ucSample2.Selectie = selection;
        }
        #endregion

        #region GUI Event Handlers
        private void btnAlfabet_Click(object sender, RoutedEventArgs e)
        {
            alfabet win = new alfabet();
            win.Show();
            // Show returns at once, so the new window is already open when this one closes.
            this.Close();
        }

        private void btnEnterLicense_Click(object sender, RoutedEventArgs e)
        {
            EnterLicense win = new EnterLicense();
            // Owner is set before ShowDialog so the dialog belongs to this window. ShowDialog
            // blocks until the dialog closes.
            win.Owner = this;
            win.ShowDialog();
        }
        #endregion
    }
}
