// Stand-in for the Windows Phone platform (Silverlight's controls): only what the app's XAML uses.
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Controls
{
	public class Control : FrameworkElement
	{
		public bool IsEnabled { get; set; } = true;

		// Only an enabled control takes the focus.
		public bool Focus() { return IsEnabled; }
	}

	public class ContentControl : Control { public object Content { get; set; } }

	public class ScrollViewer : ContentControl { }

	public class Panel : FrameworkElement { public List<UIElement> Children { get; } = new List<UIElement>(); }

	public class Grid : Panel { }

	public class StackPanel : Panel { }

	public class Canvas : Panel { }

	public class Image : FrameworkElement { }

	public class TextBox : Control { public string Text { get; set; } = ""; }

	public class Button : ContentControl
	{
		public event RoutedEventHandler Click;

		internal override void OnTap() { Click?.Invoke(this, new RoutedEventArgs()); }
	}

	public class RadioButton : ContentControl
	{
		public bool? IsChecked { get; set; } = false;

		// A tapped radio button is checked, and the others beside it are not.
		internal override void OnTap()
		{
			foreach (var button in ((Panel)Parent).Children.OfType<RadioButton>())
				button.IsChecked = button == this;
		}
	}
}
