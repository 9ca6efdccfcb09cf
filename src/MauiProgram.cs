/*
 * Builds the MAUI app, enables the Community Toolkit and its media element, registers fonts under
 * alias names, and registers pages and view models for dependency injection.
 */
using CommunityToolkit.Maui;
using Microsoft.Extensions.Logging;
using SukhmaniSahib.ViewModels;

namespace SukhmaniSahib;

public static class MauiProgram
{
	public static MauiApp CreateMauiApp()
	{
		var builder = MauiApp.CreateBuilder();
		builder
			.UseMauiApp<App>()
            .UseMauiCommunityToolkit()
			.UseMauiCommunityToolkitMediaElement()
			.ConfigureFonts(fonts =>
			{
				fonts.AddFont("AnmolUni.ttf", "AnmolUni");
                fonts.AddFont("MaterialIcons-Regular.ttf", "MaterialIcons");
				fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
				fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            });

		// The main page and its view model live for the app's lifetime, while the About pair is
		// created anew on each resolve, so About always reopens in Gurmukhi.
		builder.Services.AddSingleton<MainPage>();
		builder.Services.AddSingleton<MainViewModel>();
		builder.Services.AddTransient<AboutPage>();
		builder.Services.AddTransient<AboutViewModel>();

		return builder.Build();
	}
}
