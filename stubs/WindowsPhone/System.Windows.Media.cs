// Stands in for Silverlight for Windows Phone's System.Windows.Media: brushes, colors, transforms, the
// visual-tree walk over the containers' children, and BitmapImage, which decodes with StbImageSharp.
using System.IO;
using StbImageSharp;

namespace System.Windows.Media
{
    public static class VisualTreeHelper
    {
        public static DependencyObject GetParent(DependencyObject reference)
        {
            return (reference as FrameworkElement)?.Parent;
        }

        public static int GetChildrenCount(DependencyObject reference)
        {
            return reference.VisualChildren.Count;
        }

        public static DependencyObject GetChild(DependencyObject reference, int childIndex)
        {
            return reference.VisualChildren[childIndex];
        }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public struct Color
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }

    public static class Colors
    {
        public static Color Blue => Color.FromArgb(255, 0, 0, 255);
    }

    public abstract class ImageSource
    {
    }

    public abstract class Transform
    {
    }

    public class TranslateTransform : Transform
    {
        public double X { get; set; }
        public double Y { get; set; }
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public int PixelWidth { get; private set; }

        public int PixelHeight { get; private set; }

        // Decodes the picture; a stream that is no picture throws.
        public void SetSource(Stream streamSource)
        {
            // Only the pixel size is kept from the decoded image; the stub has no pixels to draw.
            var image = ImageResult.FromStream(streamSource);
            PixelWidth = image.Width;
            PixelHeight = image.Height;
        }
    }
}
