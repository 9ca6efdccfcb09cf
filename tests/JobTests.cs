/*
 * Starts the app the way Android does, through MainApplication.OnCreate and then
 * MainActivity.OnCreate, and checks whatever page the Shell currently shows by walking its visual
 * tree for labels, editors, buttons, icons and the player. A tap goes through
 * IButtonController.SendClicked, the back button through the Shell, and a theme change through the
 * activity. Preferences live in a file beside the test binaries, so starting again without
 * clearing them shows what an earlier start saved.
 */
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
		// OnCreate installs the file-kept preferences, so clearing has to come after it; it also
		// has to come before the activity creates the main page, so that page starts from
		// defaults.
		new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
		if (clearPreferences)
			Preferences.Clear();
		var activity = new MainActivity();
		activity.OnCreate(null);
		return activity;
	}

	static Page Screen => Shell.Current.CurrentPage;

	static List<T> All<T>() => Screen.GetVisualTreeDescendants().OfType<T>().ToList();

	/// <summary>
	/// The first label in tree order, which is the heading on both screens.
	/// </summary>
	static string Title => All<Label>()[0].Text;

	/// <summary>
	/// Single throws when the screen has no editor or more than one, so the helpers below also
	/// check the layout.
	/// </summary>
	static Editor TextEditor => All<Editor>().Single();

	static Button LanguageButton => All<Button>().Single();

	static MediaElement Player => All<MediaElement>().Single();

	// The main screen's icons, in the order they stand: app, speaker, loop, text size + and -.
	static ImageButton Icon(int index) => All<ImageButton>()[index];

	/// <summary>
	/// The cast throws if this icon's source is not a font glyph.
	/// </summary>
	static Color? IconColor(int index) => ((FontImageSource)Icon(index).Source).Color;

	/// <summary>
	/// SendClicked raises Clicked as a real tap would, so no renderer is needed.
	/// </summary>
	static void Tap(IButtonController button) => button.SendClicked();

	[Fact]
	public void Start_ShowsGurmukhiBaniWithDefaults()
	{
		Start();

		Assert.IsType<MainPage>(Screen);
		Assert.Equal("ਸੁਖਮਨੀ ਸਾਹਿਬ", Title);
		Assert.StartsWith("ਗਉੜੀ ਸੁਖਮਨੀ ਮਃ ੫ ॥", TextEditor.Text);
		Assert.Equal("देवनागरी", LanguageButton.Text);
		Assert.Equal(14, TextEditor.FontSize);
	}

	[Fact]
	public void LanguageButton_SwitchesScriptBothWaysAndIsSavedForTheNextStart()
	{
		Start();

		Tap(LanguageButton);
		Assert.Equal("सुखमनी साहिब", Title);
		Assert.StartsWith("गउड़ी सुखमनी", TextEditor.Text);
		Assert.Equal("ਗੁਰਮੁਖੀ", LanguageButton.Text);

		// The preferences file is not cleared here, so the new start has to pick up the script
		// that the tap saved.
		Start(clearPreferences: false);
		Assert.Equal("सुखमनी साहिब", Title);
		Assert.StartsWith("गउड़ी सुखमनी", TextEditor.Text);
		Assert.Equal("ਗੁਰਮੁਖੀ", LanguageButton.Text);

		Tap(LanguageButton);
		Assert.Equal("ਸੁਖਮਨੀ ਸਾਹਿਬ", Title);
		Assert.StartsWith("ਗਉੜੀ ਸੁਖਮਨੀ", TextEditor.Text);
		Assert.Equal("देवनागरी", LanguageButton.Text);
	}

	[Fact]
	public void TextSizeButtons_StepByTwoAndAreSavedForTheNextStart()
	{
		Start();

		Tap(Icon(3));
		// One tap of plus gives 14 + 2 = 16; after the restart, two taps of minus give 16 to 14 to
		// 12.
		Assert.Equal(16, TextEditor.FontSize);

		Start(clearPreferences: false);
		Assert.Equal(16, TextEditor.FontSize);
		Tap(Icon(4));
		Tap(Icon(4));
		Assert.Equal(12, TextEditor.FontSize);
	}

	[Fact]
	public void SpeakerIcon_PlaysAndPausesThePlayerAndFollowsIt()
	{
		Start();

		Tap(Icon(1));
		Assert.Equal(MediaElementState.Playing, Player.CurrentState);
		Assert.Equal(Colors.Orange, IconColor(1));

		Tap(Icon(1));
		Assert.Equal(MediaElementState.Paused, Player.CurrentState);
		Assert.Equal(Colors.Black, IconColor(1));

		// Playback starts from the icon but is paused on the player itself, so the black colour
		// shows the icon follows the player's StateChanged and not its own taps.
		Tap(Icon(1));
		Player.Pause();
		Assert.Equal(Colors.Black, IconColor(1));

		// Plays again, opens About and goes back: the main page appearing again pauses the player.
		Tap(Icon(1));
		Tap(Icon(0));
		Shell.Current.SendBackButtonPressed();
		Assert.Equal(MediaElementState.Paused, Player.CurrentState);
		Assert.Equal(Colors.Black, IconColor(1));
	}

	[Fact]
	public void LoopIcon_TogglesLooping()
	{
		Start();

		Tap(Icon(2));
		Assert.Equal(Colors.Orange, IconColor(2));
		Assert.True(Player.ShouldLoopPlayback);

		Tap(Icon(2));
		Assert.Equal(Colors.Black, IconColor(2));
		Assert.False(Player.ShouldLoopPlayback);

		// The main screen appearing again turns looping off, on the player too.
		Tap(Icon(2));
		Tap(Icon(0));
		Shell.Current.SendBackButtonPressed();
		Assert.Equal(Colors.Black, IconColor(2));
		Assert.False(Player.ShouldLoopPlayback);
	}

	[Fact]
	public void AppIcon_OpensAboutScreenAndBackReturns()
	{
		Start();

		Tap(Icon(0));
		Assert.IsType<AboutPage>(Screen);
		var labels = All<Label>().Select(label => label.Text).ToList();
		Assert.Contains(AppInfo.VersionString, labels);
		Assert.Contains("ਜਸਪਾਲ ਕੌਰ ਸੰਧੂ", labels);
		Assert.Contains("feedback@bani-app.example", labels);

		Shell.Current.SendBackButtonPressed();
		Assert.IsType<MainPage>(Screen);
	}

	[Fact]
	public void AboutTabs_SwitchEveryTextAndMarkTheSelectedTab()
	{
		Start();
		Tap(Icon(0));
		var tabs = All<Button>();

		Tap(tabs[1]);
		Assert.Equal(["Version:", AppInfo.VersionString, "Developer:", "Jaspal Kaur Sandhu", "E-mail:", "feedback@bani-app.example"],
			All<Label>().Select(label => label.Text));
		Assert.StartsWith("This free", TextEditor.Text);
		// The selected tab is white and the other one light grey.
		Assert.Equal([Colors.White, Colors.LightGray], tabs.Select(tab => tab.BackgroundColor));

		Tap(tabs[0]);
		Assert.Equal("ਐਪ ਡਿਵੈਲਪਰ:", All<Label>()[2].Text);
		Assert.StartsWith("ਸੁਖਮਨੀ ਸਾਹਿਬ ਦੀ", TextEditor.Text);
		Assert.Equal([Colors.LightGray, Colors.White], tabs.Select(tab => tab.BackgroundColor));
	}

	[Fact]
	public void PhoneTheme_TurnsIconsWhiteWhenDarkAndBlackWhenLight()
	{
		var activity = Start();

		activity.OnConfigurationChanged(AppTheme.Dark);
		// Range(1, 4) gives icons 1 to 4 (speaker, loop, size plus and minus); the app icon at
		// index 0 keeps its own colour.
		Assert.All(Enumerable.Range(1, 4), icon => Assert.Equal(Colors.White, IconColor(icon)));

		activity.OnConfigurationChanged(AppTheme.Light);
		Assert.All(Enumerable.Range(1, 4), icon => Assert.Equal(Colors.Black, IconColor(icon)));

		// An icon that is on stays orange when the theme changes...
		Tap(Icon(1));
		activity.OnConfigurationChanged(AppTheme.Dark);
		Assert.Equal(Colors.Orange, IconColor(1));
		Assert.Equal(Colors.White, IconColor(2));

		// ...and turns white when it goes off.
		Tap(Icon(1));
		Assert.Equal(Colors.White, IconColor(1));
	}

	[Fact]
	public async Task CopyImageAssetToCache_CopiesAPackageFileIntoTheCache()
	{
		Start();

		// The phone's cache directory is the cache folder beside the test binaries, and it is
		// created when read.
		var cacheFilePath = Path.Combine(FileSystem.CacheDirectory, "icon_copy.png");
		await Utilities.CopyImageAssetToCache(Constants.ICON_APP, cacheFilePath);

		// The phone's app package is the output folder, so the copy must match that file byte for
		// byte.
		Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, Constants.ICON_APP)),
			File.ReadAllBytes(cacheFilePath));
	}
}
