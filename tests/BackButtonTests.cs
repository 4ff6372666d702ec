using System.Threading;
using DravoLor.Droid;
using Xamarin.Forms;
using Xunit;

namespace DravoLor.Tests
{
	public class BackButtonTests
	{
		/// <summary>
		/// Starts the app as the launcher does and follows two links, then waits out the 300 ms in
		/// which MainActivity takes a first press for the second of a double press.
		/// </summary>
		private static Launcher Start()
		{
			var phone = new Launcher();
			phone.History.AddRange(new[] { "http://localhost:8080/a", "http://localhost:8080/b" });
			Thread.Sleep(400);
			return phone;
		}

		[Fact]
		public void OpensOnTheWebViewPage()
		{
			var phone = new Launcher();

			Assert.IsType<WebViewPage>(phone.Page);
			Assert.Equal("http://localhost:8080/", ((UrlWebViewSource)phone.WebView.Source).Url);
		}

		[Fact]
		public void OneBackPressSendsTheWebViewBackOnce()
		{
			var phone = Start();

			phone.Activity.OnBackPressed();
			SpinWait.SpinUntil(() => phone.History.Count < 3, 5000);
			Thread.Sleep(600);

			Assert.Equal(new[] { "http://localhost:8080/", "http://localhost:8080/a" }, phone.History);
			Assert.Null(phone.Activity.Dialog);
		}

		[Fact]
		public void TwoPressesAskBeforeClosing()
		{
			var phone = Start();

			phone.Activity.OnBackPressed();
			phone.Activity.OnBackPressed();
			Thread.Sleep(600);

			Assert.Equal(3, phone.History.Count);
			Assert.Equal("Exit", phone.Activity.Dialog.Title);
			phone.Activity.Dialog.Press("Cancel");
			Assert.Null(phone.Activity.Dialog);
			Assert.False(phone.Activity.IsFinishing);

			phone.Activity.OnBackPressed();
			phone.Activity.OnBackPressed();
			phone.Activity.Dialog.Press("Yes");
			Assert.True(phone.Activity.IsFinishing);
		}
	}
}
