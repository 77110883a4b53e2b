/*
 * Launches the app through Phone.Launch and drives it as a user would. A double tap on a list item
 * opens PictureShow, and the about menu item opens About.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Shell;
using PictureScan.Common;
using PictureScan.Controls;
using Xunit;

namespace PictureScan.Tests
{
    public class PageTests
    {
        [Fact]
        public void DoubleTapShowsThatPictureMovedAndBackReturns()
        {
            var frame = Phone.Launch(3).RootFrame;
            var main = frame.Content;
            // Index 1 is the second of the three pictures, which Phone makes 2 pixels wide.
            var tapped = UIHelper.FindChildren<PictureListBoxItem>((MainPage)main)[1].img;

            tapped.RaiseDoubleTap();

            var show = Assert.IsType<PictureShow>(frame.Content);
            Assert.Same(tapped.Source, show.image1.Source);
            var moved = Assert.IsType<TranslateTransform>(show.image1.RenderTransform);
            Assert.Equal((99, 249), (moved.X, moved.Y));
            frame.GoBack();
            // Assert.Same requires going back to restore the original MainPage instance.
            Assert.Same(main, frame.Content);
        }

        [Fact]
        public void TheAboutMenuItemOpensTheAboutPage()
        {
            // The menu needs no pictures, so the library is left empty.
            var frame = Phone.Launch(0).RootFrame;

            ((MainPage)frame.Content).ApplicationBar.MenuItems.Cast<ApplicationBarMenuItem>().Single(item => item.Text == "about").PerformClick();

            var about = Assert.IsType<About>(frame.Content);
            Assert.Equal(new[] { "PictureScan", "about" }, UIHelper.FindChildren<TextBlock>(about).Select(text => text.Text));
        }
    }
}
