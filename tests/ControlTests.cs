/*
 * Checks the highlight of a gallery item and the tree searches of UIHelper on a freshly launched
 * app. Phone.Launch(n) supplies a library whose pictures, as the asserts show, are named p1.png
 * onward.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Xna.Framework.Media;
using PictureScan.Common;
using PictureScan.Controls;
using Xunit;

namespace PictureScan.Tests
{
    public class ControlTests
    {
        [Fact]
        public void SelectHighlightsTheItemAndDeselectTakesItsBackground()
        {
            var page = (MainPage)Phone.Launch(2).RootFrame.Content;
            var item = UIHelper.FindChildren<PictureListBoxItem>(page)[0];
            // A known brush is set first so that deselecting has a definite background to restore.
            // Assert.Same then checks that the very same brush object became the border.
            item.Background = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));

            item.Select(true);
            Assert.Equal(Colors.Blue, Assert.IsType<SolidColorBrush>(item.imgborder.BorderBrush).Color);
            Assert.Equal(0.8, item.img.Opacity);

            item.Select(false);
            Assert.Same(item.Background, item.imgborder.BorderBrush);
            Assert.Equal(1, item.img.Opacity);
        }

        [Fact]
        public void UIHelperSearchesTheGalleryTree()
        {
            var page = (MainPage)Phone.Launch(3).RootFrame.Content;
            var items = UIHelper.FindChildren<PictureListBoxItem>(page.lstPicture);
            var image = items[2].img;

            Assert.Equal(new[] { "p1.png", "p2.png", "p3.png" }, items.Select(item => ((Picture)item.DataContext).Name));
            Assert.Same(page.lstPicture, UIHelper.FindAnchestor<PictureListBox>(image));
            // FindAnchestor counts the starting element itself, and gives null when neither the
            // element nor any ancestor has the type.
            Assert.Same(image, UIHelper.FindAnchestor<Image>(image));
            Assert.Null(UIHelper.FindAnchestor<TextBlock>(image));
            Assert.Same(image, UIHelper.FindChild<Image>(items[2]));
            Assert.Same(page.ApplicationTitle, UIHelper.FindChild<TextBlock>(page));
            // FindChild finds no PictureListBox from the page, although FindChildren reaches the
            // items inside page.lstPicture; the two searches differ in how far they go.
            Assert.Null(UIHelper.FindChild<PictureListBox>(page));
        }
    }
}
