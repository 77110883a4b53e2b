/*
 * Checks how the main page lays out the library's pictures. Five pictures fill portrait rows of 2,
 * 2 and 1 and landscape rows of 3 and 2. Turning the phone must keep the same item objects, and
 * turning between the two landscape sides must keep the same row panels. An empty library gives no
 * rows, and navigating to a page that does not exist fails without leaving the current page.
 * RowSizes and Items read the row panels and the items straight from the visual tree each time, so
 * every assert sees the layout as it stands after the last turn.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Xna.Framework.Media;
using PictureScan.Common;
using PictureScan.Controls;
using Xunit;

namespace PictureScan.Tests
{
    public class GalleryTests
    {
        static int[] RowSizes(MainPage page)
        {
            // Each child of layoutPanel is cast to StackPanel, so a row of any other type fails
            // the test with an InvalidCastException.
            return page.lstPicture.layoutPanel.Children.Cast<StackPanel>().Select(row => row.Children.Count).ToArray();
        }

        static PictureListBoxItem[] Items(MainPage page)
        {
            return UIHelper.FindChildren<PictureListBoxItem>(page).ToArray();
        }

        [Fact]
        public void LaunchShowsEveryPictureInRowsOfTwo()
        {
            var app = Phone.Launch(5);

            var page = Assert.IsType<MainPage>(app.RootFrame.Content);
            Assert.Same(app.RootFrame, Application.Current.RootVisual);
            Assert.Equal(new[] { 2, 2, 1 }, RowSizes(page));
            var items = Items(page);
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal((190, 180), (items[i].Width, items[i].Height));
                Assert.Equal($"p{i + 1}.png", ((Picture)items[i].DataContext).Name);
                // The library's pictures are i + 1 pixels wide, which ties each item to its own
                // file: p3.png, for example, must show a BitmapImage 3 pixels wide.
                Assert.Equal(i + 1, ((BitmapImage)items[i].img.Source).PixelWidth);
            }
        }

        [Fact]
        public void TurningRelaysTheSameItemsThreeOrTwoARow()
        {
            var page = (MainPage)Phone.Launch(5).RootFrame.Content;
            var items = Items(page);

            page.Orientation = PageOrientation.LandscapeLeft;
            Assert.Equal(new[] { 3, 2 }, RowSizes(page));
            // The items must be equal and in the same order after the turn, so the page moves its
            // existing items into new rows rather than creating new items.
            Assert.Equal(items, Items(page));

            var rows = page.lstPicture.layoutPanel.Children.ToArray();
            // LandscapeRight differs from LandscapeLeft, so the setter does raise
            // OrientationChanged. Equal rows afterwards mean the page does not rebuild the rows
            // when only the landscape side changes.
            page.Orientation = PageOrientation.LandscapeRight;
            Assert.Equal(rows, page.lstPicture.layoutPanel.Children);

            page.Orientation = PageOrientation.PortraitUp;
            Assert.Equal(new[] { 2, 2, 1 }, RowSizes(page));
            Assert.Equal(items, Items(page));
        }

        [Fact]
        public void AnEmptyLibraryShowsNoRows()
        {
            var page = (MainPage)Phone.Launch(0).RootFrame.Content;

            Assert.Empty(page.lstPicture.layoutPanel.Children);
        }

        [Fact]
        public void APathWithNoPageRaisesNavigationFailed()
        {
            var frame = Phone.Launch(0).RootFrame;
            var page = frame.Content;
            Uri failed = null;
            frame.NavigationFailed += (sender, e) => failed = e.Uri;

            // No embedded resource is named Nowhere.xaml, so Navigate raises NavigationFailed with
            // the Uri and returns false before creating a page or touching the back stack.
            Assert.False(frame.Navigate(new Uri("/Nowhere.xaml", UriKind.Relative)));
            Assert.Equal("/Nowhere.xaml", failed.OriginalString);
            Assert.Same(page, frame.Content);
        }
    }
}
