namespace SukhmaniSahib;

public partial class AppShell : Shell
{
	public AppShell()
	{
		// Builds the single Home route, flyout disabled.
		InitializeComponent();
	}
}
