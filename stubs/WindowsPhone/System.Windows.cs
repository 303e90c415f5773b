// Stand-in for the Windows Phone platform (Silverlight's System.Windows): only what the app uses.
// LoadComponent stands in for the XAML parser; it draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

namespace System.Windows
{
	public enum Visibility { Visible, Collapsed }

	public class RoutedEventArgs : EventArgs { }

	public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

	public class ApplicationUnhandledExceptionEventArgs : EventArgs
	{
		public ApplicationUnhandledExceptionEventArgs(Exception ex) { ExceptionObject = ex; }
		public Exception ExceptionObject { get; }
		public bool Handled { get; set; }
	}

	public class Settings { public bool EnableFrameRateCounter { get; set; } }

	public class SilverlightHost { public Settings Settings { get; } = new Settings(); }

	public class UIElement
	{
		public Visibility Visibility { get; set; }
		public event EventHandler<Input.GestureEventArgs> Tap;

		// A finger's tap on the element.
		internal virtual void OnTap() { Tap?.Invoke(this, new Input.GestureEventArgs()); }
	}

	public class FrameworkElement : UIElement
	{
		internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();
		public FrameworkElement Parent { get; internal set; }

		/// <summary>
		/// Only the element handed to LoadComponent keeps the names from its XAML, so FindName on
		/// any other element gives null in this stub, while Silverlight searches the element's
		/// whole namescope.
		/// </summary>
		public object FindName(string name) { return Names.GetValueOrDefault(name); }
	}

	public class Application
	{
		internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

		public Application() { Current = this; }
		public static Application Current { get; private set; }
		public SilverlightHost Host { get; } = new SilverlightHost();
		public UIElement RootVisual { get; set; }
		public IList ApplicationLifetimeObjects { get; } = new List<object>();
		public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

		// Returns whether the app's handler marked the exception handled.
		internal bool OnUnhandledException(Exception ex)
		{
			var e = new ApplicationUnhandledExceptionEventArgs(ex);
			UnhandledException?.Invoke(this, e);
			return e.Handled;
		}

		// The XAML embedded under the file name that ends the uri.
		internal static XElement Xaml(Uri uri)
		{
			string s = uri.OriginalString;
			// Only the text after the last slash picks the embedded resource, so folders in the
			// uri are ignored, unlike Silverlight's resource lookup.
			using var stream = typeof(Application).Assembly.GetManifestResourceStream(s.Substring(s.LastIndexOf('/') + 1));
			return XElement.Load(stream ?? throw new InvalidOperationException("no XAML at " + s));
		}

		public static void LoadComponent(object component, Uri resourceLocator)
		{
			var names = (component as FrameworkElement)?.Names ?? new Dictionary<string, object>();
			Fill(component, Xaml(resourceLocator), component, names);
		}

		static void Fill(object o, XElement xaml, object component, Dictionary<string, object> names)
		{
			Type type = o.GetType();
			foreach (var a in xaml.Attributes())
			{
				if (a.Name == X + "Name")
					names[a.Value] = o;
				else if (type.GetEvent(a.Name.LocalName) is var ev && ev != null)
					ev.AddEventHandler(o, Delegate.CreateDelegate(ev.EventHandlerType, component, a.Value));
				else if (type.GetProperty(a.Name.LocalName) is var p && p != null && p.CanWrite)
				{
					Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
					// Only enum and bool attribute values are converted; any other property gets
					// the attribute text as is, whereas Silverlight's XAML parser uses type
					// converters.
					p.SetValue(o, t.IsEnum ? Enum.Parse(t, a.Value) : t == typeof(bool) ? bool.Parse(a.Value) : a.Value);
				}
				// Anything else only lays out or draws.
			}
			foreach (var e in xaml.Elements())
			{
				string name = e.Name.LocalName;
				if (name.Contains('.'))
					foreach (var item in e.Elements())
						Add(o, type.GetProperty(name.Split('.')[1]), Make(item, component, names));
				else
					Add(o, type.GetProperty("Children") ?? type.GetProperty("Content"), Make(e, component, names));
			}
		}

		static object Make(XElement xaml, object component, Dictionary<string, object> names)
		{
			string ns = xaml.Name.NamespaceName;
			ns = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
			object o = Activator.CreateInstance(typeof(Application).Assembly.GetType(ns + "." + xaml.Name.LocalName, true));
			Fill(o, xaml, component, names);
			return o;
		}

		static void Add(object parent, Reflection.PropertyInfo property, object child)
		{
			if (child is FrameworkElement f)
				f.Parent = parent as FrameworkElement;
			if (property.GetValue(parent) is IList list)
				list.Add(child);
			else
				property.SetValue(parent, child);
		}
	}
}

namespace System.Windows.Input
{
	public class GestureEventArgs : RoutedEventArgs { }
}

namespace System.Windows.Ink { }

namespace System.Windows.Media.Animation { }

namespace System.Windows.Navigation
{
	public class NavigationEventArgs : EventArgs { }

	public class NavigationFailedEventArgs : EventArgs
	{
		public NavigationFailedEventArgs(Exception ex) { Exception = ex; }
		public Exception Exception { get; }
		public bool Handled { get; set; }
	}

	public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

	public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}
