/*
 * View model exposing a collection of bitmaps and a selected bitmap, each setter raising a change
 * notification under its own property name.
 */
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Linq;
namespace PictureScan.ViewModels
{
    public class MainPageViewModel : ViewModelBase
    {
        #region Pictures

        private ObservableCollection<BitmapImage> _pictures;
        public ObservableCollection<BitmapImage> Pictures
        {
            get { return _pictures; }
            set
            {
                _pictures = value;
                base.RaisePropertyChanged("Pictures");
            }
        }

        #endregion

        #region SelectedPicture

        private BitmapImage _selectedPicture;
        public BitmapImage SelectedPicture
        {
            get { return _selectedPicture; }
            set
            {
                _selectedPicture = value;
                base.RaisePropertyChanged("SelectedPicture");

            }
        }

        #endregion

        public MainPageViewModel()
        {
            this.Pictures = new ObservableCollection<BitmapImage>();
            // The collection was just created empty, so FirstOrDefault yields null and nothing
            // starts selected.
            this.SelectedPicture = this.Pictures.FirstOrDefault();
        }
    }
}
