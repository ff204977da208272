using System;
using System.Windows.Forms;

namespace SmUtils
{
    /// <summary>
    /// The regional (Kannada) language: the font its text is shown in, and the keyboard switch.
    /// </summary>
    public static class LangHelper
    {
        public static string langFontName = "Tunga";
        public static string unicodelangFontName = "Tunga";

        /// <summary>
        /// 1 = switch the keyboard to Kannada, 0 = back to the default (English).
        /// Where the system has no Kannada input language (or no switching, as under Mono) nothing happens.
        /// </summary>
        public static void langActivate(int language)
        {
            try
            {
                InputLanguage target = InputLanguage.DefaultInputLanguage;
                if (language == 1)
                {
                    target = null;
                    foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                    {
                        if (lang.Culture.TwoLetterISOLanguageName == "kn")
                            target = lang;
                    }
                }
                if (target != null)
                    InputLanguage.CurrentInputLanguage = target;
            }
            catch (Exception)
            {
            }
        }

        public static void langActivateUnicode(int language)
        {
            langActivate(language);
        }
    }
}
