// Stand-in for the Windows Phone platform (Microsoft.Phone SDK and toolkit): only what the app uses.
// The launchers show themselves as one line on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
	public class PhoneApplicationFrame : ContentControl
	{
		// The phone shows the app's pages in the frame that the app made.
		internal static PhoneApplicationFrame Newest;

		public PhoneApplicationFrame() { Newest = this; }

		public event NavigatedEventHandler Navigated;
		public event NavigationFailedEventHandler NavigationFailed;

		// Shows the page whose XAML the uri names.
		public bool Navigate(Uri source)
		{
			try
			{
				Content = Activator.CreateInstance(typeof(Application).Assembly.GetType(
					(string)Application.Xaml(source).Attribute(Application.X + "Class"), true));
			}
			catch (Exception ex)
			{
				var e = new NavigationFailedEventArgs(ex);
				NavigationFailed?.Invoke(this, e);
				if (!e.Handled)
					throw;
				return false;
			}
			Navigated?.Invoke(this, new NavigationEventArgs());
			return true;
		}
	}

	public class PhoneApplicationPage : ContentControl
	{
		public Shell.ApplicationBar ApplicationBar { get; set; }
		public event EventHandler<CancelEventArgs> BackKeyPress;

		// Returns whether the page let the Back key go on.
		internal bool OnBackKeyPress()
		{
			var e = new CancelEventArgs();
			BackKeyPress?.Invoke(this, e);
			return !e.Cancel;
		}
	}

	// The toolkit's switch: a tap turns it on or off.
	public class ToggleSwitch : ContentControl
	{
		public bool? IsChecked { get; set; } = false;

		internal override void OnTap() { IsChecked = IsChecked != true; }
	}
}

namespace Microsoft.Phone.Shell
{
	public enum IdleDetectionMode { Enabled, Disabled }

	public class LaunchingEventArgs : EventArgs { }

	public class ActivatedEventArgs : EventArgs { }

	public class DeactivatedEventArgs : EventArgs { }

	public class ClosingEventArgs : EventArgs { }

	public class PhoneApplicationService
	{
		public PhoneApplicationService() { Current = this; }
		public static PhoneApplicationService Current { get; private set; }
		public IdleDetectionMode UserIdleDetectionMode { get; set; }
		public event EventHandler<LaunchingEventArgs> Launching;
#pragma warning disable CS0067 // this phone runs one app, so it never leaves or returns to it
		public event EventHandler<ActivatedEventArgs> Activated;
		public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067
		public event EventHandler<ClosingEventArgs> Closing;

		internal void OnLaunching() { Launching?.Invoke(this, new LaunchingEventArgs()); }
		internal void OnClosing() { Closing?.Invoke(this, new ClosingEventArgs()); }
	}

	public class ApplicationBar { public IList MenuItems { get; } = new List<object>(); }

	public class ApplicationBarMenuItem
	{
		public string Text { get; set; }
		public event EventHandler Click;

		internal void OnClick() { Click?.Invoke(this, EventArgs.Empty); }
	}
}

namespace Microsoft.Phone.Tasks
{
	public class SmsComposeTask
	{
		public string To { get; set; }
		public string Body { get; set; }
		public void Show() { Console.WriteLine("SMS to " + To + ": " + Body); }
	}

	public class EmailComposeTask
	{
		public string To { get; set; }
		public string Subject { get; set; }
		public void Show() { Console.WriteLine("Email to " + To + ": " + Subject); }
	}

	public class MarketplaceReviewTask
	{
		public void Show() { Console.WriteLine("Marketplace review"); }
	}
}
