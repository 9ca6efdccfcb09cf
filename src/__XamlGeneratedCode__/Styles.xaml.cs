#nullable disable
namespace __XamlGeneratedCode__;

[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
[@global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Resources\\Styles\\Styles.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class __Type16131B661615CD85 : global::Microsoft.Maui.Controls.ResourceDictionary
{
	/// <summary>
	/// Constructing this dictionary is what loads its styles; the XAML content is applied here
	/// rather than lazily on first lookup.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	public __Type16131B661615CD85()
	{
		// Must run before any style is looked up, otherwise the dictionary stays empty.
		InitializeComponent();
	}
}
