/*
 * Base for view models that raises PropertyChanged for a given property name, only when a handler
 * is attached.
 */
using System.ComponentModel;

namespace PictureScan.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
