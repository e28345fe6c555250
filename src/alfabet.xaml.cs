/*
 * A WPF window in which clicking images moves them, plays a sound or returns to a new MainWindow,
 * a button shows every element on the canvas, and a hyperlink opens its address through
 * Process.Start. One AppTools instance, made in the constructor, serves the handlers that pause
 * and play sound.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Navigation;



namespace FindTheNumbers
{
    /// <summary>
    /// Interaction logic for alfabet.xaml
    /// </summary>
    public partial class alfabet : System.Windows.Window
    {
        /// <summary>
        /// Shared helper used by the pause loop and the sound handler.
        /// </summary>
        AppTools tools;
        public alfabet()
        {
            InitializeComponent();
            tools = new AppTools();
        }
        

        
        private void fluture1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Forty steps of 5 units lift the image 200 units in all, calling DoEvents with 10
            // between steps.
            for (int step = 0; step < 40; step++)
            {
                Canvas.SetTop(fluture1, Canvas.GetTop(fluture1) - 5);
                tools.DoEvents(10);
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Sets every child of canvas1 visible, including any hidden in markup.
            foreach (UIElement c in canvas1.Children)

            {
                c.Visibility = Visibility.Visible;
            }
        }

        private void image45_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Each click adds 70 units to the left offset, with no upper limit.
            Canvas.SetLeft(image45, Canvas.GetLeft(image45) + 70);
        }

        private void button1_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void image18_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The new MainWindow is shown before this window closes.
            MainWindow win = new MainWindow();
            win.Show();
            this.Close();
        }

        private void image33_MouseDown(object sender, MouseButtonEventArgs e)
        {
            tools.PlaySound("sunet/horse1.wav");
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            // Marks the navigation as handled once the address has been passed to Process.Start.
            e.Handled = true;
        }
    }
}
