using CommunityToolkit.Maui.Views;
#if WINDOWS
using CommunityToolkit.Maui.Core.Primitives;
#endif
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using SukhmaniSahib.Shared;
using System.Threading.Tasks;

namespace SukhmaniSahib.ViewModels
{
	public partial class MainViewModel : ObservableObject
	{
		[ObservableProperty]
		ImageSource _appIconSource;
		[ObservableProperty] 
		string _title;
		Languages _selectedLanguage;
		[ObservableProperty]
		string _availableLanguage = Constants.LANGUAGE_HINDI;
		[ObservableProperty]
		string _baniFont;
		[ObservableProperty]
		string baniText;		
		[ObservableProperty] 
		string _artist = "";
		[ObservableProperty] 
		bool _isPlaying;
		[ObservableProperty] 
		int _fontSize = 14;
		[ObservableProperty] 
		bool _isLooping;
		[ObservableProperty]
		FontImageSource _speakerIcon;
		[ObservableProperty] 
		FontImageSource _loopIcon;
		[ObservableProperty] 
		FontImageSource _increaseIcon = new FontImageSource()
		{
			Glyph = "\uE145",
			FontFamily = Constants.FONT_MATERIAL_ICONS,
			Size = 16,
		};
		[ObservableProperty]
		FontImageSource _decreaseIcon = new FontImageSource()
		{
			Glyph = "\uE15B",
			FontFamily = Constants.FONT_MATERIAL_ICONS,
			Size = 16
		};
		[ObservableProperty]
		ResourceMediaSource _audioAsset;

		FontImageSource _volumeOn = new FontImageSource()
		{
			Glyph = "\uE050",
			FontFamily = Constants.FONT_MATERIAL_ICONS,
			Size = 16,
			Color = Colors.Orange
		};

		FontImageSource _volumeOff = new FontImageSource()
		{
			Glyph = "\uE04F",
			FontFamily = Constants.FONT_MATERIAL_ICONS,
			Size = 16,
		};

		FontImageSource _repeatOneOn = new FontImageSource()
		{
			Glyph = "\uE041",
			FontFamily = Constants.FONT_MATERIAL_ICONS,
			Size = 16,
			Color = Colors.Orange
		};

		FontImageSource _repeatOneOff = new FontImageSource()
		{
			Glyph = "\uE041",
			FontFamily = Constants.FONT_MATERIAL_ICONS,
			Size = 16,
		};


		public MainViewModel()
		{
			FontSize = Preferences.ContainsKey(Constants.KEY_TEXT_SIZE) ? Preferences.Get(Constants.KEY_TEXT_SIZE, 14) : 14;
			AppIconSource = Constants.ICON_APP;
			SpeakerIcon = _volumeOff;
			LoopIcon = _repeatOneOff;
			BaniText = string.Empty;
			BaniFont = Constants.FONT_BANI;
			Title = Constants.SUKHMANI_SAHIB_TEXT_PUNJABI;
			_selectedLanguage = (Languages)(Preferences.ContainsKey(Constants.KEY_LANGUAGE) ? Preferences.Get(Constants.KEY_LANGUAGE, 0) : 0);
			
			if (Application.Current is not null)
			{
				SetIconColorsBasedOnCurrentTheme(Application.Current.RequestedTheme);
				Application.Current.RequestedThemeChanged += AppThemeChanged;
			}

			AudioAsset = new ResourceMediaSource()
			{
				Path = Constants.SUKHMANI_SAHIB_AUDIO 
			};
		}

		~MainViewModel()
		{
			if (Application.Current is not null)
			{
				Application.Current.RequestedThemeChanged -= AppThemeChanged;
			}
		}

