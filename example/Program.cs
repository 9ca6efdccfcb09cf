// The phone: starts the app as Android does, prints what the current screen shows, and takes taps,
// the back button and the system theme from standard input.
using Android.Runtime;
using SukhmaniSahib;

Console.OutputEncoding = System.Text.Encoding.UTF8;
new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
var activity = new MainActivity();
activity.OnCreate(null);

var buttons = Show();
for (var line = Console.ReadLine(); line is not null and not "quit"; line = Console.ReadLine())
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	switch (words)
	{
		case ["tap", var n] when int.TryParse(n, out var number) && number >= 1 && number <= buttons.Count:
			buttons[number - 1].SendClicked();
			break;
		case ["back"]:
			Shell.Current.SendBackButtonPressed();
			break;
		case ["theme", "dark" or "light"]:
			activity.OnConfigurationChanged(words[1] == "dark" ? AppTheme.Dark : AppTheme.Light);
			break;
		default:
			Console.WriteLine("usage: tap N | back | theme dark | theme light | quit");
			continue;
	}
	buttons = Show();
}

// Prints the current page and returns its buttons, numbered from 1 in the order they are printed.
static List<IButtonController> Show()
{
	var page = Shell.Current.CurrentPage;
	Console.WriteLine($"== {page.GetType().Name} \"{page.Title}\"");
	var buttons = new List<IButtonController>();
	foreach (var element in page.GetVisualTreeDescendants().OfType<VisualElement>().Where(e => e.IsVisible))
	{
		switch (element)
		{
			case Label label:
				Console.WriteLine($"label: {label.Text}");
				break;
			case Editor editor:
				Console.WriteLine($"editor ({editor.FontSize}):\n{editor.Text}");
				break;
			case Button button:
				buttons.Add(button);
				Console.WriteLine($"[{buttons.Count}] button: {button.Text}{Colour(button.BackgroundColor)}");
				break;
			case ImageButton { Source: FontImageSource icon } imageButton:
				buttons.Add(imageButton);
				Console.WriteLine($"[{buttons.Count}] icon: {string.Join(" ", icon.Glyph.Select(c => $"{(int)c:X4}"))}{Colour(icon.Color)}");
				break;
			case ImageButton imageButton:
				buttons.Add(imageButton);
				Console.WriteLine($"[{buttons.Count}] image: {imageButton.Source}");
				break;
		}
	}
	return buttons;
}

static string Colour(Color? colour) => colour is null ? "" : $" ({colour.ToArgbHex()})";
