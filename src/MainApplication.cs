/*
 * Android application class that passes app construction to MauiProgram.CreateMauiApp.
 */
using Android.App;
using Android.Runtime;

namespace SukhmaniSahib;

[Application]
public class MainApplication : MauiApplication
{
	/// <summary>
	/// The runtime uses this constructor to wrap the existing Java application object, so it must
	/// keep this signature.
	/// </summary>
	public MainApplication(IntPtr handle, JniHandleOwnership ownership)
		: base(handle, ownership)
	{
	}

	protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
