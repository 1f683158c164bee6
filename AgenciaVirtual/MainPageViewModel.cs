/*
 * Tracks whether the device has internet access and exposes that flag, plus a page address, as
 * bindable properties. The constructor subscribes to connectivity changes and also checks once, so
 * HasConnection is correct before any change event arrives; each setter raises PropertyChanged so
 * bound views refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;

namespace AgenciaVirtual
{
    public class MainPageViewModel : INotifyPropertyChanged
    {
        private bool _hasConnection = true;
        private string _url = "https://portal.example/mobile/check-login";

        public MainPageViewModel()
        {
            // Recomputes the flag on every connectivity change event.
            Connectivity.ConnectivityChanged += (s, e) => CheckConnection();
            CheckConnection();
        }

        void CheckConnection()
        {
            // Limited (constrained) internet also counts as connected; Local, None and Unknown
            // give false.
            HasConnection = Connectivity.NetworkAccess == NetworkAccess.Internet || 
                            Connectivity.NetworkAccess == NetworkAccess.ConstrainedInternet;
        }

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        void RaisePropertyChanged([CallerMemberName]string propName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        }
        #endregion

        public bool HasConnection
        {
            get { return _hasConnection; }
            set
            {
                // Raises the event even when the value is unchanged.
                _hasConnection = value;
                RaisePropertyChanged(nameof(HasConnection));
            }
        }

        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                RaisePropertyChanged(nameof(Url));
            }
        }
    }
}
