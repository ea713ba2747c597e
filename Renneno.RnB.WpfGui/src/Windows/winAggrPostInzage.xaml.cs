/*
 * Shows, for one cost post passed in through the write-only Aggregatiepost property, the filled-in
 * formula and the yearly amount that a cash-flow incident task reports for each starting year,
 * limited to a span of years the user chooses. Clicking Go clears the read-only output, disables
 * the close button and starts a BackgroundWorker. The worker reads and clamps the start year and
 * year count on the UI thread, then runs the task. Every RnBAggrpostInfo event inside the span is
 * written as paragraphs through the Dispatcher. When the run ends or fails, the close button is
 * enabled again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.DatabaseSpecific;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Linq.Expressions;
using Renneno.RnB.Common;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Windows
{
	/// <summary>
	/// Interaction logic for winAggrPostInzage.xaml
	/// </summary>
	public partial class winAggrPostInzage : Window
	{
		// Parameters
		private KostenPostEntity m_aggrPost = null;

		// Locals
		private int eindJaar = 0;
		private int startJaar = 0;

		#region Constructor

		public winAggrPostInzage()
		{
			InitializeComponent();
		}

		#endregion

		#region Event handlers

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Scrollbars instellen
			this.rtbOutput.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
			this.rtbOutput.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

			// Output instellen
			rtbOutput.Document = new FlowDocument();
			rtbOutput.IsReadOnly = true;
		}
		
		private void btnGo_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				rtbOutput.Document = new FlowDocument();
				// With the horizontal scrollbar on Auto, a page twice the window width lets long
				// formula lines stay on one line and be scrolled to, instead of wrapping.
				rtbOutput.Document.PageWidth = this.ActualWidth * 2;

				// Sluitknop disablen zolang de berekening loopt
				this.btnClose.Width = 180;
				this.btnClose.Content = MUI.EvenGeduldAub;
				// bgw_DoWork restores the caption and enables the button again at its end, so the
				// window cannot be closed while the task runs.
				this.btnClose.IsEnabled = false;

				// BackgroundWorker
				System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
				// No RunWorkerCompleted handler is attached, so the worker itself has to reset the
				// button through the Dispatcher when it finishes.
				bgw.DoWork += bgw_DoWork;
				bgw.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}

		private void bgw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			TaskBepaalCashflowIncidenten tsk = new TaskBepaalCashflowIncidenten(false);
			tsk.RnBAggrpostInfo += this.tsk_RnBAggrpostInfo;
			// Aggregatiepost must have been set before Go is clicked, because the worker reads its
			// financial settings here.
			InflatieCorrectieCalculator corrector = new InflatieCorrectieCalculator(this.m_aggrPost.GetSettingFinancieel());

			// Periode toepassen
			this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
								   new Action(delegate () { if (this.txtStartNazorgjaar.ValueInteger != null) { this.startJaar = this.txtStartNazorgjaar.ValueInteger.Value; } else { this.startJaar = 1; }
															// The text boxes belong to the UI thread, so they
															// are read inside a blocking Invoke, and the span is
															// fixed before tsk.Run starts; an empty start year
															// becomes 1, and every value is kept within
															// 1..ONEINDIGwaarde.
															if (this.startJaar < 1) { this.startJaar = 1; }
															if (this.startJaar > Constants.ONEINDIGwaarde) { this.startJaar = Constants.ONEINDIGwaarde; } 
															// The end year is inclusive: a start of 5 with a
															// count of 10 gives 5..14, and an empty count means
															// no upper limit.
															if (this.txtAantalJaar.ValueInteger != null) { this.eindJaar = this.startJaar + this.txtAantalJaar.ValueInteger.Value - 1; } else { this.eindJaar = Constants.ONEINDIGwaarde; }
															// A count of 0 with a start of 5 gives an end year
															// of 4, below the start year, so no event passes the
															// filter and the output stays empty.
															if (this.eindJaar < 1) { this.eindJaar = 1; } 
															if (this.eindJaar > Constants.ONEINDIGwaarde) { this.eindJaar = Constants.ONEINDIGwaarde; } }));

			try
			{
				// An exception from the task is reported but not rethrown, so the button reset
				// below still runs.
				tsk.Run(this.m_aggrPost, corrector);
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}

			// Alle werk is klaar, pas de button aan dan 
			this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
								   new Action(delegate () { this.btnClose.Content = MUI.Sluiten;
															this.btnClose.IsEnabled = true; }));
		}
	
		/// <summary>
		/// startJaar and eindJaar are read here without the Dispatcher; they were set before the
		/// task began and do not change while it runs. The bounds are inclusive on both ends.
		/// </summary>
		private void tsk_RnBAggrpostInfo(int vanafJaar, string formulaTekst, decimal jaarbedrag, bool isError)
		{
			// Er is informatie voor een aggregatiepost. Drukt deze af, en ga door
			if ((vanafJaar >= this.startJaar) && (vanafJaar <= this.eindJaar))
			{
				// Invoke waits for the UI thread, so paragraphs are added in the order the task
				// raises its events.
				this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background,
									   new Action(delegate ()
												  {
													  Paragraph paragraph1 = new Paragraph(new Run(string.Format(MUI.winAggrPostInzage_VanafJaar, vanafJaar.ToString())));
													  paragraph1.FontWeight = FontWeights.Bold;
													  rtbOutput.Document.Blocks.Add(paragraph1);
													  // An error shows only the year heading and the
													  // message, in red and indented, with no amount line.
													  if (isError) // Foutsituatie
													  {
														  paragraph1 = new Paragraph(new Run(formulaTekst));
														  paragraph1.Foreground = Brushes.Red;
														  paragraph1.Margin = new Thickness(20);
														  rtbOutput.Document.Blocks.Add(paragraph1);
													  }
													  else // OK
													  {
														  paragraph1 = new Paragraph(new Run(MUI.winAggrPostInzage_IngevuldeFormule + ": "));
														  rtbOutput.Document.Blocks.Add(paragraph1);

														  paragraph1 = new Paragraph(new Run(formulaTekst));
														  paragraph1.Margin = new Thickness(20);
														  rtbOutput.Document.Blocks.Add(paragraph1);

														  // The yearly amount is formatted by the localized
														  // template, so its number format depends on that
														  // resource string.
														  paragraph1 = new Paragraph(new Run(string.Format(MUI.winAggrPostInzage_ResulterendeKostenPerJaar, jaarbedrag)));
														  paragraph1.FontWeight = FontWeights.Normal;
														  rtbOutput.Document.Blocks.Add(paragraph1);
													  }
												  }));
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Write-only, and read only when Go is clicked, so it has to be set before the user starts
		/// a run.
		/// </summary>
		public KostenPostEntity Aggregatiepost
		{
			set{this.m_aggrPost = value;}
		}
 
		#endregion

		private void btnClose_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
