/*
 * Exposes the user-scoped settings through ApplicationSettingsBase: each property reads and writes
 * its value under its own name in the base indexer and casts it to its type. All code goes through
 * the one shared instance Default; the data-file managers set a path and then call Save, which
 * writes the user's configuration.
 */
namespace Renneno.RnB.WpfGui.Properties
{
	/// <summary>The user settings of the program (app.config, section userSettings).</summary>
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized returns a wrapper that locks around access, so the single instance, created
		/// when the class is first used, can be shared across threads.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		/// <summary>True until the settings of a previous version have been taken over (Upgrade).</summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UpdatenVereist
		{
			// The indexer key must equal the property name; an unknown key makes the base throw
			// SettingsPropertyNotFoundException.
			get { return ((bool)(this["UpdatenVereist"])); }
			set { this["UpdatenVereist"] = value; }
		}

		/// <summary>The estimates file (.rnbR) last connected as default.</summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SdfFileRamingen
		{
			get { return ((string)(this["SdfFileRamingen"])); }
			set { this["SdfFileRamingen"] = value; }
		}

		/// <summary>The key-figures file (.rnbK) last connected as default.</summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SdfFileKentallen
		{
			get { return ((string)(this["SdfFileKentallen"])); }
			set { this["SdfFileKentallen"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string ResourcingCulture
		{
			// Like the two file paths, both culture settings default to an empty string until a
			// value is set.
			get { return ((string)(this["ResourcingCulture"])); }
			set { this["ResourcingCulture"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string FormattingCulture
		{
			get { return ((string)(this["FormattingCulture"])); }
			set { this["FormattingCulture"] = value; }
		}
	}
}
