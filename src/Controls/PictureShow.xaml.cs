using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using WP7MultiTouch;
using System.Windows.Interactivity;


namespace PictureScan.Controls
{
    public partial class PictureShow : PhoneApplicationPage
    {
        public PictureShow()
        {
            InitializeComponent();
            // Reads the image that the item set just before navigating; a new page instance reads
            // the current value again.
            image1.Source = PictureListBoxItem.bi ;

            // The constructor runs before layout, when the image's actual sizes are still zero, so the
            // picture's own decoded sizes are used.
            double height = PictureListBoxItem.bi.PixelHeight;
            double width = PictureListBoxItem.bi.PixelWidth;


            // Only moves when a MultiTouchBehavior is attached, which the page's XAML does attach.
            var behaviors = Interaction.GetBehaviors(this.image1).OfType<MultiTouchBehavior>();
            if(behaviors.ToList().Count > 0)
            behaviors.First().Move(new System.Windows.Point(100, 250),width,height );
        }
    }
}
