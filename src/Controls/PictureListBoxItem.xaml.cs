/*
 * One thumbnail tile: a double tap stores the tapped image's bitmap in a shared static field and
 * navigates to the full-view page, which reads that field; Select switches a blue border and
 * lowered opacity on or off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Media;

namespace PictureScan.Controls
{
    public partial class PictureListBoxItem : UserControl
    {
        public PictureListBoxItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by all tiles and holding the last double-tapped image, so the full-view page can
        /// show it after navigation.
        /// </summary>
        public static BitmapImage bi = new BitmapImage();

        private void img_DoubleTap(object sender, GestureEventArgs e)
        {
            bi = (BitmapImage)((Image)e.OriginalSource).Source;
            (Application.Current.RootVisual as PhoneApplicationFrame).Navigate(new Uri("/Controls/PictureShow.xaml", UriKind.Relative)); 
        }

        public void Select(bool selected)
        {
            if (selected)
            {
                imgborder.BorderBrush = new SolidColorBrush(Colors.Blue);
                img.Opacity = 0.8;
            }
            else {
                imgborder.BorderBrush = this.Background;
                img.Opacity = 1;
            }
        

        }

    }
}
