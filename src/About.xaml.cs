/*
 * Code-behind for the About page, whose constructor only loads the XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace PictureScan
{
    public partial class About : PhoneApplicationPage
    {
        // Constructor
        public About()
        {
            InitializeComponent();
        }
    }
}
