using Android.Runtime;
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using SukhmaniSahib.Shared;
using Xunit;

namespace SukhmaniSahib.Tests;

// The app's MAUI state is static (Application.Current, routes, preferences): one class, run in turn.
public class JobTests
{
	// Starts the app as Android does; a test starts from cleared preferences.
	static MainActivity Start(bool clearPreferences = true)
	{
		new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
		if (clearPreferences)
			Preferences.Clear();
		var activity = new MainActivity();
		activity.OnCreate(null);
		return activity;
	}

	static Page Screen => Shell.Current.CurrentPage;

	static List<T> All<T>() => Screen.GetVisualTreeDescendants().OfType<T>().ToList();

	static string Title => All<Label>()[0].Text;

	static Editor Bani => All<Editor>().Single();

	static Button LanguageButton => All<Button>().Single();

	static MediaElement Player => All<MediaElement>().Single();

	// The main screen's icons, in the order they stand: app, speaker, loop, text size + and -.
	static ImageButton Icon(int index) => All<ImageButton>()[index];

	static Color? IconColor(int index) => ((FontImageSource)Icon(index).Source).Color;

	static void Tap(IButtonController button) => button.SendClicked();

	[Fact]
	public void Start_ShowsGurmukhiBaniWithDefaults()
	{
		Start();

		Assert.IsType<MainPage>(Screen);
		Assert.Equal("ਸੁਖਮਨੀ ਸਾਹਿਬ", Title);
		Assert.StartsWith("ਗਉੜੀ ਸੁਖਮਨੀ ਮਃ ੫ ॥", Bani.Text);
		Assert.Equal("देवनागरी", LanguageButton.Text);
		Assert.Equal(14, Bani.FontSize);
	}
}
