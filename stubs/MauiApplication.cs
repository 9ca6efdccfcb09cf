// Stand-in for MAUI's Android layer (MauiApplication, MauiAppCompatActivity), which needs the
// Android workload. It does the host's part when Android starts the app: it installs what the phone
// supplies (preferences kept in a file, the app package, app info, a dispatcher), builds the app
// and shows its window. A plain stand-in: it draws nothing.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Android.OS;
using Android.Runtime;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace Microsoft.Maui;

public abstract class MauiApplication : IPlatformApplication
{
	protected MauiApplication(IntPtr handle, JniHandleOwnership ownership)
	{
	}

	public IServiceProvider Services { get; private set; } = null!;

	public IApplication Application { get; private set; } = null!;

	protected abstract MauiApp CreateMauiApp();

	public virtual void OnCreate()
	{
		var folder = AppContext.BaseDirectory;
		var phone = new Phone(GetType().Assembly, Path.Combine(folder, "files"), Path.Combine(folder, "cache"));
		Install(typeof(Preferences), "SetDefault", phone);
		Install(typeof(FileSystem), "SetCurrent", phone);
		Install(typeof(AppInfo), "SetCurrent", phone);
		DispatcherProvider.SetCurrent(phone);

		Services = CreateMauiApp().Services;
		IPlatformApplication.Current = this;
		Application = Services.GetRequiredService<IApplication>();
	}

	// Essentials keeps these setters internal; on Android the platform build fills them itself.
	static void Install(Type essentials, string setter, object implementation) =>
		essentials.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);
}

public class MauiAppCompatActivity
{
	public IWindow Window { get; private set; } = null!;

	public virtual void OnCreate(Bundle? savedInstanceState)
	{
		var platform = IPlatformApplication.Current!;
		var context = new MauiContext(platform.Services);
		platform.Application.Handler ??= new HostHandler(context);
		Window = platform.Application.CreateWindow(new ActivationState(context));
		Window.Handler = new HostHandler(context);

		// As the platform's renderer does: the shell creates its current page, which then appears.
		var shell = (Shell)Window.Content!;
		var page = ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
		((IPageController)page).SendAppearing();
	}

	/// <summary>
	/// Android calls this when the phone's theme changes, since MainActivity declares UiMode among its
	/// configuration changes.
	/// </summary>
	public virtual void OnConfigurationChanged(AppTheme uiMode)
	{
		((Phone)AppInfo.Current).RequestedTheme = uiMode;
		IPlatformApplication.Current!.Application.ThemeChanged();
	}

	sealed class HostHandler : ElementHandler<IElement, object>
	{
		public HostHandler(IMauiContext context) : base(new PropertyMapper<IElement>())
		{
			SetMauiContext(context);
		}

		protected override object CreatePlatformElement() => new();
	}
}

/// <summary>What the phone supplies: preferences kept in a file, the app package, app info, a dispatcher.</summary>
sealed class Phone(Assembly app, string appDataDirectory, string cacheDirectory)
	: IPreferences, IFileSystem, IAppInfo, IDispatcherProvider, IDispatcher
{
	string PreferencesFile(string? sharedName) =>
		Path.Combine(Directory.CreateDirectory(AppDataDirectory).FullName, $"{sharedName ?? PackageName}.preferences.json");

	Dictionary<string, string> Load(string? sharedName)
	{
		var file = PreferencesFile(sharedName);
		return File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))! : [];
	}

	void Save(string? sharedName, Dictionary<string, string> values) =>
		File.WriteAllText(PreferencesFile(sharedName), JsonSerializer.Serialize(values));

	public bool ContainsKey(string key, string? sharedName = null) => Load(sharedName).ContainsKey(key);

	public void Remove(string key, string? sharedName = null)
	{
		var values = Load(sharedName);
		values.Remove(key);
		Save(sharedName, values);
	}

	public void Clear(string? sharedName = null) => Save(sharedName, []);

	public void Set<T>(string key, T value, string? sharedName = null)
	{
		var values = Load(sharedName);
		values[key] = Convert.ToString(value, CultureInfo.InvariantCulture)!;
		Save(sharedName, values);
	}

	public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
		Load(sharedName).TryGetValue(key, out var value)
			? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
			: defaultValue;

	// The app package is the app's output folder, where the build copies Resources/Raw.
	public Task<Stream> OpenAppPackageFileAsync(string filename) =>
		Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

	public Task<bool> AppPackageFileExistsAsync(string filename) =>
		Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));

	public string CacheDirectory => Directory.CreateDirectory(cacheDirectory).FullName;

	public string AppDataDirectory => appDataDirectory;

	public string PackageName => app.GetName().Name!;

	public string Name => PackageName;

	public string VersionString => Version.ToString();

	public Version Version => app.GetName().Version!;

	public string BuildString => Version.Build.ToString(CultureInfo.InvariantCulture);

	public void ShowSettingsUI()
	{
	}

	public AppTheme RequestedTheme { get; set; } = AppTheme.Light;

	public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;

	public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;

	// The phone's main thread: work runs at once, on the caller's thread.
	public IDispatcher GetForCurrentThread() => this;

	public bool IsDispatchRequired => false;

	public bool Dispatch(Action action)
	{
		action();
		return true;
	}

	public bool DispatchDelayed(TimeSpan delay, Action action)
	{
		Task.Delay(delay).ContinueWith(_ => action());
		return true;
	}

	public IDispatcherTimer CreateTimer() => throw new NotSupportedException("The stand-in has no timer.");
}
