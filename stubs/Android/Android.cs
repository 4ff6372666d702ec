// Stand-in, not the real thing: the Android device and OS, Xamarin.Forms' Android platform and
// ZXing.Net.Mobile's Android parts, with only the members that MainActivity and the resource
// designer use, so that the Android head builds and runs on .NET without a device.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Android
{
	public partial class Resource { }
}

namespace Android.Runtime
{
	public class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName) { }

		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}
}

namespace Android.OS
{
	public class Bundle { }
}

namespace Android.Content
{
	public class Context
	{
		/// <summary>
		/// The dialog on screen, kept so that the launcher, like a user, can read and press it.
		/// </summary>
		public global::Android.App.AlertDialog Dialog { get; internal set; }
	}

	public class DialogClickEventArgs : EventArgs { }
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400
	}

	public enum Permission { Denied = -1, Granted }
}

namespace Android.Content.Res { }

namespace Android.Print { }

namespace Android.Window { }

namespace Android.Views
{
	public enum WindowFeatures { ActionBar = 8 }

	public class Window
	{
		public readonly List<WindowFeatures> Features = new List<WindowFeatures>();

		public bool RequestFeature(WindowFeatures featureId)
		{
			Features.Add(featureId);
			return true;
		}
	}
}

namespace Android.App
{
	using Android.Content;

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity : Context
	{
		public int Theme { get; private set; }
		public global::Android.Views.Window Window { get; } = new global::Android.Views.Window();
		public bool IsFinishing { get; private set; }

		public void SetTheme(int resId) => Theme = resId;

		/// <summary>
		/// Creates the activity as the OS does.
		/// </summary>
		public void Create(Android.OS.Bundle savedInstanceState) => OnCreate(savedInstanceState);

		protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

		public virtual void OnBackPressed() => IsFinishing = true;

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
	}

	public class AlertDialog
	{
		private readonly Context context;
		private readonly Dictionary<string, EventHandler<DialogClickEventArgs>> buttons = new Dictionary<string, EventHandler<DialogClickEventArgs>>(StringComparer.OrdinalIgnoreCase);

		private AlertDialog(Context context) => this.context = context;

		public string Title { get; private set; }
		public string Message { get; private set; }

		public void SetTitle(string title) => Title = title;
		public void SetMessage(string message) => Message = message;
		/// <summary>
		/// Both setters key the handler by its button text, case-insensitively, unlike Android,
		/// where SetButton and SetButton2 fill two separate button slots whatever text they carry.
		/// </summary>
		public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => buttons[text] = handler;
		public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => buttons[text] = handler;
		/// <summary>
		/// Only records the dialog on its context and draws nothing, unlike Android, which shows it
		/// in a window.
		/// </summary>
		public void Show() => context.Dialog = this;

		/// <summary>
		/// Presses the button with this text, if there is one: closes the dialog and runs its handler.
		/// </summary>
		public void Press(string text)
		{
			if (buttons.TryGetValue(text, out var handler))
			{
				context.Dialog = null;
				handler(this, new DialogClickEventArgs());
			}
		}

		public class Builder
		{
			private readonly Context context;

			public Builder(Context context) => this.context = context;

			public AlertDialog Create() => new AlertDialog(context);
		}
	}
}

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(global::Android.Content.Context activity, global::Android.OS.Bundle bundle)
		{
			Device.PlatformServices = new PlatformServices();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
		}

		private class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		private class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;
			public string RuntimePlatform => Device.Android;
			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			/// <summary>
			/// Runs the action at once on the calling thread, unlike Xamarin.Forms on Android,
			/// which posts it to the UI thread's queue.
			/// </summary>
			public void BeginInvokeOnMainThread(Action action) => action();
			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			/// <summary>
			/// Runs the callback on a thread-pool thread after each delay, unlike Xamarin.Forms on
			/// Android, which runs timer callbacks on the UI thread, so Timer's ticks here run off
			/// the UI thread.
			/// </summary>
			public void StartTimer(TimeSpan interval, Func<bool> callback) => Task.Run(async () =>
			{
				do
					await Task.Delay(interval);
				while (callback());
			});

			public Ticker CreateTicker() => throw new NotSupportedException();
			public string GetHash(string input) => throw new NotSupportedException();
			public string GetMD5Hash(string input) => throw new NotSupportedException();
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
			public Color GetNamedColor(string name) => throw new NotSupportedException();
			public Task<System.IO.Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
			public void OpenUriAction(Uri uri) => throw new NotSupportedException();
			public void QuitApplication() => throw new NotSupportedException();
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.App.Activity
	{
		public static int TabLayoutResource { get; set; }
		public static int ToolbarResource { get; set; }

		protected void LoadApplication(Application application) => Application.Current = application;
	}
}

namespace ZXing.Net.Mobile.Forms.Android
{
	public static class Platform
	{
		public static void Init() { } // the shared code has no scanner view
	}
}

namespace ZXing.Net.Mobile.Android
{
	public static class PermissionsHandler
	{
		public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults) { }
	}
}
