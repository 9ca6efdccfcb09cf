/*
 * Exposes the generated Android resource constants under the app's namespace by inheriting them.
 */
namespace SukhmaniSahib;

public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
{
	
}
