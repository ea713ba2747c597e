using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.Datataal;

namespace Renneno.RnB.WpfGui.DataentryControls
{
	/// <summary>
	/// Tekstvak in een formulier: leest getallen in de huidige cultuur, maakt het formulier dirty
	/// bij invoer door de gebruiker en biedt in het contextmenu 'ongedaan maken' van het formulier.
	/// </summary>
	public class TextBoxEx : TextBox, IMutableControl
	{
		/// <summary>Bubbles up to the window, which undoes the changes of the entity shown.</summary>
		public static readonly RoutedEvent OngedaanClickRoutedEvent = EventManager.RegisterRoutedEvent(
			"OngedaanClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxEx));

		public TextBoxEx()
		{
			ContextMenu = new ContextMenu();
			foreach (var command in new[] { ApplicationCommands.Cut, ApplicationCommands.Copy, ApplicationCommands.Paste })
				ContextMenu.Items.Add(new MenuItem { Command = command });
			var mnuOngedaan = new MenuItem { Header = MUI.UC_DetailContainer_Undo };
			mnuOngedaan.Click += (s, e) => RaiseEvent(new RoutedEventArgs(OngedaanClickRoutedEvent, this));
			ContextMenu.Items.Add(mnuOngedaan);
		}

		public bool IsUnmutable
		{
			get { return IsReadOnly; }
			set { IsReadOnly = value; }
		}

		/// <summary>Empty text gives null; text that is no whole number throws.</summary>
		public int? ValueInteger
		{
			get { return (int?)ParseValue(s => int.Parse(s, NumberStyles.Integer, CultureInfo.CurrentCulture)); }
		}

		/// <summary>Empty text gives null; text that is no number throws.</summary>
		public float? ValueSingle
		{
			get { return (float?)ParseValue(s => float.Parse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture)); }
			set { Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty; }
		}

		/// <summary>Empty text gives null; text that is no number throws. Read as decimal, so an amount keeps its cents.</summary>
		public decimal? ValueDecimal
		{
			get { return (decimal?)ParseValue(s => decimal.Parse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture)); }
		}

		private object ParseValue(Func<string, object> parse)
		{
			if (string.IsNullOrWhiteSpace(Text)) return null;
			try { return parse(Text.Trim()); }
			catch (FormatException) { throw new RnBExceptionOverig(string.Format(MUI.TextBoxEx_NumberformatError, Name)); }
		}

		/// <summary>The texts of the other data languages are shown as tooltip.</summary>
		public void SetMLteksten(MultilingualExtender multilingualExtender, enmMLTekstVeldId veldId)
		{
			string andereTalen = multilingualExtender.GetOtherTranslations(veldId);
			ToolTip = string.IsNullOrEmpty(andereTalen) ? null : andereTalen;
		}

		/// <summary>Focuses once the control can take it, also when it is not shown yet.</summary>
		public void SetKeyboardFocus()
		{
			Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() => Keyboard.Focus(this)));
		}

		/// <summary>Only a change made while the user is in the field marks the form dirty.</summary>
		protected override void OnTextChanged(TextChangedEventArgs e)
		{
			if (IsKeyboardFocused && !IsReadOnly) OnUserEdit();
			base.OnTextChanged(e);
		}

		protected virtual void OnUserEdit()
		{
			DirtyController.SetParentDirty((FrameworkElement)Parent);
		}
	}
}
