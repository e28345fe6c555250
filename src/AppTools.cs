using System;
using System.Windows.Media;
using System.Windows.Threading;

namespace FindTheNumbers
{
    /// <summary>
    /// Helpers for the windows: waiting while WPF keeps working, and playing sounds.
    /// </summary>
    public class AppTools
    {
        #region Member variables
        /// <summary>
        /// Kept in a field so that the sound is not collected while it plays.
        /// </summary>
        private MediaPlayer player;
        #endregion

        public AppTools()
        {
            player = new MediaPlayer();
        }

        /// <summary>
        /// Lets WPF render and handle input for the given time before returning.
        /// </summary>
        public void DoEvents(int milliseconds)
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromMilliseconds(milliseconds);
            timer.Tick += delegate
            {
                timer.Stop();
                frame.Continue = false;
            };
            timer.Start();
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Plays a sound given by a path relative to the program's folder.
        /// </summary>
        public void PlaySound(string path)
        {
            player.Open(new Uri(path, UriKind.Relative));
            player.Play();
        }
    }
}
