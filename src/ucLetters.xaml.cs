/*
 * Shows a letter tile that plays a short sound when the pointer enters its image and hides itself
 * when the image is clicked. The sound starts as a fixed relative .wav path and can be changed
 * through SongPath. Setting ImagePath reloads the picture straight away.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace FindTheNumbers
{
    /// <summary>
    /// Interaction logic for ucLetters.xaml
    /// </summary>
    public partial class ucLetters : UserControl
    {
        private MediaPlayer canta;
        private string imagePath;
        private string songPath;

        public ucLetters()
        {
            InitializeComponent();
            canta = new MediaPlayer();
            // Default sound; the SongPath setter can replace it before the first hover.
            songPath = "sunet/chime_up.wav";
            imagePath = string.Empty;
        }

        public void UpdateBackgroundImage()
        {
            try
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagePath, UriKind.Relative);
                bitmapImage.EndInit();
                // Exceptions thrown while building the bitmap are swallowed, leaving the previous
                // source shown.
                image1.Source = bitmapImage;
            }
            catch (Exception) { }
        }

        #region Exposed properties
        public string ImagePath
        {
            get
            {
                return imagePath;
            }
            set
            {
                try
                {
                    imagePath = value;
                    UpdateBackgroundImage();
                }
                catch (Exception er)
                { }
            }
        }


        private void image1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Hidden rather than Collapsed, so the tile keeps its place in the layout after a
            // click.
            this.Visibility = Visibility.Hidden;
        }

        private void image1_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                // The sound is reopened on every hover; exceptions from Open or Play are
                // swallowed, so a bad path only means silence.
                canta.Open(new Uri(songPath, UriKind.Relative));
                canta.Play();
            }
            catch (Exception er) { }
             
        }
        public string SongPath
        {
            get
            {
                return songPath;
            }
            set
            {
                songPath = value;
            }
        }

        #endregion
    }
}
