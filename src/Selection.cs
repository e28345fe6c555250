/*
 * Carries the image and song strings chosen among the samples, together with the control that
 * previews them. MainWindow builds one instance and hands it to each sample, so all samples write
 * to the same two values.
 */
namespace FindTheNumbers
{
    /// <summary>
    /// The picture and sound chosen among the samples, and the control that previews them.
    /// </summary>
    public class Selection
    {
        #region Member variables
        private UserControl1 selectionUC;
        private string selectedImage;
        private string selectedSong;
        #endregion

        #region Constructor
        public Selection(UserControl1 selectionUC)
        {
            this.selectionUC = selectionUC;
            // Both start empty rather than null, so a read before any choice returns an empty
            // string.
            selectedImage = string.Empty;
            selectedSong = string.Empty;
        }
        #endregion

        #region Exposed properties
        public string SelectedImage
        {
            get
            {
                return selectedImage;
            }
            set
            {
                selectedImage = value;
            }
        }

        public string SelectedSong
        {
            get
            {
                return selectedSong;
            }
            set
            {
                selectedSong = value;
            }
        }
        #endregion

        /// <summary>
        /// Returns the control given to the constructor. It is set only there and never replaced.
        /// </summary>
        public UserControl1 GetSelectionUC()
        {
            return selectionUC;
        }
    }
}
