// Stand-in for the Android types that MainActivity.cs, MainApplication.cs and Resource.cs use; the
// real ones need the Android workload. Attributes and enums only, with Android's own values.
namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string? Theme { get; set; }
		public bool ResizeableActivity { get; set; }
		public bool MainLauncher { get; set; }
		public Content.PM.LaunchMode LaunchMode { get; set; }
		public Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ApplicationAttribute : Attribute
	{
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode { SingleTask = 2 }

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenLayout = 0x100,
		UiMode = 0x200,
		ScreenSize = 0x400,
		SmallestScreenSize = 0x800,
		Density = 0x1000,
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer }
}

namespace AndroidX.Core.App
{
	public class ActivityCompat
	{
	}
}

namespace AndroidX.Core.Content
{
	public class ContextCompat
	{
	}
}

namespace _Microsoft.Android.Resource.Designer
{
	public class ResourceConstant
	{
	}
}
