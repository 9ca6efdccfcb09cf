/*
 * Page whose XAML bindings read from the view model passed to its constructor.
 */
using SukhmaniSahib.ViewModels;

namespace SukhmaniSahib;

public partial class AboutPage : ContentPage
{
	public AboutPage(AboutViewModel aboutViewModel)
	{
		InitializeComponent();
		BindingContext = aboutViewModel;
	}
}