		[RelayCommand]
		async Task LoadBani()
		{
			_selectedLanguage = (Languages)(Preferences.ContainsKey(Constants.KEY_LANGUAGE) ? Preferences.Get(Constants.KEY_LANGUAGE, 0) : 0);

			IsLooping = false;
			LoopIcon = IsLooping ? _repeatOneOn : _repeatOneOff;

			IsPlaying = false;
			SpeakerIcon = IsPlaying ? _volumeOn : _volumeOff ;

			await SetLanguageAndBaniList();

			if (Application.Current is not null)
			{
				SetIconColorsBasedOnCurrentTheme(Application.Current.RequestedTheme);
			}
		}

		[RelayCommand]
		async Task GotoAboutScreen()
		{
			await Shell.Current.GoToAsync(Constants.PAGE_ABOUT_SUKHMANI_SAHIB);
		}

		[RelayCommand]
		void IncreaseFontSize()
		{
			FontSize += 2;
			Preferences.Set(Constants.KEY_TEXT_SIZE, FontSize);
		}

		[RelayCommand]
		void DecreaseFontSize()
		{
			if (FontSize <= 2)
				return;

			FontSize -= 2;
			Preferences.Set(Constants.KEY_TEXT_SIZE, FontSize);
		}

		[RelayCommand]
		void ToggleLooping()
		{
			IsLooping = !IsLooping;
			LoopIcon = IsLooping ? _repeatOneOn : _repeatOneOff;
		}

		[RelayCommand]
		void ToggleAudio()
		{
			IsPlaying = !IsPlaying;
			SpeakerIcon = IsPlaying ? _volumeOn : _volumeOff;
		}

		[RelayCommand]
		void Play()
		{
			IsPlaying = true;
			SpeakerIcon = _volumeOn;
		}

		[RelayCommand]
		void Pause()
		{
			IsPlaying = false;
			SpeakerIcon = _volumeOff;
		}

		[RelayCommand]
		async Task ChangeLanguage()
		{
			switch (_selectedLanguage)
			{
				case Languages.Punjabi:
					_selectedLanguage = Languages.Hindi;
					break;
				case Languages.Hindi:
					_selectedLanguage = Languages.Punjabi;
					break;
			}
			Preferences.Set(Constants.KEY_LANGUAGE, (int)_selectedLanguage);
			await SetLanguageAndBaniList();
		}

		void AppThemeChanged(object sender, AppThemeChangedEventArgs args)
		{
			SetIconColorsBasedOnCurrentTheme(args.RequestedTheme);
		}

		void SetIconColorsBasedOnCurrentTheme(AppTheme currentTheme)
		{
			if (currentTheme is AppTheme.Light)
			{
				IncreaseIcon.Color = Colors.Black;
				DecreaseIcon.Color = Colors.Black;

				_repeatOneOff.Color = Colors.Black;
				_volumeOff.Color = Colors.Black;
			}
			else
			{
				IncreaseIcon.Color = Colors.White;
				DecreaseIcon.Color = Colors.White;

				_repeatOneOff.Color = Colors.White;
				_volumeOff.Color = Colors.White;
			}
		}

		async Task SetLanguageAndBaniList()
		{
			_selectedLanguage = (Languages)(Preferences.ContainsKey(Constants.KEY_LANGUAGE) ? Preferences.Get(Constants.KEY_LANGUAGE, 0) : 0);
			switch (_selectedLanguage)
			{
				case Languages.Punjabi:
					AvailableLanguage = Constants.LANGUAGE_HINDI;
					Title = Constants.SUKHMANI_SAHIB_TEXT_PUNJABI;
					Artist = Constants.SINGH_SAHIB_PUNJABI;
					BaniText = await Utilities.LoadBaniAsset(Constants.SUKHMANI_SAHIB_FILE_PUNJABI);
					break;
				case Languages.Hindi:
					AvailableLanguage = Constants.LANGUAGE_PUNJABI;
					Title = Constants.SUKHMANI_SAHIB_TEXT_HINDI;
					Artist = Constants.SINGH_SAHIB_HINDI;
					BaniText = await Utilities.LoadBaniAsset(Constants.SUKHMANI_SAHIB_FILE_HINDI);
					break;
			}
		}
	}
}
