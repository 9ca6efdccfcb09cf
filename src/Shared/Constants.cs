/*
 * Shared keys, labels, asset names, routes and fonts used by MainViewModel for preferences,
 * language switching, text loading and audio.
 */
namespace SukhmaniSahib.Shared
{
	public class Constants
	{
		/// <summary>
		/// Preference storing the selected language as an int cast to Languages, defaulting to 0.
		/// </summary>
		public const string KEY_LANGUAGE = "language";
		public const string KEY_TEXT_SIZE = "txtSize";
		public const string PARAM_TITLE = "title";
		public const string PARAM_LANGUAGE = "language";
		/// <summary>
		/// Displayed as the other language on offer, so Hindi mode shows this.
		/// </summary>
		public const string LANGUAGE_PUNJABI = "ਗੁਰਮੁਖੀ";
		public const string LANGUAGE_HINDI = "देवनागरी";
		public const string SINGH_SAHIB_PUNJABI = "ਸਿੰਘ ਸਾਹਿਬ";
		public const string SINGH_SAHIB_HINDI = "सिंह साहिब";
		/// <summary>
		/// Passed to Utilities.LoadBaniAsset, chosen by the selected language.
		/// </summary>
		public const string SUKHMANI_SAHIB_FILE_PUNJABI = "sukh_u_8";
		public const string SUKHMANI_SAHIB_FILE_HINDI = "sukh_h";
		public const string SUKHMANI_SAHIB_AUDIO = "Raw/sukhmani_sahib.mp3";
		public const string SUKHMANI_SAHIB_TEXT_HINDI = "सुखमनी साहिब";
		public const string SUKHMANI_SAHIB_TEXT_PUNJABI = "ਸੁਖਮਨੀ ਸਾਹਿਬ";
		public const string PAGE_ABOUT_SUKHMANI_SAHIB = "AboutPage";
		public const string PAGE_MAIN = "MainPage";
		public const string ICON_APP = "app_icon.png";
		public const string FONT_BANI = "AnmolUni";
		public const string FONT_MATERIAL_ICONS = "MaterialIcons";
	}
}
