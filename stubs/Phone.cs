// Stands in for the phone: the Android, Xamarin.Forms platform and Xamarin.Essentials calls that the app makes.
using System;
using System.Reflection;
using Android.OS;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public bool MainLauncher;
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess;
        public static EventHandler ConnectivityChanged;
    }
}

namespace Xamarin.Forms
{
    public class Forms : DispatchProxy
    {
        /// <summary>
        /// Unlike Xamarin.Forms, this Init ignores its arguments and installs a proxy whose
        /// platform calls return empty arrays, an empty ResourceDictionary or default values.
        /// </summary>
        public static void Init(object activity, Bundle bundle)
        {
            Device.PlatformServices = Create<IPlatformServices, Forms>();
            DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Forms>());
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            var type = targetMethod.ReturnType;
            if (type == typeof(Assembly[]))
            {
                return new Assembly[0];
            }
            if (type == typeof(IResourceDictionary))
            {
                return new ResourceDictionary();
            }
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity
    {
        private Page _mainPage;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected void LoadApplication(Application application)
        {
            _mainPage = application.MainPage;
        }

        static void Main()
        {
            FormsAppCompatActivity activity = new AgenciaVirtual.Droid.MainActivity();
            activity.OnCreate(null);
            var webView = (WebView)((ContentPage)activity._mainPage).Content;
            while (true)
            {
                Console.WriteLine(webView.IsVisible ? ((UrlWebViewSource)webView.Source).Url : "hidden");
                // Each input line sets NetworkAccess by enum name, which Xamarin.Essentials only
                // reports read-only; a line that does not parse ends the loop.
                if (!Enum.TryParse(Console.ReadLine(), out Connectivity.NetworkAccess))
                {
                    return;
                }
                Connectivity.ConnectivityChanged?.Invoke(null, EventArgs.Empty);
            }
        }
    }
}
