// Stand-in for CommunityToolkit.Maui and CommunityToolkit.Maui.MediaElement, which the registry does
// not serve: only the members this app uses. StatusBarBehavior and MediaElement stand in for the
// phone's status bar and media player: they hold their values and change state, nothing more.
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Primitives;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Views")]

namespace CommunityToolkit.Maui
{
	public static class AppBuilderExtensions
	{
		/// <summary>
		/// This and the next method return the builder untouched in this stub, whereas
		/// CommunityToolkit's own methods register the toolkit's handlers and services on it.
		/// </summary>
		public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;

		public static MauiAppBuilder UseMauiCommunityToolkitMediaElement(this MauiAppBuilder builder) => builder;
	}
}

namespace CommunityToolkit.Maui.Core
{
	public enum StatusBarStyle { Default, LightContent, DarkContent }
}

namespace CommunityToolkit.Maui.Core.Primitives
{
	public enum MediaElementState { None, Opening, Buffering, Playing, Paused, Stopped, Failed }

	public class MediaStateChangedEventArgs(MediaElementState previousState, MediaElementState newState) : EventArgs
	{
		public MediaElementState PreviousState { get; } = previousState;
		public MediaElementState NewState { get; } = newState;
	}
}

namespace CommunityToolkit.Maui.Behaviors
{
	public class StatusBarBehavior : Behavior<Page>
	{
		public static readonly BindableProperty StatusBarColorProperty =
			BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior), Colors.Black);

		public static readonly BindableProperty StatusBarStyleProperty =
			BindableProperty.Create(nameof(StatusBarStyle), typeof(StatusBarStyle), typeof(StatusBarBehavior), StatusBarStyle.Default);

		public Color StatusBarColor
		{
			get => (Color)GetValue(StatusBarColorProperty);
			set => SetValue(StatusBarColorProperty, value);
		}

		public StatusBarStyle StatusBarStyle
		{
			get => (StatusBarStyle)GetValue(StatusBarStyleProperty);
			set => SetValue(StatusBarStyleProperty, value);
		}
	}
}

namespace CommunityToolkit.Maui.Views
{
	public abstract class MediaSource : Element
	{
	}

	public class ResourceMediaSource : MediaSource
	{
		public string? Path { get; set; }
	}

	public class MediaElement : View
	{
		public static readonly BindableProperty SourceProperty =
			BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement));

		public static readonly BindableProperty ShouldLoopPlaybackProperty =
			BindableProperty.Create(nameof(ShouldLoopPlayback), typeof(bool), typeof(MediaElement), false);

		public static readonly BindableProperty MetadataArtistProperty =
			BindableProperty.Create(nameof(MetadataArtist), typeof(string), typeof(MediaElement), string.Empty);

		public event EventHandler<MediaStateChangedEventArgs>? StateChanged;

		/// <summary>The stand-in has no clock, so its media never ends.</summary>
		public event EventHandler? MediaEnded { add { } remove { } }

		public MediaSource? Source
		{
			get => (MediaSource?)GetValue(SourceProperty);
			set => SetValue(SourceProperty, value);
		}

		public bool ShouldLoopPlayback
		{
			get => (bool)GetValue(ShouldLoopPlaybackProperty);
			set => SetValue(ShouldLoopPlaybackProperty, value);
		}

		public string MetadataArtist
		{
			get => (string)GetValue(MetadataArtistProperty);
			set => SetValue(MetadataArtistProperty, value);
		}

		public string MetadataTitle { get; set; } = string.Empty;

		public string MetadataArtworkUrl { get; set; } = string.Empty;

		public MediaElementState CurrentState { get; private set; }

		/// <summary>Opens the source from the app package: Playing when it is there, else Failed.</summary>
		public void Play()
		{
			var found = Source is ResourceMediaSource { Path: { } path } && FileSystem.AppPackageFileExistsAsync(path).Result;
			ChangeState(found ? MediaElementState.Playing : MediaElementState.Failed);
		}

		public void Pause() => ChangeState(MediaElementState.Paused);

		void ChangeState(MediaElementState newState)
		{
			var previousState = CurrentState;
			CurrentState = newState;
			StateChanged?.Invoke(this, new MediaStateChangedEventArgs(previousState, newState));
		}
	}
}
