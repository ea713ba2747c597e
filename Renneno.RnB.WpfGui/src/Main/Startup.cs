using System;
using System.Windows;

namespace Renneno.RnB.WpfGui.Main
{
	/// <summary>The program's start: the application with its resources, run on this thread.</summary>
	public static class Startup
	{
		[STAThread]
		public static void Main()
		{
			var app = new ApplicationRnB();
			app.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/src/Main/ApplicationResources.xaml") });
			app.Run();
		}
	}
}
