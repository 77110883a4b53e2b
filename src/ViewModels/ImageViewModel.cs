/*
 * View model holding one selected bitmap; each assignment raises a change notification for
 * SelectedPicture.
 */
using System.Windows.Media.Imaging;

namespace PictureScan.ViewModels
{
    public class ImageViewModel:ViewModelBase
    {

        #region SelectedPicture

        private BitmapImage _selectedPicture;
        public BitmapImage SelectedPicture
        {
            get { return _selectedPicture; }
            set
            {
                // Notifies even when the same bitmap is assigned again.
                _selectedPicture = value;
                base.RaisePropertyChanged("SelectedPicture");

            }
        }

        #endregion

    }
}
