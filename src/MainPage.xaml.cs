/*
 * Main page hosting the picture grid, which it keeps in step with the page orientation; a menu
 * item opens the About page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xna.Framework.Media;
using Microsoft.Phone.Controls;
using PictureScan.Controls;

namespace PictureScan
{
    public partial class MainPage : PhoneApplicationPage
    {

        // Constructor
        public MainPage()
        {
            InitializeComponent();

            // Must come before DataBind, since a grid still at its default direction would build
            // its first rows with three columns even in portrait.
            lstPicture.Direction = this.Orientation;

            this.OrientationChanged += new EventHandler<OrientationChangedEventArgs>(MainPage_OrientationChanged);

            lstPicture.DataBind();
  
        }

        void MainPage_OrientationChanged(object sender, OrientationChangedEventArgs e)
        {
            lstPicture.Direction = this.Orientation;
        }


        private void ApplicationBarMenuItem_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/About.xaml", UriKind.Relative));
        }

      

    }
}
