/*
 * Builds a WinForms window around the splash picture for the current application language, used
 * frameless as a splash or as a fixed About dialog with a descriptive label, and sized to its
 * content.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Renneno.RnB.Common;

namespace Renneno.RnB.WpfGui.Main
{
	/// <summary>
	/// The splash picture of the application language; as About window (isSplash false) with name,
	/// version and description below it.
	/// </summary>
	public class winAbout : Form
	{
		public winAbout() : this(false) { }

		public winAbout(bool isSplash)
		{
			var version = Assembly.GetExecutingAssembly().GetName().Version;
			Text = MUI.ApplicatieNaam + ", " + MUI.versie + " " + version.Major + "." + version.Minor;
			ShowInTaskbar = !isSplash;
			FormBorderStyle = isSplash ? FormBorderStyle.None : FormBorderStyle.FixedDialog;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			// The culture controller picks the resource name, so the picture follows the
			// application language.
			var splash = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/Resources/" + ApplicationRnB.AppCultureController.GetCurrentSplashResourceName()));
			var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
			panel.Controls.Add(new PictureBox { Image = Image.FromStream(splash.Stream), SizeMode = PictureBoxSizeMode.AutoSize });
			if (!isSplash)
			{
				// A width limit of 480 with height 0 wraps the text at 480 pixels and lets the
				// label grow downward.
				panel.Controls.Add(new Label { Text = Text + Environment.NewLine + MUI.winAbout1, MaximumSize = new Size(480, 0), AutoSize = true });
			}
			Controls.Add(panel);
		}
	}
}
