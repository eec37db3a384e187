/*
 * Menu page whose buttons navigate to the game page and the about page by relative URI through the
 * page's NavigationService.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace TicTacToe
{
    public partial class Menu : PhoneApplicationPage
    {
        public Menu()
        {
            InitializeComponent();
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // A forward navigation constructs a new page instance, so each visit to the game page
            // starts with count at zero.
            Uri uri = new Uri("/MainPage.xaml", UriKind.Relative);
            NavigationService.Navigate(uri);
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            Uri uri = new Uri("/About.xaml", UriKind.Relative);
            NavigationService.Navigate(uri);
        }
    }
}
