/*
 * Keeps the page's audio player and the view model's playing and looping flags in step. Player
 * state events send pause or play commands to the model. Speaker and loop taps toggle the model
 * first, then drive the player from the new flags. Each appearance pauses playback and reloads
 * content.
 */
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using SukhmaniSahib.ViewModels;

namespace SukhmaniSahib;

public partial class MainPage : ContentPage
{
  private readonly MainViewModel _viewModel;

  public MainPage(MainViewModel mainViewModel)
  {
    InitializeComponent();
    BindingContext = mainViewModel;
    _viewModel = mainViewModel;
  }

  protected override void OnAppearing()
  {
    base.OnAppearing();

    // Pausing here stops audio still playing from an earlier visit before the load command runs.
    if (audioPlayer?.CurrentState == MediaElementState.Playing)
    {
      audioPlayer?.Pause();
    }

    _viewModel.LoadBaniCommand.Execute(this);
  }

  private void AudioPlayer_MediaEnded(object sender, EventArgs e)
  {
    if (_viewModel is null)
      return;

    _viewModel.PauseCommand.Execute(this);
  }

  private void AudioPlayer_StateChanged(object sender, MediaStateChangedEventArgs e)
  {
    if (e.NewState is MediaElementState.Paused or MediaElementState.Stopped)
    {
      _viewModel.PauseCommand.Execute(this);
    }
    else if (e.NewState is MediaElementState.Playing && e.NewState != e.PreviousState)
    {
      // Runs only on a real change into Playing, so a repeated Playing report doesn't execute the
      // play command again.
      _viewModel.PlayCommand.Execute(this);
    }
  }

  private void SpeakerIcon_Clicked(object sender, EventArgs e)
  {
    // The toggle runs first so IsPlaying already holds the new choice when the player is started
    // or paused below.
    _viewModel.ToggleAudioCommand.Execute(this);

    if (_viewModel.IsPlaying)
    {
      if (audioPlayer?.CurrentState != MediaElementState.Playing)
      {
        audioPlayer?.Play();
      }

      return;
    }

    audioPlayer?.Pause();
  }

  private void LoopIcon_Clicked(object sender, EventArgs e)
  {
    _viewModel.ToggleLoopingCommand.Execute(this);

    if (audioPlayer is not null)
      audioPlayer.ShouldLoopPlayback = _viewModel.IsLooping;
  }

  private void MainPage_Unloaded(object sender, EventArgs e)
  {
    // Disconnecting the handler releases the platform player once the page is unloaded.
    audioPlayer?.Handler?.DisconnectHandler();
  }
}
