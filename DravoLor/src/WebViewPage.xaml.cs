using Xamarin.Forms;

namespace DravoLor
{
	public partial class WebViewPage : ContentPage
	{
		/// <summary>
		/// First page: its web view opens the web app and goes back on a single back press.
		/// </summary>
		public WebViewPage()
		{
			InitializeComponent();

			MessagingCenter.Subscribe<object>(this, App.AppMessagingCenterBackButtonPressed, sender => webView.GoBack());
		}
	}
}
