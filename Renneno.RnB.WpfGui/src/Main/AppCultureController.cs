/*
 * Keeps two application cultures in step with user settings. The formatting culture is the current
 * thread's CurrentCulture, and the resourcing culture is its CurrentUICulture. Each property
 * setter stores the new name in Settings and saves it. InitAppCulture either seeds empty settings
 * from the thread's cultures or applies the stored ones, then falls back to nl-NL for any culture
 * not named in enmCultureKnown. ChangeSettings only stores names.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Renneno.RnB.Common;
using Renneno.RnB.WpfGui.Properties;

namespace Renneno.RnB.WpfGui.Main
{
    public class AppCultureController
    {
        public void InitAppCulture()
        {
            try
            {
                if (string.IsNullOrEmpty(Settings.Default.ResourcingCulture))
                {
                    // With no stored value, the thread's existing UI culture becomes the initial
                    // saved choice.
                    Settings.Default.ResourcingCulture = CurrentResourcingCulture.Name;
                    Settings.Default.Save();
                }
                else
                {
                    CurrentResourcingCulture = CultureInfo.CreateSpecificCulture(Settings.Default.ResourcingCulture);
                }
            }
            catch (System.Configuration.ConfigurationErrorsException) { }
            // This runs even if reading the settings threw. A culture whose name is not listed in
            // enmCultureKnown is replaced by nl-NL, and the setter then saves nl-NL.
            if (!CultureIsSupported(CurrentResourcingCulture))
            {
                CurrentResourcingCulture = CreateSpecificCulture(enmCultureKnown.nl_NL);
            }

            try
            {
                if (string.IsNullOrEmpty(Settings.Default.FormattingCulture))
                {
                    Settings.Default.FormattingCulture = CurrentFormattingCulture.Name;
                    Settings.Default.Save();
                }
                else
                {
                    CurrentFormattingCulture = CultureInfo.CreateSpecificCulture(Settings.Default.FormattingCulture);
                }
            }
            catch (System.Configuration.ConfigurationErrorsException) { }
            if (!CultureIsSupported(CurrentFormattingCulture))
            {
                CurrentFormattingCulture = CreateSpecificCulture(enmCultureKnown.nl_NL);
            }
        }

        public CultureInfo FormattingCultureFromSetting
        {
            get
            {
                // Reads the stored name on every call instead of the thread culture, so it
                // reflects names saved by ChangeSettings but not yet applied.
                return CultureInfo.CreateSpecificCulture(Settings.Default.FormattingCulture);
            }
        }

        private bool CultureIsSupported(System.Globalization.CultureInfo currentResourcingCulture)
        {
            // Enum member names are compared with underscores turned into hyphens, so nl_NL
            // matches a culture named nl-NL. The comparison is case-sensitive.
            return Enum.GetNames(typeof(enmCultureKnown)).AsEnumerable().Any(x => x.ToString().Replace("_", "-").ToString() == currentResourcingCulture.Name);
        }

        public CultureInfo CurrentFormattingCulture
        {
            get { return Thread.CurrentThread.CurrentCulture; }
            set
            {
                Thread.CurrentThread.CurrentCulture = value;
                // Saves only when the name actually changes, so repeated assignments of the same
                // culture do not rewrite the settings file.
                if (Settings.Default.FormattingCulture != value.Name)
                {
                    Settings.Default.FormattingCulture = value.Name;
                    Settings.Default.Save();
                }
            }
        }

        public enmTaalIso CurrentResourcingTaalIso
        {
            get
            {
                // Parses the UI culture's lower-cased two-letter language as an enmTaalIso member
                // name, so nl-NL gives "nl". If no member has that name, the parse throws and en
                // is returned.
                try { return (enmTaalIso)Enum.Parse(typeof(enmTaalIso), CurrentResourcingCulture.TwoLetterISOLanguageName.ToLower()); }
                catch { return enmTaalIso.en; }
            }
        }

        public CultureInfo CurrentResourcingCulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                Thread.CurrentThread.CurrentUICulture = value;
                if (Settings.Default.ResourcingCulture != value.Name)
                {
                    Settings.Default.ResourcingCulture = value.Name;
                    Settings.Default.Save();
                }
            }
        }

        public void ChangeSettings(CultureInfo newFormattingCulture, CultureInfo newResourcingCulture)
        {
            // Only the stored names change. The thread cultures stay as they are until the
            // settings are applied again, for example by InitAppCulture.
            Settings.Default.FormattingCulture = newFormattingCulture.Name;
            Settings.Default.ResourcingCulture = newResourcingCulture.Name;
            Settings.Default.Save();
        }

        public string GetCurrentSplashResourceName()
        {
            return GetSplashResourceName(CurrentResourcingCulture);
        }

        private string GetSplashResourceName(CultureInfo ci)
        {
            // For example, a UI culture nl-NL has language "nl", which gives SplashNL.jpg.
            return "Splash" + ci.TwoLetterISOLanguageName.ToUpper() + ".jpg";
        }

        public CultureInfo CreateSpecificCulture(enmCultureKnown cu)
        {
            // Turns an enum member such as nl_NL into the culture name nl-NL.
            return CultureInfo.CreateSpecificCulture(cu.ToString().Replace("_", "-"));
        }

        public void ForceFormatting()
        {
            // Sets the default Language of every FrameworkElement to the current formatting
            // culture, so bindings format numbers and dates with it. OverrideMetadata throws if
            // repeated for the same type, so this may run once, after CurrentCulture is set.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                            typeof(FrameworkElement),
                            new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));
        }
    }
}
