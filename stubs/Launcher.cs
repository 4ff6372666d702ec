// Stand-in for the phone: starts the activity marked MainLauncher as Android would, plays the web
// view's renderer (its history, going back) and the user, who types at standard input:
// back (back back: two presses at once), yes, cancel (the dialog's buttons), open URL (a link).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Xamarin.Forms;

namespace DravoLor.Droid
{
	public class Launcher
	{
		public readonly Activity Activity;

		/// <summary>
		/// The addresses that the web view has shown, the current one last.
		/// </summary>
		public readonly List<string> History = new List<string>();

		public Launcher()
		{
			Activity = new MainActivity();
			Activity.Create(null);
			History.Add(((UrlWebViewSource)WebView.Source).Url);
			((IWebViewController)WebView).GoBackRequested += (sender, e) =>
			{
				if (History.Count > 1)
					History.RemoveAt(History.Count - 1);
			};
		}

		public Page Page => ((NavigationPage)Application.Current.MainPage).CurrentPage;

		public WebView WebView => (WebView)((ContentPage)Page).Content;

		public string Screen => Activity.IsFinishing ? "The app closed."
			: Activity.Dialog != null ? $"Dialog {Activity.Dialog.Title}: {Activity.Dialog.Message}"
			: $"{Page.GetType().Name}: {History.Last()}";

		public static void Main()
		{
			var phone = new Launcher();
			Console.WriteLine(phone.Screen);
			string line;
			while (!phone.Activity.IsFinishing && (line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(' ');
				if (words[0] == "open" && words.Length > 1)
					phone.History.Add(words[1]);
				else if (words.All(word => word == "back"))
					foreach (string word in words)
						if (phone.Activity.Dialog != null)
							phone.Activity.Dialog = null; // back cancels the dialog on screen
						else
							phone.Activity.OnBackPressed();
				else
					phone.Activity.Dialog?.Press(words[0]);
				Thread.Sleep(500);
				Console.WriteLine(phone.Screen);
			}
		}
	}
}
