/*
 * Starts the app with the navigation shell as its root page.
 */
namespace SukhmaniSahib;

public partial class App : Application
{
	public App()
	{
		InitializeComponent();

		MainPage = new AppShell();
	}
}
