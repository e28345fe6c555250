/*
 * Shows an image tile that plays a sound when the pointer enters it, with two modes chosen by
 * IsUsedInGame. In game mode, the default, hovering plays the song and hides the tile. Otherwise
 * the song plays only when both license values held by the context singletons are non-empty.
 * Clicking the image copies this tile's image and song paths into an attached Selection and
 * refreshes the control returned by its GetSelectionUC.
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
    public partial class UserControl1 : UserControl
    {
        /// <summary>
        /// Each tile has its own player, also reachable through the Canta property.
        /// </summary>
        private MediaPlayer canta;
        private string songPath;
        private string imagePath;
        private MainWindow _mainWindowObject;
        private Selection selectie;

        /// <summary>
        /// True from the constructor, so a new tile acts as a game piece until set otherwise.
        /// </summary>
        private bool isUsedInGame;
        
        public UserControl1()
        {
            InitializeComponent();
            canta = new MediaPlayer();
            songPath = string.Empty;
            imagePath = string.Empty;
            isUsedInGame = true;
        }

        private void canvas1_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            {
                if (isUsedInGame == true)
                {
                    // The song is reopened on every hover before it plays.
                    canta.Open(new Uri(songPath, UriKind.Relative));
                    canta.Play();
                    // Hidden keeps the tile's layout space, so surrounding tiles do not move when
                    // it disappears.
                    this.Visibility = Visibility.Hidden;
                }
                else
                {
                    //Play the song only when licensed
                    if (!(AppPrimaryCurrentContext.GetInstance().PrimaryA.Equals(string.Empty)) &&
                        !(AppCurrentContext.GetInstance().ActiveLicenseKey.Equals(string.Empty)))
                    {
                        // If either license value is null, Equals throws and the empty catch
                        // leaves the tile silent, the same result as an empty value.
                        canta.Open(new Uri(songPath, UriKind.Relative));
                        canta.Play();
                    }
                }
            }
            catch (Exception er) { }
        }

        #region Exposed properties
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
                    // Setting the path reloads the image at once, so no separate refresh call is
                    // needed after assignment.
                    UpdateBackgroundImage();
                }
                catch (Exception er)
                { }
            }
        }

        public MainWindow MainWindowObject
        {
            get
            {
                return _mainWindowObject;
            }
            set
            {
                _mainWindowObject = value;
            }
        }

        public MediaPlayer Canta
        {
            get
            {
                return canta;
            }
            set
            {
                canta = value;
            }
        }
        #endregion

        public void UpdateBackgroundImage()
        {
            try
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // Exceptions thrown while building the bitmap are swallowed, and image1.Source is
                // then left unchanged.
                bitmapImage.UriSource = new Uri(imagePath, UriKind.Relative);
                bitmapImage.EndInit();
                image1.Source = bitmapImage;
            }
            catch (Exception) { }
        }

        public bool IsUsedInGame
        {
            get
            {
                return isUsedInGame;
            }
            set
            {
                isUsedInGame = value;
            }
        }

        public Selection Selectie
        {
            get
            {
                return selectie;
            }
            set
            {
                selectie = value;
            }
        }

        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Selectie != null)
            {
                // Without an attached Selection the click does nothing; with one, both paths are
                // copied, so the selection holds the song that matches the image.
                Selectie.SelectedImage = ImagePath;
                Selectie.SelectedSong = SongPath;
                Selectie.GetSelectionUC().ImagePath = ImagePath;
                Selectie.GetSelectionUC().UpdateBackgroundImage();
            }
        }
    }
}
