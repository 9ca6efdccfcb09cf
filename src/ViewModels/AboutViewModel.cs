/*
 * Supplies the About screen's text in Gurmukhi or English by copying one of two fixed sets of
 * private strings into observable properties that the view binds to. The constructor and the
 * Gurmukhi command load the same set, and the English command loads the other. Each of them also
 * sets the chosen language's background to light gray and the other's to white. The version string
 * is shared by both languages and is set once.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace SukhmaniSahib.ViewModels
{
    public partial class AboutViewModel : ObservableObject
    {
        string _versionPunjabiLabel = "ਐਪ ਸੰਸਕਰਣ:";
        string _versionEnglishLabel = "Version:";
        /// <summary>
        /// Read once when the view model is created; because AboutViewModel is registered as
        /// transient, each new About page picks up the current value.
        /// </summary>
        string _version = AppInfo.VersionString;
        string _developerPunjabiLabel = "ਐਪ ਡਿਵੈਲਪਰ:";
        string _developerPunjabi = "ਜਸਪਾਲ ਕੌਰ ਸੰਧੂ";
        string _developerEnglishLabel = "Developer:";
        string _developerEnglish = "Jaspal Kaur Sandhu";
        string _emailPunjabiLabel = "ਈ-ਮੇਲ:";
        string _emailPunjabi = "feedback@bani-app.example";
        string _emailEnglishLabel = "E-mail:";
        string _emailEnglish = "feedback@bani-app.example";
        string _aboutPunjabi = "ਸੁਖਮਨੀ ਸਾਹਿਬ ਦੀ ਇਹ ਮੁਫਤ ਅਤੇ ਵਿਗਿਆਪਨ-ਰਹਿਤ ਐਪ ਹਰ ਕਿਸੇ ਲਈ ਸੁਖਮਨੀ ਸਾਹਿਬ ਬਾਣੀ ਨੂੰ ਪੜ੍ਹਨਾ ਅਤੇ ਸੁਣਨਾ ਆਸਾਨ ਬਣਾਉਣ ਲਈ ਮੇਰੀ ਨਿਮਰ ਅਤੇ ਨਿਮਾਣੀ ਕੋਸ਼ਿਸ਼ ਹੈ। ਮੈਂ ਧੰਨ ਮਹਿਸੂਸ ਕਰਦਾ ਹਾਂ ਕਿ ਗੁਰੂ ਨੇ ਮੈਨੂੰ ਪ੍ਰੇਰਨਾ ਅਤੇ ਬਲ ਬਖਸ਼ਿਆ ਜਿਸ ਨਾਲ ਮੈਂ ਇਹ ਐਪ ਮੁਕਮਲ ਕਰ ਸਕਿਆ ਹਾਂ। ਮੈਂ ਇਸਨੂੰ ਐਪਲ ਐਪ ਅਤੇ ਗੂਗਲ ਪਲੇ ਸਟੋਰ ਦੋਵਾਂ 'ਤੇ ਉਪਲਬਧ ਕਰਵਾ ਰਿਹਾ ਹਾਂ।\n\n" +
            "ਜੇਕਰ ਤੁਸੀਂ ਕੋਈ ਗਲਤੀ(ਗਲਤੀਆਂ) ਦੇਖਦੇ ਹੋ ਤਾਂ ਕਿਰਪਾ ਕਰਕੇ ਮੈਨੂੰ ਜਿੰਨੀ ਜਲਦੀ ਹੋ ਸਕੇ, ਗਲਤੀ(ਗਲਤੀਆਂ)/ਗਲਤੀਆਂ, ਬਾਣੀ ਦਾ ਨਾਮ, ਸਕ੍ਰੀਨ ਸ਼ਾਟ, ਫੋਨ ਮਾਡਲ ਅਤੇ OS ਸੰਸਕਰਣ ਦੇ ਵੇਰਵਿਆਂ ਦੇ ਨਾਲ ਇੱਕ ਈਮੇਲ ਭੇਜੋ। ਇਹ ਕਿਸੇ ਵੀ ਸੰਭਾਵੀ ਗਲਤੀ(ਗਲਤੀਆਂ) ਨੂੰ ਜਲਦੀ ਠੀਕ ਕਰਨ ਵਿੱਚ ਮੇਰੀ ਮਦਦ ਕਰੇਗਾ ਅਤੇ ਐਪ ਦੀ ਵਰਤੋਂ ਕਰਨ ਵਾਲੇ ਹਰੇਕ ਵਿਅਕਤੀ ਦੀ ਮਦਦ ਕਰੇਗਾ।\n\n" +
            "ਕਿਰਪਾ ਕਰਕੇ ਆਪਣੇ ਸੁਝਾਅ ਅਤੇ ਫੀਡਬੈਕ ਭੇਜਣ ਵਿੱਚ ਸੰਕੋਚ ਨਾ ਕਰੋ।\n\n";
        string _aboutEnglish = "This free & Ad-free app is my sincere and humble effort to make it easy for everyone to read and listen to Sukhmani Sahib. I feel blessed that Guru has given me inspiration and strength to finish this app. I am making it available on both Apple App and Google Play stores.\n\n" +
            "If you notice any mistake(s) please send me an email as soon as you can with details of mistake(s)/error(s), Bani name, screen shot(s), phone model and OS version. This will help me in fixing any potential mistake(s) quickly and will help everyone using the app.\n\n" +
            "Please do not hesitate to send your suggestions and feedback.\n\n";

        /// <summary>
        /// The attribute applies to every field in this declaration, generating public properties
        /// such as AppVersion and AboutText that raise change notifications when assigned.
        /// </summary>
        [ObservableProperty]
        private string _appVersion, _appDeveloper, _appEmail, _appVersionLabel, _appDeveloperLabel, 
            _appEmailLabel, _aboutText;

        [ObservableProperty]
        private Color _gurmukhiBackground, _englishBackground;

        public AboutViewModel()
        {
            //Always start in Punjabi
            AppVersion = _version;
            AppDeveloper = _developerPunjabi;
            AppEmail = _emailPunjabi;
            AboutText = _aboutPunjabi;
            AppVersionLabel = _versionPunjabiLabel;
            AppEmailLabel = _emailPunjabiLabel;
            AppDeveloperLabel = _developerPunjabiLabel;
            
            GurmukhiBackground = Colors.LightGray;
            EnglishBackground = Colors.White;
        }

        /// <summary>
        /// Generates GurmukhiSelectedCommand for the view to bind. Its assignments mirror the
        /// constructor's, so a new per-language field must be added to the constructor and to both
        /// commands.
        /// </summary>
        [RelayCommand]
        void GurmukhiSelected()
        {
            AppDeveloper = _developerPunjabi;
            AppEmail = _emailPunjabi;
            AboutText = _aboutPunjabi;
            AppVersionLabel = _versionPunjabiLabel;
            AppEmailLabel = _emailPunjabiLabel;
            AppDeveloperLabel = _developerPunjabiLabel;

            GurmukhiBackground = Colors.LightGray;
            EnglishBackground = Colors.White;
        }

        [RelayCommand]
        void EnglishSelected()
        {
            AppDeveloper = _developerEnglish;
            AppEmail = _emailEnglish;
            AboutText = _aboutEnglish;
            AppVersionLabel = _versionEnglishLabel;
            AppEmailLabel = _emailEnglishLabel;
            AppDeveloperLabel = _developerEnglishLabel;

            // Swapping the two colors keeps exactly one language highlighted at a time.
            EnglishBackground = Colors.LightGray;
            GurmukhiBackground = Colors.White;
        }
    }
}
