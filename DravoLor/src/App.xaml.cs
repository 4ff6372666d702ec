/*
 * Starts the app: loads XAML resources, makes Android resize the window for the soft keyboard, and
 * shows WebViewPage inside a navigation stack.
 */
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

using Application = Xamarin.Forms.Application;
using AndroidApplication = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;

namespace DravoLor
{
    public partial class App : Application
    {
        public const string AppMessagingCenterBackButtonPressed = "AppMessagingCenterBackButtonPressed";

        public App()
        {
            InitializeComponent();
       
            // Resize shrinks the layout when the keyboard opens, so bottom content stays visible
            // rather than covered.
            AndroidApplication.UseWindowSoftInputModeAdjust(On<Android>(), Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Resize);

            MainPage = new NavigationPage();

            // Pushed onto an empty NavigationPage, WebViewPage becomes its root page.
            MainPage.Navigation.PushAsync(new WebViewPage());


          
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
