/*
 * Sets up the app's navigation shell.
 */
using SukhmaniSahib.Shared;

namespace SukhmaniSahib;

public partial class AppShell : Shell
{
	public AppShell()
	{
		InitializeComponent();
		// Lets navigation to this route name open an AboutPage.
		Routing.RegisterRoute(Constants.PAGE_ABOUT_SUKHMANI_SAHIB, typeof(AboutPage));
	}
}
