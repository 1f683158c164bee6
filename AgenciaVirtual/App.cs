/*
 * Shows one page with a web view that loads the view model's Url and is hidden while HasConnection
 * is false; the web view gets its binding source by inheriting the page's BindingContext.
 */
using Xamarin.Forms;

namespace AgenciaVirtual
{
    public class App : Application
    {
        public App()
        {
            var webView = new WebView();
            webView.SetBinding(WebView.SourceProperty, nameof(MainPageViewModel.Url));
            webView.SetBinding(VisualElement.IsVisibleProperty, nameof(MainPageViewModel.HasConnection));
            MainPage = new ContentPage
            {
                BindingContext = new MainPageViewModel(),
                Content = webView
            };
        }
    }
}
