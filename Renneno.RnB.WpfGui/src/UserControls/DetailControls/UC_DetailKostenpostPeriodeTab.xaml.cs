/*
 * A WPF tab that shows and edits one cost period (KostenPeriodeEntity) of a cost item, with a
 * different panel for each cost item type. EntityToUI stores the entity, rebuilds the hosting
 * tab's header, clears every input and then fills either the aggregation formula panel or the
 * standard frequency, amount and year panel. UItoEntity reads the checked radio buttons and text
 * boxes back into that same stored entity and returns it, so EntityToUI must run first. Radio
 * button Checked events, wired once in the constructor, re-run the enable logic for their group.
 * The aggregation panel lets the user insert cost items from a list into the formula or delete
 * them, and both are blocked while the project is locked.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.Windows;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
	public partial class UC_DetailKostenpostPeriodeTab : UserControl, IDisplayDetail
	{
		#region 1) Class members

		/// <summary>Underlying kostenperiode</summary>
		private KostenPeriodeEntity m_kostenPeriode;

		/// <summary>Kostenposttypen</summary>
		private const int KostenpostTypeStandaardpost       = 0;
		/// <summary>
		/// These codes are compared with KostenPost.KostenpostType; EntityToUI throws
		/// NotImplementedException for any value other than 0, 1 or 2, while UItoEntity writes only
		/// the remark for such values.
		/// </summary>
		private const int KostenpostTypeAggregatiepost      = 1;
		private const int KostenpostTypeBedienstekostenpost = 2;

		#endregion

		#region 2) Construction

		public UC_DetailKostenpostPeriodeTab()
		{
			// Must come first: the recursive wiring below walks the logical tree that
			// InitializeComponent builds, and an empty tree would leave every radio button without
			// its Checked handler.
			InitializeComponent();
			RegisterEventRadiobuttonChecked(this);
		}

		/// <summary>
		/// Resets every standard-panel input and the kental labels to empty, unchecked or
		/// placeholder values, so that no value from a previously shown period survives; EntityToUI
		/// calls it before filling anything.
		/// </summary>
		private void ClearUI()
		{
			this.radJaarPerKeer.IsCheckedEx                 = false;
			this.radKeerPerJaar.IsCheckedEx                 = false;
			this.radEenmalig.IsCheckedEx                    = false;
			this.txtKeerPerJaar.Text                        = string.Empty;
			this.txtJaarPerKeer.Text                        = string.Empty;
			this.radVastbedrag.IsCheckedEx                  = false;
			this.radAlsPerc.IsCheckedEx                     = false;
			this.radPerEenheid.IsCheckedEx                  = false;
			this.txtBedragEuroPerEenheid.Text               = string.Empty;
			this.txtBedragAantalPerEenheid.Text             = string.Empty;
			this.txtBedragEenheid.Text                      = string.Empty;
			this.txtBedragAantalAlsPerc.Text                = string.Empty;
			this.txtBedragEuroAlsPerc.Text                  = string.Empty;
			this.txtBedragEuroVastbedrag.Text               = string.Empty;
			this.radStartjaarNazorgjaar.IsCheckedEx        = false;
			this.radStartjaarKalenderjaar.IsCheckedEx      = false;
			this.txtStartjaarNazorgjaar.Text               = string.Empty;
			this.txtStartjaarKalenderjaar.Text             = string.Empty;
			this.radEindjaarNazorgjaar.IsCheckedEx         = false;
			this.radEindjaarKalenderjaar.IsCheckedEx       = false;
			this.radEindjaarEeuwigdurend.IsCheckedEx       = false;
			this.txtEindjaarNazorgjaar.Text                = string.Empty;
			this.txtEindjaarKalenderjaar.Text              = string.Empty;
			this.lblKentalInfoShort.Content                = string.Empty;
			this.txtKentalInfoLong.Text                    = string.Empty;
			// Stays visible only for a bediendekostenpost; the aggregation and standard branches
			// of EntityToUI overwrite it with the real NCW result.
			this.lblNCWresult.Content                      = MUI.UC_DetailKostenpostPeriodeTab_GeenNcwResultaatBeschikbaar;
            // Placeholder only; EntityToUI replaces this header with the price-level year straight
            // after ClearUI returns.
            this.grpKostenPerKeer.Header                   = MUI.UC_DetailKostenpostPeriodeTab_KostenPerKeerPPonbekend;
		}
		#endregion



		#region 4) Implemented interfaces

		#region 4.1) IDetailControl

		/// <summary>
		/// Moves costs from entity to GUI.
		/// </summary>
		/// <param name="entity">The costs as entity.</param>
		public void EntityToUI(IEntityCore entity)
		{
			// Store EntityRecord
			this.m_kostenPeriode = (KostenPeriodeEntity)entity;

			// Adjust tab header
			SetTabHeader();

			// Clear all information
			this.ClearUI();

			// Prijspeil
			this.grpKostenPerKeer.Header = string.Format(MUI.KostenPerKeer, m_kostenPeriode.GetSettingFinancieel().JaarPrijspeil, MUI.exbtw);

			#region A) Aggregatiepost

			// Chooses the panel by cost item type: aggregation shows only the formula panel and
			// hides the kental group, standard shows the frequency/amount/year panel, type 2 fills
			// nothing, and any other type throws.
			if (m_kostenPeriode.KostenPost.KostenpostType == KostenpostTypeAggregatiepost)
			{
				this.pnlMainContentAggregatie.Visibility            = Visibility.Visible;
				this.pnlMainContentStandaard.Visibility             = Visibility.Collapsed;
				this.grpKental.Visibility                            = Visibility.Collapsed;

				// Formule
				string displayText;
				// Parses and evaluates the stored formula, which also sets the OK/error label and
				// icon; only the display text is used here.
				ProcessAggrFormula(out displayText);
				this.txtAggrFormule.Text = displayText;

				// Invoeglijst
				FillAggrPastables();
				// Produces "{abbreviation}: {result} ({relative result})" from the two NCW result
				// texts on the entity.
				this.lblNCWresult.Content            = string.Format("{0}: {1} ({2})", MUI.NCWabbr, this.m_kostenPeriode.NCWCalcResultText, this.m_kostenPeriode.NcwCalcResultRelText);

				// Aggr-inzage
				btnAggrPostInzage.IsEnabled  = true;

				// Aggr-formule
				this.imgAggrFormuleResult.IsEnabled = true;
			}
			#endregion

			#region B) Standaard

			else if (m_kostenPeriode.KostenPost.KostenpostType == KostenpostTypeStandaardpost)
			{
				// Visibility
				this.pnlMainContentAggregatie.Visibility            = Visibility.Collapsed;
				// For a standard post each of the four switches below checks exactly one radio
				// button per group and fills only the text box belonging to it, and an unknown
				// stored code throws NotImplementedException.
				this.pnlMainContentStandaard.Visibility             = Visibility.Visible;
				this.grpKental.Visibility                            = Visibility.Visible;

				#region B1) Frequentie en kosten per keer

				// Frequentietype
				switch ((enmFreqType)m_kostenPeriode.FreqType)
				{
					case enmFreqType.keerperjaar:
						this.radKeerPerJaar.IsCheckedEx   = true;
						// FreqValue is shown as stored; for a one-time expense it is not shown at
						// all, because UItoEntity saves it as null.
						this.txtKeerPerJaar.Text            = m_kostenPeriode.FreqValue.ToString();
						break;

					case enmFreqType.jaarperkeer:
						this.radJaarPerKeer.IsCheckedEx   = true;
						this.txtJaarPerKeer.Text            = m_kostenPeriode.FreqValue.ToString();
						break;

					case enmFreqType.eenmalig:
						this.radEenmalig.IsCheckedEx      = true;
						break;

					default:
						throw new NotImplementedException();
				}

				// Bedragtype
				switch ((enmBedragType)m_kostenPeriode.BedragType)
				{
					case enmBedragType.pereenheid:
						this.radPerEenheid.IsCheckedEx                   = true;
						// The "#.00" pattern always gives two decimals but drops a leading zero,
						// so 1234.5 shows as "1234.50" and 0.5 as ".50".
						this.txtBedragEuroPerEenheid.Text                = string.Format("{0:#.00}", m_kostenPeriode.BedragEuro);
						this.txtBedragAantalPerEenheid.Text              = m_kostenPeriode.BedragAantal.ToString();
						this.txtBedragEenheid.Text                       = m_kostenPeriode.MultilingualExtender.Eenheid;
						// Hands the multilingual extender to the unit box so it can hold that
						// field's texts per language, not only the current one.
						txtBedragEenheid.SetMLteksten(((IMultilingualEntity)m_kostenPeriode).MultilingualExtender, enmMLTekstVeldId.BedragEenheid);
						break;

					case enmBedragType.alsPerc:
						this.radAlsPerc.IsCheckedEx                      = true;
						this.txtBedragAantalAlsPerc.Text                 = m_kostenPeriode.BedragAantal.ToString();
						this.txtBedragEuroAlsPerc.Text                   = string.Format("{0:#.00}", m_kostenPeriode.BedragEuro);
						break;

					case enmBedragType.vastbedrag:
						this.radVastbedrag.IsCheckedEx                   = true;
						this.txtBedragEuroVastbedrag.Text                = string.Format("{0:#.00}", m_kostenPeriode.BedragEuro);
						break;

					default:
						throw new NotImplementedException();
				}
				#endregion

				#region B2) Startjaar/type, eindjaar/type

				// Start/eindjaren
				switch ((enmJaarType)m_kostenPeriode.StartjaarType)
				{
					case enmJaarType.nazorgjaar:
						this.radStartjaarNazorgjaar.IsCheckedEx     = true;
						this.txtStartjaarNazorgjaar.Text            = m_kostenPeriode.Startjaar.ToString();
						break;

					case enmJaarType.kalenderjaar:
						this.radStartjaarKalenderjaar.IsCheckedEx   = true;
						this.txtStartjaarKalenderjaar.Text          = m_kostenPeriode.Startjaar.ToString();
						break;

					default:
						throw new NotImplementedException();
				}

				// The end year has a third option, eeuwigdurend, which shows no year because
				// UItoEntity stores Eindjaar as null for it.
				switch ((enmJaarType)m_kostenPeriode.EindJaarType)
				{
					case enmJaarType.nazorgjaar:
						this.radEindjaarNazorgjaar.IsCheckedEx      = true;
						this.txtEindjaarNazorgjaar.Text             = m_kostenPeriode.Eindjaar.ToString();
						break;

					case enmJaarType.kalenderjaar:
						this.radEindjaarKalenderjaar.IsCheckedEx    = true;
						this.txtEindjaarKalenderjaar.Text           = m_kostenPeriode.Eindjaar.ToString();
						break;

					case enmJaarType.eeuwigdurend:
						this.radEindjaarEeuwigdurend.IsCheckedEx    = true;
						break;

					default:
						throw new NotImplementedException();
				}

				// NCW
				this.lblNCWresult.Content            = string.Format("{0}: {1} ({2})", MUI.NCWabbr, this.m_kostenPeriode.NCWCalcResultText, this.m_kostenPeriode.NcwCalcResultRelText);

				#endregion
			}
			#endregion

			#region C) Bedienstekostenpost
			else if (m_kostenPeriode.KostenPost.KostenpostType == KostenpostTypeBedienstekostenpost)
			{}
			#endregion

			#region D) Onbekend

			else
			{ throw new NotImplementedException(); }
			#endregion

			// Verwerk pnlMainContentStandaard als aggregatie_ of standaardpost
			WpfUtils.UpdateDescendants(this.pnlMainContentStandaard, doActivate: true, isDescendantICheckedEx: false, manipulateControlValue: false, manipulateControlEnabledState: true);

			// Start-/eindjaar kunnen alleen worden verschoven in het scherm van hoeveelheiden
			grpStartjaar.IsEnabled = !IsGefaseerd;
			// Set after the UpdateDescendants call, so this enabled state is the one that remains
			// for phased periods whatever that call did.
			grpEindjaar.IsEnabled = !IsGefaseerd;

			// Opmerking
			this.txtOpmerking.Text = m_kostenPeriode.MultilingualExtender.Opmerking;
			// Same multilingual binding as the unit box, for the remark field.
			this.txtOpmerking.SetMLteksten(((IMultilingualEntity)m_kostenPeriode).MultilingualExtender, enmMLTekstVeldId.Opmerkingen);

			#region E) Basiskental

			// Alleen een uitgewerkte kostenpost kan basiskental toegewezen hebben
			this.grpKental.Visibility = Visibility.Visible;
			// With a kental, KentalInfo must split on '~' into at least three parts and
			// KentalApplied must have a value, otherwise indexing or .Value throws; for "a~b~c"
			// the short label shows "c" and the long text uses "a" and "b".
			if (m_kostenPeriode.KentalId.HasValue)
			{
				this.expanderBasiskental.IsEnabled       = true;
				string[] parts                           = m_kostenPeriode.KentalInfo.Split('~');
				this.lblKentalInfoShort.Content          = parts[2];
				// The applied moment is formatted as day without leading zero, abbreviated month,
				// two-digit year and 24-hour time.
				this.txtKentalInfoLong.Text              = string.Format(MUI.UC_DetailKostenpostPeriodeTab_KentalInfoLong1, parts[0], parts[1], m_kostenPeriode.KentalApplied.Value.ToString("d-MMM-yy HH:mm"), m_kostenPeriode.KentalId);
			}
			else
			{
				this.expanderBasiskental.IsEnabled       = true;
				// Without a kental the short label shows the localized text inside angle brackets.
				this.lblKentalInfoShort.Content          = string.Format("<{0}>", MUI.UC_DetailKostenpostPeriodeTab_KentalInfoShort2);
				this.txtKentalInfoLong.Text              = MUI.UC_DetailKostenpostPeriodeTab_KentalInfoLong2;
			}
			#endregion

			// Schakel controls in of uit
			this.EnableControls();
		}

		/// <summary>
		/// Moves costs from GUI to entity.
		/// </summary>
		public IEntityCore UItoEntity
		{
			// Writes back only the fields of the current type: the formula for an aggregatiepost,
			// the frequency, amount and years for a standard post, and the remark for all types;
			// the entity is changed in place.
			get
			{
				#region KostenpostType A: Aggregatie

				if (m_kostenPeriode.KostenPost.KostenpostType == KostenpostTypeAggregatiepost)
				{
					// Frequency, amount and year fields on the entity are left untouched for an
					// aggregatiepost.
					m_kostenPeriode.AggregatieFormule = txtAggrFormule.GetRawFormulaFromText();
				}
				#endregion
				#region KostenpostType B: Standaard

				else if (m_kostenPeriode.KostenPost.KostenpostType == KostenpostTypeStandaardpost)
				{
					#region Frequentietype

					// Frequentietype
					if (radKeerPerJaar.IsCheckedEx.Value)
					{
						// The radio buttons are checked in fixed order and the first checked one
						// wins; if none is checked a NotImplementedException is thrown, so at
						// least one per group must be checked before saving.
						m_kostenPeriode.FreqType          = (int)enmFreqType.keerperjaar;
						m_kostenPeriode.FreqValue     = txtKeerPerJaar.ValueInteger;
					}
					else if (radJaarPerKeer.IsCheckedEx.Value)
					{
						m_kostenPeriode.FreqType          = (int)enmFreqType.jaarperkeer;
						m_kostenPeriode.FreqValue     = txtJaarPerKeer.ValueInteger;
					}
					else if (radEenmalig.IsCheckedEx.Value)
					{
						m_kostenPeriode.FreqType          = (int)enmFreqType.eenmalig;
						// A one-time expense has no repeat count, so any earlier value is cleared.
						m_kostenPeriode.FreqValue     = null;
					}
					else
					{ throw new NotImplementedException(); }

					#endregion

					#region Bedragtype

					// Bedragtype
					if (radPerEenheid.IsCheckedEx.Value)
					{
						m_kostenPeriode.BedragType        = (int)enmBedragType.pereenheid;
						m_kostenPeriode.BedragEuro        = txtBedragEuroPerEenheid.ValueDecimal;
						m_kostenPeriode.BedragAantal      = txtBedragAantalPerEenheid.ValueSingle;
						// The unit text is written only for the per-unit type; for the other types
						// the earlier unit stays on the entity.
						m_kostenPeriode.MultilingualExtender.Eenheid = txtBedragEenheid.Text;
					}
					else if (radAlsPerc.IsCheckedEx.Value)
					{
						m_kostenPeriode.BedragType        = (int)enmBedragType.alsPerc;
						m_kostenPeriode.BedragAantal      = txtBedragAantalAlsPerc.ValueSingle;
						m_kostenPeriode.BedragEuro        = txtBedragEuroAlsPerc.ValueDecimal;
					}
					else if (radVastbedrag.IsCheckedEx.Value)
					{
						m_kostenPeriode.BedragType        = (int)enmBedragType.vastbedrag;
						// A fixed amount writes only BedragEuro; BedragAantal keeps whatever value
						// it had before.
						m_kostenPeriode.BedragEuro        = txtBedragEuroVastbedrag.ValueDecimal;
					}
					else
					{ throw new NotImplementedException(); }
					#endregion

					#region Start/Type

					// Start en eindjaren
					if (radStartjaarNazorgjaar.IsCheckedEx.Value)
					{
						m_kostenPeriode.StartjaarType    = (int)enmJaarType.nazorgjaar;
						m_kostenPeriode.Startjaar        = txtStartjaarNazorgjaar.ValueInteger;
					}
					else if (radStartjaarKalenderjaar.IsCheckedEx.Value)
					{
						m_kostenPeriode.StartjaarType    = (int)enmJaarType.kalenderjaar;
						m_kostenPeriode.Startjaar        = txtStartjaarKalenderjaar.ValueInteger;
					}
					else
					{ throw new NotImplementedException(); }

					if (radEindjaarNazorgjaar.IsCheckedEx.Value)
					{
						m_kostenPeriode.EindJaarType     = (int)enmJaarType.nazorgjaar;
						m_kostenPeriode.Eindjaar         = txtEindjaarNazorgjaar.ValueInteger;
					}
					else if (radEindjaarKalenderjaar.IsCheckedEx.Value)
					{
						m_kostenPeriode.EindJaarType     = (int)enmJaarType.kalenderjaar;
						m_kostenPeriode.Eindjaar         = txtEindjaarKalenderjaar.ValueInteger;
					}
					else if (radEindjaarEeuwigdurend.IsCheckedEx.Value)
					{
						m_kostenPeriode.EindJaarType     = (int)enmJaarType.eeuwigdurend;
						// Perpetual periods have no end year, so it is cleared to null.
						m_kostenPeriode.Eindjaar         = null;
					}
					else
					{ throw new NotImplementedException(); }

					#endregion
				}
				#endregion

				// Opmerking
				m_kostenPeriode.MultilingualExtender.Opmerking = this.txtOpmerking.Text;

				// Returns the same instance EntityToUI stored, not a copy.
				return m_kostenPeriode;
			}
		}

		/// <summary>
		/// A period is treated as phased whenever it has a FaseId; this disables the start and end
		/// year groups and changes the one-time labels.
		/// </summary>
		private bool IsGefaseerd { get { return m_kostenPeriode.FaseId.HasValue; } }

		#endregion

		#endregion

		#region 8) Controller event handlers

		/// <summary>
		/// Attached to each list entry in FillAggrPastables, so a single click selects the entry
		/// and SelectedAggrPastable then returns its entity.
		/// </summary>
		private void itm_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Selecteer de ListItem als er op de bijbehorende tag wordt geklikt
			((ListViewItem)sender).IsSelected = true;
		}

		/// <summary>
		/// Requires this control to be hosted directly in a TabItem, or the cast on Parent throws.
		/// A warning icon is added when the NCW result type is anything other than
		/// calculatieSuccesvol.
		/// </summary>
		private StackPanel SetTabHeader()
		{
			// Kostenpostnaam
			StackPanel sp      = new StackPanel();
			// The header is built fresh on every EntityToUI call and replaces the TabItem's
			// previous header.
			sp.Orientation     = Orientation.Horizontal;

			TextBlock tb       = new TextBlock();
			tb.Margin          = new Thickness(2, 0, 0, 0);
			tb.VerticalAlignment = VerticalAlignment.Center;

			if (m_kostenPeriode.FaseId.HasValue)
			{
				// A phased period shows its phase icon at 18 pixels high and the phase name; an
				// unphased one shows only the localized "Details" text.
				BitmapImage bi = TaskImageBroker.GetBitmapImage(m_kostenPeriode);
				Image img      = new Image();
				img.Height     = 18;
				img.Source     = bi;
				sp.Children.Add(img);

				tb.Text        = m_kostenPeriode.GetFase().ToString();
			}
			else
			{
				tb.Text        = MUI.Details;
			}
			sp.Children.Add(tb);

			// Any NCW result type other than successful adds the warning template after the text.
			if (m_kostenPeriode.NcwCalcResultTypeST != enmNCWcalcResultType.calculatieSuccesvol)
			{
				var ctrl       = new Control();
				ctrl.Margin    = new Thickness(4, 0, 0, 0);
				ctrl.Template  = ApplicationRnB.GetControlTemplate("imgNCWCalcResultIsValidFALSE");
				sp.Children.Add(ctrl);
			}

			((TabItem)this.Parent).Header = sp;

			return sp;
		}

		// De frequentie bestaat uit meerdere radiobuttons (1 t/m 3)
		private void radiobuttonChecked(object sender, RoutedEventArgs e)
		{
			// Parentitem van het iven geklikte radiobuttom
			RadiobuttonEx radSelected    = (RadiobuttonEx)sender;
			// Assumes every wired radio button sits directly in a StackPanel whose parent is a
			// GroupBox; any other layout throws InvalidCastException here.
			GroupBox grp                 = (GroupBox)((StackPanel)radSelected.Parent).Parent;

			// Verwerk de controls in de groep van de gekozen radiobutton
			WpfUtils.UpdateDescendants(grp, doActivate: true, isDescendantICheckedEx: false, manipulateControlValue: false, manipulateControlEnabledState: true);

			// Re-evaluates the one-time layout after every radio change, since checking or
			// unchecking radEenmalig changes the year groups.
			this.EnableControls();
		}

		/// <summary>
		/// Only radEenmalig and FaseId drive this: a one-time expense hides the end year group and
		/// relabels the start year group, and any other frequency restores both.
		/// </summary>
		private void EnableControls()
		{
			// Eenmalige uitgave heeft code 1: pas het eindjaarscherm aan
			if (radEenmalig.IsChecked.Value == true)
			{
				// For a phased period the label says the expense falls in year 1 of the phase;
				// otherwise the start year group itself is titled as the year of the one-time
				// expense.
				if (m_kostenPeriode.FaseId.HasValue)
				{
					lblEenmalig.Content                    = MUI.eenmalig + ", " + MUI.UC_DetailKostenpostPeriodeTab_InJaar1vandezeFase;
					grpStartjaar.Header                    = MUI.Startjaar;
				}
				else
				{
					// Uitgave in een nazorgperiode
					grpStartjaar.Header                    = MUI.UC_DetailKostenpostPeriodeTab_JaarEenmaligeUitgave;
					lblEenmalig.Content                    = MUI.eenmalig;
				}
				grpEindjaar.Visibility                     = Visibility.Collapsed;
			}
			else
			{
				lblEenmalig.Content                        = MUI.eenmalig;
				grpStartjaar.Header                        = MUI.Startjaar;
				grpEindjaar.Visibility                     = Visibility.Visible;
			}
		}

		/// <summary>
		/// Walks the logical tree depth-first from the given element; only FrameworkElement
		/// children are descended into, and radio buttons added after construction are not wired.
		/// </summary>
		private void RegisterEventRadiobuttonChecked(FrameworkElement parentItem)
		{
			//
			// Registreer event die wordt aangeroepen tijdens Checked-event van alle radiobuttons binnen 'parentItem'
			//

			foreach (var item in LogicalTreeHelper.GetChildren(parentItem))
			{
				if (item is RadiobuttonEx)
				{
					((RadiobuttonEx)item).Checked += radiobuttonChecked;
				}
				else if (item is FrameworkElement)
				{
					RegisterEventRadiobuttonChecked((FrameworkElement)item);
				}
			}
		}

		/// <summary>
		/// Lets the host enable or disable the kental lookup button directly.
		/// </summary>
		public bool LookupKentalEnabled
		{
			get { return btnLookupKental.IsEnabled; }
			set { btnLookupKental.IsEnabled = value; }
		}


		private void btnLookupKental_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The wait cursor is switched off in finally, so it is restored even when showing
				// the kental window throws.
				RnbCursor.WaitOn(ApplicationRnB.WinMain);
				// Opens the kental window with the current KentalId, which may be null.
				Main.winBasiskentallen.Show(true, m_kostenPeriode.KentalId);
			}
			catch (Exception ex)
			{
				MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Stop);
			}
			finally
			{
				RnbCursor.WaitOff(ApplicationRnB.WinMain);
			}
		}
		/// <summary>
		/// Opens a modal dialog owned by the main window showing the cost item this period belongs
		/// to.
		/// </summary>
		private void btnAggrPostInzage_Click(object sender, RoutedEventArgs e)
		{
			//
			// Geef inzage in Aggregatiepost die nu in deze periode wordt uitgewerkt
			//

			new winAggrPostInzage() { Aggregatiepost = m_kostenPeriode.KostenPost, Owner = ApplicationRnB.WinMain }.ShowDialog();
		}

		/// <summary>
		/// Once the formula text changes, the inspect button and result icon no longer match it;
		/// only a new EntityToUI call enables them again.
		/// </summary>
		private void txtAggrFormule_IsDirtyfied(object sender, EventArgs e)
		{
			btnAggrPostInzage.IsEnabled = false;
			imgAggrFormuleResult.IsEnabled = false;
		}
		/// <summary>
		/// Vul de toegestane elementen voor de kostenpostformule
		/// </summary>
		private void FillAggrPastables()
		{
			// Toon alleen kostenposten die geen aggregatie zijn
			ListViewItem itm = new ListViewItem() { Content = AggrFormula.ALLEKOSTENPOSTENINGROEP_NAAM };
			// The first entry is a pseudo cost item with a fixed id that carries the group-wide
			// name, so its Tag is a KostenPostEntity like the real entries and
			// SelectedAggrPastable can cast it the same way.
			KostenPostEntity kp = new KostenPostEntity(new Guid("12121212-1212-1212-1212-121212121212"));
			kp.MultilingualExtender.Naam = AggrFormula.ALLEKOSTENPOSTENINGROEP_NAAM;
			itm.Tag = kp;
			itm.MouseLeftButtonDown += new MouseButtonEventHandler(itm_MouseLeftButtonDown);
			this.lstAggrPastables.Items.Add(itm);

			// The entries are added without clearing the list first, after the pseudo entry, in
			// the order the group returns them.
			foreach (var kpsInGroep in m_kostenPeriode.KostenPost.KostenGroep.KostenPost.GetKostenpostenVoorAggregatie())
			{
				itm = new ListViewItem();
				itm.Content = kpsInGroep.Naam;
				itm.Tag = kpsInGroep;
				itm.MouseLeftButtonDown += new MouseButtonEventHandler(itm_MouseLeftButtonDown);
				this.lstAggrPastables.Items.Add(itm);
			}

			// Knop om te invoegen alleen enablen bij projecten die niet zijn vergrendeld
			this.EnableAggrMemberPasteButton();
		}

		private void txtAggrFormule_ContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			try
			{
				// The menu is taken from the control's resources, and its two items are enabled
				// again each time it opens.
				ContextMenu cm = (ContextMenu)this.Resources["contextMenuAggr"];

				// Aggr-member delete: Menuitem 'verwijderen' alleen bij openstaande projecten enablen
				WpfUtils.GetMenuItem(cm, "mnuAggrMemberDelete").IsEnabled = ((m_kostenPeriode.KostenPost.GetProject().IsVergrendeld == false) && (txtAggrFormule.CaretIsInsideKostenpostName()));

				// Aggr-member paste: Menuitem 'invoegen' alleen bij openstaande projecten enablen
				MenuItem mnuPaste = WpfUtils.GetMenuItem(cm, "mnuAggrMemberPaste");
				// SelectedAggrPastable would throw on a null SelectedItem, so the empty-selection
				// case is handled before it is read.
				if (lstAggrPastables.SelectedIndex == -1)
				{ mnuPaste.IsEnabled = false; }
				else
				{
					mnuPaste.IsEnabled = (m_kostenPeriode.KostenPost.GetProject().IsVergrendeld == false);
					// The paste item's header names the selected cost item.
					mnuPaste.Header = MUI.Invoegen + ": '" + SelectedAggrPastable.Naam + "'";
				}
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}

		private void contextMenuAggr_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Dispatches on the menu item's Name; an unknown name throws and is passed to
				// HandleException like any other error.
				switch (((MenuItem)sender).Name)
				{
					case "mnuAggrMemberPaste":
						InsertAggregatiemember();
						break;

					case "mnuAggrMemberDelete":
						// Removes the cost item name around the current caret position.
						this.txtAggrFormule.DeleteAggregatieMemberPost(this.txtAggrFormule.CaretIndex);
						break;

					default:
						throw new NotImplementedException();
				}
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}

		/// <summary>
		/// Inserts the selected list entry; errors are shown in a message box here rather than
		/// passed to HandleException.
		/// </summary>
		private void btnAggrMemberPaste_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				InsertAggregatiemember();
			}
			catch (Exception ex)
			{
				MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Stop);
			}
		}
		private void lstAggrItemsForDragging_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				// Keeps the paste button's enabled state and tooltip in step with the list
				// selection.
				this.EnableAggrMemberPasteButton();
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}

		private void itm_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// Only a left-button double click inserts the entry.
				if (e.ChangedButton == MouseButton.Left)
				{ this.InsertAggregatiemember(); }
			}
			catch (Exception ex)
			{
				MessageBox.Show(MUI.Fout + ": " + ex.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Stop);
			}
		}
		#endregion

		#region 9) UI logic

		/// <summary>
		/// Does nothing while the project is locked; otherwise inserts the selected entry into the
		/// formula, returns focus to the formula box and marks the parent as dirty so the change is
		/// noticed.
		/// </summary>
		private void InsertAggregatiemember()
		{
			// Voeg het geselecteerde element uit de lijstbox toe op de positie van de cursor

			// Neem formule over
			if (m_kostenPeriode.KostenPost.GetProject().IsVergrendeld == false)
			{
				this.txtAggrFormule.InsertAggregatiemember(SelectedAggrPastable);
				this.txtAggrFormule.Focus();
				DirtyController.SetParentDirty(this);
			}
		}

		/// <summary>
		/// 'Invoegknop' en contextmenu bij resp. onder- en bovenliggende lijst enablen
		/// </summary>
		private void EnableAggrMemberPasteButton()
		{
			// With nothing selected the button is disabled and the tooltip is left as it was.
			if (this.lstAggrPastables.SelectedIndex == -1)
			{ this.btnAggrMemberPaste.IsEnabled = false; return; }

			// Enabled only for unlocked projects; the tooltip names the cost item that would be
			// inserted.
			this.btnAggrMemberPaste.IsEnabled = (m_kostenPeriode.KostenPost.GetProject().IsVergrendeld == false);
			this.btnAggrMemberPaste.ToolTip = MUI.Invoegen + " '" + SelectedAggrPastable.Naam + "'";
		}



		/// <summary>
		/// Geselecteerde aggregatiemember.
		/// </summary>
		private KostenPostEntity SelectedAggrPastable
		{ get { return (KostenPostEntity)((ListViewItem)this.lstAggrPastables.SelectedItem).Tag; } }

		/// <summary>
		/// Haal kostenpost op uit model
		/// </summary>
		/// <param name="naam">Héle naam van de kostenpost</param>
		/// <returns>Kostenpost of null als deze niet bestaat</returns>
		private KostenPostEntity txtAggrFormule_KostenPostRequestedByNaam(string naam)
		{ return m_kostenPeriode.KostenPost.KostenGroep.KostenPost.GetKostenPostByNaam(naam); }

		/// <summary>
		/// Looks up a cost item by id among the cost items of this period's own group, as the name
		/// variant above does by name.
		/// </summary>
		private KostenPostEntity txtAggrFormule_KostenPostRequestedByGuid(Guid id)
		{ return m_kostenPeriode.KostenPost.KostenGroep.KostenPost.GetKostenPostById(id); }

		/// <summary>
		/// Parses the stored raw formula into display text and an evaluable formula, evaluates it
		/// and shows the outcome in the result label and icon; it returns true on the first pass
		/// without an error message and false after three failing passes.
		/// </summary>
		private bool ProcessAggrFormula(out string displayText)
		{
			// The out value must be assigned before the loop, and stays empty if parsing never
			// sets it.
			displayText = System.String.Empty;
			string evtFormula = System.String.Empty;

			// Maximaal 3 cycles
			for (int i = 0; i < 3; i++)
			{
				// Parse de formule inclusief displayText met de werkelijke kostenpostnamen
				this.txtAggrFormule.ParseRawFormula(m_kostenPeriode.AggregatieFormule, out displayText, out evtFormula);

				// Evalueer de geparste formule
				decimal dTotaalKosten;
				string foutmelding;
				AggrFormula evalClass = new AggrFormula();
				// A null or empty error message counts as success; the computed total is not used
				// here.
				evalClass.EvalFormula(evtFormula, out dTotaalKosten, out foutmelding);
				if (System.String.IsNullOrEmpty(foutmelding))
				{
					// Formule syntax is ok
					this.lblAggrFormuleResult.Foreground       = new SolidColorBrush(Color.FromRgb(0, 0, 0));
					// Success is shown in black with an accept icon, and failure in red with the
					// error text and an exclamation icon.
					this.lblAggrFormuleResult.Content          = Common.MUI.UC_DetailKostenpostPeriodeTab_AggrFormuleOK;
					this.imgAggrFormuleResult.Source           = TaskImageBroker.GetBitmapImage("accept.png");

					return true;
				}
				else
				{
					// Formule syntax is NOT ok
					this.lblAggrFormuleResult.Foreground       = new SolidColorBrush(Color.FromRgb(255, 0, 0));
					this.lblAggrFormuleResult.Content          = Common.MUI.Fout + ": " + foutmelding;
					this.imgAggrFormuleResult.Source           = TaskImageBroker.GetBitmapImage("exclamation.png");
				}
			}

			// Reached only when all three passes reported an error; the label and icon then show
			// the last message.
			return false;
		}
		#endregion

	}
}
