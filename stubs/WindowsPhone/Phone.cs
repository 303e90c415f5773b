// Stand-in for the Windows Phone platform: the phone that starts the app and its touch screen,
// read from standard input a line at a time (NAME taps, NAME=TEXT types, back presses Back).
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
	public static class Phone
	{
		// The app's default page, which its manifest names.
		const string DefaultPage = "/MainPage.xaml";

		public static void Main()
		{
			var app = (Application)Activator.CreateInstance(
				typeof(Phone).Assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(Application))));
			PhoneApplicationService.Current.OnLaunching();
			PhoneApplicationFrame.Newest.Navigate(new Uri(DefaultPage, UriKind.Relative));
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				// The screen shows the root visual: the frame, once the app has set it.
				var page = (app.RootVisual as ContentControl)?.Content as PhoneApplicationPage;
				try
				{
					if (line == "back")
					{
						if (page == null || page.OnBackKeyPress())
							break;
						continue;
					}
					int equals = line.IndexOf('=');
					string name = equals < 0 ? line : line.Substring(0, equals);
					object element = page?.FindName(name);
					if (equals >= 0 && element is TextBox box)
						box.Text = line.Substring(equals + 1);
					else if (equals < 0 && element is UIElement touched)
						touched.OnTap();
					else if (equals < 0 && element is ApplicationBarMenuItem item)
						item.OnClick();
					else
						Console.WriteLine("no element " + name);
				}
				catch (Exception ex)
				{
					if (!app.OnUnhandledException(ex))
					{
						// As on the phone, an exception that the app leaves unhandled ends it.
						Console.Error.WriteLine(ex);
						return;
					}
				}
			}
			PhoneApplicationService.Current.OnClosing();
		}
	}
}
