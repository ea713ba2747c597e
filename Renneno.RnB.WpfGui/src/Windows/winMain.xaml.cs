/*
 * Runs the main window of the estimate editor, which keeps three views of one estimate in step: a
 * tree (ucTree1), a list (ucList1) and a detail control (ucDetail1). Each view raises events that
 * the handlers here forward to the other two through SelectEntity, Display and EntityToUI, so a
 * selection, addition, paste or delete in one view shows up in the others. StartUp runs once the
 * window has loaded. It migrates user settings, sets the title, wires static and routed events,
 * places default data files in the user's documents folder and starts a background version check.
 * Saves, undos, copies and deletes all go through DoEditActie, which acts on the entity the detail
 * control shows; the shared OrmEntityClipboard carries a cut or copied entity from the Cut/Copy
 * handlers to Paste. While the detail control is dirty, the tree and the menus are disabled and
 * the window refuses to close.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Reflection;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.Interfaces;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.Interfaces;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.DbManagers;
using Renneno.RnB.WpfGui.EventHandlers;
using Renneno.RnB.WpfGui.Filemanagers;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.WpfGui.UserControls.DetailControls;
using Xceed.Wpf.DataGrid;

#pragma warning disable 1591, 1573

namespace Renneno.RnB.WpfGui.Windows
{
	/// <summary>
	/// Interaction logic for winMain.xaml
	/// </summary>
	public partial class winMain : Window
	{

		/// <summary>
		/// Only builds the XAML tree; the wiring of events, settings and data files waits for
		/// Window_Loaded, so StartUp can rely on every named control being loaded.
		/// </summary>
		public winMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any exception thrown during StartUp, including the rethrown license error, is routed to
		/// ApplicationRnB.HandleException instead of escaping the Loaded event.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				StartUp();
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}

		private void StartUp()
		{
			// Upgrade pulls the user settings of the previously installed version into the current
			// one. The flag is then cleared and saved, so this block runs only on the first start
			// after a new version. The stored estimate-file path is emptied as part of the same
			// step.
			if (Properties.Settings.Default.UpdatenVereist)
			{
				Properties.Settings.Default.Upgrade();
				Properties.Settings.Default.UpdatenVereist = false;
				Properties.Settings.Default.SdfFileRamingen = "";
				Properties.Settings.Default.Save();
			}

			// The version is read once here and used only for the title; the background update
			// check reads it again on its own thread.
			var currentAssemblyGui = Assembly.GetExecutingAssembly();
			var currentVersion = currentAssemblyGui.GetName().Version;

			#region assemblyinfo ui
			// First try catch to check version etc.
			ApplicationRnB.AppCultureController.ForceFormatting();

			// The license key must be set before the first DataGridControl is constructed. Any
			// failure here is replaced by a generic exception, which ends StartUp and reaches the
			// handler in Window_Loaded.
			try
			{
				// This sets the license key for the Xceed Datagrid Control 
				Xceed.Wpf.DataGrid.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
			}
			catch (Exception)
			{
				throw new Exception("Error during processing license key datagrid");
			}
			
			var dg = new DataGridControl();

			#region Update user interface information of executable
			// GUI:
			// This section sets info for the main window like the title.
			// The info is derived from the current assembly.
			foreach (var attributeGUI in currentAssemblyGui.GetCustomAttributes(true))
			{
				if (attributeGUI is AssemblyTitleAttribute)
				{
					Title = MUI.ApplicatieNaam + ", " +
								MUI.versie + " " +
								currentVersion.Major + "." +
								currentVersion.Minor;
				}
			}
			#endregion
			#endregion

			// A static event: kentallen applied from the basis-kentallen window reach this window
			// through it, and the subscription keeps this window referenced for as long as that
			// static event lives.
			winBasiskentallen.ApplyKentalRequestedSTATIC += WinBasiskental_ApplyKentalRequested;

			// Background tasks report to the user through this UserInformer, which is bound to the
			// main window.
			TaskBase.UserInformer = new UserInformer(this);

			// TextBoxEx raises its own routed undo event; handling it at window level catches it
			// from every TextBoxEx in the detail control without wiring each one.
			AddHandler(TextBoxEx.OngedaanClickRoutedEvent, new RoutedEventHandler(TextBoxExOngedaanClick));
			DragEnter += WinMainRaming_DragEnter;

			// Default data files are put in place before the update check starts, so the file
			// settings are filled in before any estimate manager is opened.
			KlaarzettenDefaultBestanden();

			// The version check runs on a BackgroundWorker so that a slow or unreachable server
			// cannot stall window loading; no completion handler is attached.
			var bw = new BackgroundWorker();
			bw.DoWork += CheckForUpdate;
			bw.RunWorkerAsync();
		}

		/// <summary>
		/// Public entry point that opens the estimate manager on the full contents of the default
		/// data file, not on the estimates already open in the tree.
		/// </summary>
		public void OpenInitialBeheerRamingen()
		{
			OpenBeheerRamingen(false);
		}

		/// <summary>
		/// Expects a response body whose second '|'-separated field is a dotted version "a.b.c". It
		/// compares that version with the running assembly on major, then minor, then build, and
		/// ignores revision. For example, "x|3.2.5" against assembly 3.2.4 passes the third test (5
		/// &gt; 4) and shows the update message. Any exception, whether a timeout, a missing field
		/// or a non-numeric part, is caught and ignored, so the check has no effect on startup.
		/// </summary>
		private void CheckForUpdate(object sender, DoWorkEventArgs e)
		{
			WebResponse response = null;
			try
			{
				var request = (HttpWebRequest)WebRequest.Create("http://updates.example/index.asp?CallId=50");
				request.Method = "GET";
				request.Timeout = 5000; // <--  timeout in milliseconds! Not seconds
				request.Credentials = CredentialCache.DefaultNetworkCredentials;

				response = request.GetResponse();
				// Only a positive ContentLength is read; a response that reports no length (-1) or
				// an empty body is skipped entirely.
				if (response != null && response.ContentLength > 0)
				{
					var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
					string rsp = string.Empty;
					string linetext;
					while ((linetext = sr.ReadLine()) != null)
					{
						rsp += linetext;
					}

					// Index 1 requires at least one '|' in the body; otherwise the
					// IndexOutOfRangeException ends up in the empty catch.
					var strVersie = rsp.Split('|')[1];
					var nummers = strVersie.Split('.');

					// Thanks to short-circuit evaluation, values[2] is only read when major and
					// minor are equal. A two-part version such as "4.0" against 3.x therefore
					// still works, while "3.2" against 3.2.x throws and is ignored.
					var values = Array.ConvertAll(nummers, new Converter<string, int>(i => int.Parse(i)));
					Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
					if (values[0] > v.Major || 
						(values[0] == v.Major && values[1] > v.Minor ) || 
						(values[0] == v.Major && values[1] == v.Minor && values[2] > v.Build))
					{
						MessageBox.Show(MUI.WinMainRaming_UpdateIsAvailableMessage, MUI.WinMainRaming_UpdateIsAvailableHeader, MessageBoxButton.OK, MessageBoxImage.Information);
					}
				}
			}
			catch { }
			finally 
			{
				try
				{
					// Closing is wrapped in its own try so an error while closing cannot escape
					// the finally block.
					if(response!=null) response.Close(); 
				}
				catch {}
			}
			
		}

		/// <summary>
		/// Handles the kentallen file and the estimates file separately, and only when no location
		/// is configured yet. The embedded resource is written into the user's documents folder,
		/// and the path is stored only when EmitResourceToFile reports success. A failed write
		/// leaves the setting empty, so the attempt repeats on the next start.
		/// </summary>
		private void KlaarzettenDefaultBestanden()
		{
			var myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			if (String.IsNullOrEmpty(DbManagerKentallenFile.GetSdfBestandsLocatieEx))
			{
				var pathBasiskentallen_def = Path.Combine(myDocuments, "Standaard kentallenbestand RnB.rnbK");
				var resultBasiskentallen = (WpfUtils.EmitResourceToFile("File_Kentallen_Default.rnbK", pathBasiskentallen_def, false));
				
				if (resultBasiskentallen)
				{
					DbManagerKentallenFile.SaveSettingEx(pathBasiskentallen_def);
				}
			}

			if (String.IsNullOrEmpty(DbManagerRamingenFile.GetSdfBestandsLocatieEx))
			{
				// The example file name comes from the localized MUI text, so its name on disk
				// depends on the UI language at first start.
				var pathVoorbeeldbestand = Path.Combine(myDocuments, MUI.VoorbeeldbestandRnBr + ".rnbR");
				var resultVoorbeeldbestand = (WpfUtils.EmitResourceToFile("File_Ramingen_Default.rnbR", pathVoorbeeldbestand, false));
				
				if (resultVoorbeeldbestand)
				{
					DbManagerRamingenFile.SaveSettingEx(pathVoorbeeldbestand);
				}
			}
		}

		/// <summary>
		/// With true, the manager window is filled through EntityToUI with the estimates the tree
		/// already holds; with false, it fetches from the default data file. The dialog is modal
		/// and owned by the main window. Only an OK result loads the selected estimate, by its id,
		/// through DisplayEntity.
		/// </summary>
		private void OpenBeheerRamingen(bool excludeReedsGeopendeRamingen)
		{
			var win = new FilemanagerRnbR();

			// 1) Stel oprgende window in.
			win.Owner = ApplicationRnB.WinMain;

			// 2) Hotfix 23-12-2010:
			if (excludeReedsGeopendeRamingen)
			{ win.EntityToUI(ucTree1.GetGeopendeRamingen(), win.lvwEntities); }
			else
			{ win.FetchFromDefaultDatafile_And_EntityToUI(); }

			// 3) Zo, show it!
			win.ShowDialog();

			// Any result other than OK returns before RnbCursor.WaitOff.
			if ((win.MessageBoxResult == MessageBoxResult.OK))
				DisplayEntity(win.SelectedEntityId);
			else
				return;

			RnbCursor.WaitOff(this);
		}

		/// <summary>
		/// Builds an entity that holds only the primary key, then lets TaskDeepFetchRaming fill it
		/// in the data language of the current culture. The callback receives a success flag, and
		/// only on true is the estimate shown. The window's Dispatcher is handed to the task.
		/// </summary>
		private void DisplayEntity(Guid ramingId)
		{
			var raming = new KostenGroepEntity(ramingId);
			var task = new TaskDeepFetchRaming(true, delegate(bool ok)
							{
								if (ok) DisplayRamingMainThread(raming);
							}, this.Dispatcher);
			task.Run(raming, ApplicationRnB.AppCultureController.CurrentResourcingTaalIso);
		}

		/// <summary>
		/// Dispatcher.Invoke runs the display steps on the UI thread, whatever thread the fetch
		/// callback arrives on. The order matters: VerifyAndUpdate runs before any control reads
		/// the estimate, the tree is filled and fully expanded (-1) next, and then list and detail
		/// show the estimate root.
		/// </summary>
		private void DisplayRamingMainThread(KostenGroepEntity raming)
		{
			this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
				{
					DbManagerRamingenFile.VerifyAndUpdate(raming);
					ucTree1.DisplayEntity(raming);
					ucTree1.ExpandTree(-1, true);
					ucList1.Display(raming);
					ucDetail1.EntityToUI(raming);
				}));
		}

		/// <summary>
		/// The quit item is recognized by comparing its header text with the localized
		/// MUI.Afsluiten, so it follows the UI language. The else-if pairs with that header test,
		/// not with the IsActive test inside the loop. Closing the main window goes through
		/// Window_Closing, which can still cancel the close while the detail control is dirty.
		/// </summary>
		private void HoofdmenuItem_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Die _oude_ menu is echt waardeloos gestapeld en in een slechte layout gebouwd!
				var mnuItem = (MenuItem)sender;

				// Vensterbesturing.
				if (((MenuItem)sender).Header.ToString() == MUI.Afsluiten)
					foreach (Window window in Application.Current.Windows)
					{
						if (window.IsActive)
							window.Close();
					}
				else if (mnuItem == mnuBtnBeheerRamingen)
					OpenBeheerRamingen(true);
			}
			catch (Exception err)
			{
				ApplicationRnB.HandleException(err);
			}
		}

		/// <summary>
		/// Open Winbasiskentallen
		/// </summary>
		private void btnBasisKentallen_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Opens the static basis-kentallen window. Errors appear in a message box instead of
			// HandleException, and the wait cursor is cleared whether or not Show succeeded.
			try
			{
				winBasiskentallen.Show(false, null);
			}
			catch (Exception err)
			{
				MessageBox.Show(MUI.Fout + ": " + err.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Stop);
			}
			finally
			{
				RnbCursor.WaitOff(this);
			}
		}

		/// <summary>
		/// Open Winbeheerramingen
		/// </summary>
		private void btnBeheerRamingen_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Passes true when the tree already holds at least one opened estimate, so the manager
			// is built from those instead of the data file.
			try
			{
				var isRamingGeopend = ucTree1.GetGeopendeRamingen().Count > 0;
				OpenBeheerRamingen(isRamingGeopend);
			}
			catch (Exception err)
			{
				MessageBox.Show(MUI.Fout + ": " + err.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Stop);
			}
		}

		/// <summary>
		/// A period selects its owning post in the tree; posts and groups select themselves; any
		/// other type leaves the tree selection as it is. The detail control always shows the
		/// entity that was clicked, even when the tree shows its parent post.
		/// </summary>
		private void ucList1_SelectedEntityChangedByUI(IEntityCore entity)
		{
			// in lijst is selectie gewijzigd -> als kostenpost: individueel horende kostenpost selecteren in kostenboompresentatie; anders: selecteer entity in kostenboompresentatie.
			// Datzelfde geldt ook voor de details.
			if (entity is KostenPeriodeEntity)
			{
				ucTree1.SelectEntity(((KostenPeriodeEntity)entity).KostenPost);
			}
			else if (entity is KostenPostEntity)
			{
				ucTree1.SelectEntity(entity);
			}
			else if (entity is KostenGroepEntity)
			{
				ucTree1.SelectEntity(entity);
			}

			ucDetail1.EntityToUI(entity);
		}

		/// <summary>
		/// Drilling into a group moves all three views to it, so the list then shows that group's
		/// contents.
		/// </summary>
		private void ucList1_KostengroepDrillDownRequested(IEntityCore entity)
		{
			ucTree1.SelectEntity(entity);
			ucDetail1.EntityToUI(entity);
			ucList1.Display(entity);
		}

		/// <summary>
		/// The tree already shows the new selection itself, so only the list and the detail control
		/// are told.
		/// </summary>
		private void ucTree1_SelectedEntityChangedByUI(IEntityCore entity)
		{
			ucList1.Display(entity);
			ucDetail1.EntityToUI(entity);
		}

		/// <summary>
		/// The tree names each mutation with a string, and an unknown name throws.
		/// objBaseKostengroep is cast to KostenGroepEntity without a check, so the tree must always
		/// pass a group. Most add cases follow one pattern: create through MainDAL, add a node with
		/// the select flag true, then show the tree's new SelectedEntity in list and detail. The
		/// final WaitOff is skipped by exceptions and by the early returns in the paste branches.
		/// </summary>
		private void ucTree1_MutatieRequested(string mutation, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore objBaseKostengroep, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore currentEntity)
		{
			var baseKostenGroep = (KostenGroepEntity)objBaseKostengroep;

			string foutTxt = string.Empty;

			switch (mutation)
			{
				case "LoadRaming":
					OpenBeheerRamingen(true);
					break;

				case "CloseRaming":
					// Closing acts on the whole estimate: GetProject walks up from the clicked
					// group to its project root.
					var raming = baseKostenGroep.GetProject();
					CloseProject(raming);
					break;

				case "AddRaming":
					// A new estimate has no parent (null) and is saved at once. Only after a
					// successful save is its node added, and the break inside the if then leaves
					// the switch. A failed save shows the error text with the entity's type name.
					var win = new winAddNewRaming();
					win.Owner = ApplicationRnB.WinMain;

					win.ShowDialog();
					if (win.MessageBoxResult == MessageBoxResult.OK)
					{
						var entNieuweRaming = MainDAL.AddKostenGroep(null, win.NaamProject,
							win.KostengroepType, win.JaarPrijspeil, win.DataTaal);
						if (MainDAL.EntityToDb(entNieuweRaming, true, out foutTxt))
						{
							ucTree1.AddKostenGroepNode(null, entNieuweRaming, true);
							ucList1.Display(ucTree1.SelectedEntity);
							ucDetail1.EntityToUI(ucTree1.SelectedEntity);
							break;
						}

						MessageBox.Show(foutTxt, MUI.Opslaan + " " + entNieuweRaming.UserFriendlyTypeName +
							" mislukt.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					break;

				case "AddKostenGroep":
					// A sub-group gets a default name, type kostengroep and no price year or data
					// language of its own (null). Unlike a new estimate, it is not saved here.
					var strDefaultNaam = MUI.NieuweKostengroep;	// foutTxt = string output, strNaam = default input naam
					var newEntity2 = MainDAL.AddKostenGroep(baseKostenGroep, strDefaultNaam,
						enmKostenGroepType.kostengroep, null, null);
					ucTree1.AddKostenGroepNode2(baseKostenGroep, newEntity2, true);
					ucList1.Display(ucTree1.SelectedEntity);
					ucDetail1.EntityToUI(ucTree1.SelectedEntity);
					break;

				case "AddKostenPost":
					AddKostenPost(baseKostenGroep);
					break;

				case "AddKostenPostAggr":
					strDefaultNaam = MUI.NieuweAggrPost;
					try
					{
						var newEntity = MainDAL.AddKostenpost(baseKostenGroep, strDefaultNaam, enmKostenpostType.aggregatiePost);
						ucTree1.AddKostenpostNode(baseKostenGroep, newEntity, true);
						ucList1.Display(ucTree1.SelectedEntity);
						ucDetail1.EntityToUI(ucTree1.SelectedEntity);
					}
					catch (Exception)
					{
						// debug levert data-fout conditie
						throw;
					}
					break;

				case "AddKostenPostNCW":
					// NCW posts start with the localized risk text as their name.
					strDefaultNaam = MUI.risico;
					try
					{
						var newEntity = MainDAL.AddKostenpost(baseKostenGroep, strDefaultNaam, enmKostenpostType.ncwPost);
						ucTree1.AddKostenpostNode(baseKostenGroep, newEntity, true);
						ucList1.Display(ucTree1.SelectedEntity);
						ucDetail1.EntityToUI(ucTree1.SelectedEntity);
					}
					catch (Exception)
					{
						// debug levert data-fout conditie
						throw;
					}
					break;

				case "AddSettingFasering":
					try
					{
						// Adds a phasing setting to the clicked group and shows it as a tree node.
						var newEntity = MainDAL.AddSettingFasering(baseKostenGroep);
						ucTree1.AddSettingFaseringNode(baseKostenGroep, newEntity);
						ucList1.Display(ucTree1.SelectedEntity);
						ucDetail1.EntityToUI(ucTree1.SelectedEntity);
					}
					catch (Exception)
					{
						// debug levert data-fout conditie
						throw;
					}
					break;

				case "Cut":
					// Bewaar entiteit op klembord
					OrmEntityClipboard.EntityOnClipboard = currentEntity;
					OrmEntityClipboard.IsCopying = false;
					break;

				case "Copy":
					// Bewaar entiteit op klembord.
					OrmEntityClipboard.EntityOnClipboard = currentEntity;
					OrmEntityClipboard.IsCopying = true;
					break;

				// Paste branches on the runtime type of the clipboard entity, not on the node that
				// was clicked. An empty clipboard matches no branch and ends in the
				// RnBExceptionOverig below.
				case "Paste":
					if (OrmEntityClipboard.EntityOnClipboard is KostenGroepEntity)
					{
						var groepOnClipboard = (KostenGroepEntity)OrmEntityClipboard.EntityOnClipboard;
						if (OrmEntityClipboard.IsCopying)
						{
							KostenGroepEntity outDuplicate;
							// Copy creates a duplicate under the target through MainDAL and shows
							// that duplicate; the clipboard entity itself stays where it was.
							var copypasteOk = MainDAL.CopyPaste(groepOnClipboard, baseKostenGroep, out outDuplicate, out foutTxt);
							if (copypasteOk)
							{
								ucTree1.AddKostenGroepNode2(baseKostenGroep, outDuplicate, true);
							}
							else
							{
								MessageBox.Show(foutTxt, MUI.WinMainRaming_PlakKostenpostErrorHeader, MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}
						}
						else
						{
							var cutpasteOk = MainDAL.CutPaste(groepOnClipboard, baseKostenGroep, out foutTxt);
							if (cutpasteOk)
							{
								// On a cut, the old node is removed before the same entity is
								// added under its new parent, so the tree never shows it twice.
								ucTree1.DeleteNode(groepOnClipboard, true);
								ucTree1.AddKostenGroepNode2(baseKostenGroep, groepOnClipboard, true);
							}
							else
							{
								MessageBox.Show(foutTxt, MUI.CutPasteOperationFailedHeader, MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}
						}
					}
					else if (OrmEntityClipboard.EntityOnClipboard is KostenPostEntity)
					{
						var kostenpostOnClipboard = (KostenPostEntity)OrmEntityClipboard.EntityOnClipboard;
						if (OrmEntityClipboard.IsCopying)
						{
							KostenPostEntity outDuplicate;
							var copypasteOk = MainDAL.CopyPaste(kostenpostOnClipboard, baseKostenGroep, out outDuplicate, out foutTxt);
							if (copypasteOk)
							{
								ucTree1.AddKostenpostNode(baseKostenGroep, outDuplicate, true);
							}
							else
							{
								MessageBox.Show(foutTxt, MUI.WinMainRaming_PlakKostenpostErrorHeader, MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}
						}
						else
						{
							var cutpasteOk = MainDAL.CutPaste(kostenpostOnClipboard, baseKostenGroep, out foutTxt);
							if (cutpasteOk)
							{
								ucTree1.DeleteNode(kostenpostOnClipboard, true);
								ucTree1.AddKostenpostNode(baseKostenGroep, kostenpostOnClipboard, true);
							}
							else
							{
								MessageBox.Show(foutTxt, MUI.CutPasteOperationFailedHeader, MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}
						}
					}
					else if (OrmEntityClipboard.EntityOnClipboard is SettingFaseringEntity)
					{
						// A group holds at most one phasing setting. Pasting is refused when the
						// target already has one, and also when it contains phase-dependent posts.
						// A copied setting is cloned, pointed at the target by KostenGroepId and
						// added to its collection; nothing is saved to the database here.
						var settingOnClipboard = (SettingFaseringEntity)OrmEntityClipboard.EntityOnClipboard;

						// Controleer eerst of SettingFaseringEntity voorhanden is: kan zelfs als er 0 entiteiten in boom zitten.
						if (baseKostenGroep.SettingFasering.Count > 0)
						{
							MessageBox.Show(string.Format(
                                MUI.WinMainRaming_PlakkenInstellingenFaseringError1Message, baseKostenGroep.Naam),
								MUI.WinMainRaming_PlakkenInstellingenFaseringErrorHeader,
								MessageBoxButton.OK, MessageBoxImage.Information);
						}
						// Controleer daarna op dependencies.
						else if (baseKostenGroep.BevatFaseAfhankelijkeKostenposten())
						{
							MessageBox.Show(string.Format(
								MUI.WinMainRaming_PlakkenInstellingenFaseringError2Message,
								baseKostenGroep.Naam), MUI.WinMainRaming_PlakkenInstellingenFaseringErrorHeader,
								MessageBoxButton.OK, MessageBoxImage.Information);
						}
						else
						{
							// Bewaar instelling (tijdelijk) voordat opgeslagen kan worden.
							if (OrmEntityClipboard.IsCopying)
							{
								settingOnClipboard = (SettingFaseringEntity)settingOnClipboard.GetClone();
								settingOnClipboard.KostenGroepId = baseKostenGroep.KostenGroepId;
								baseKostenGroep.SettingFasering.Add(settingOnClipboard);
							}
							else
							{
								throw new NotImplementedException();
							}
							ucTree1.AddSettingFaseringNode(baseKostenGroep, settingOnClipboard);
						}
					}
					else if (OrmEntityClipboard.EntityOnClipboard is SettingFinancieelEntity)
					{
						// Financial settings may only be pasted onto a project root. Pasting is
						// skipped when the target's first setting is the very entity on the
						// clipboard. If the target already has exactly one setting, the user must
						// confirm the overwrite, and Cancel returns with nothing changed.
						var settingOnClipboard = (SettingFinancieelEntity)OrmEntityClipboard.EntityOnClipboard;
						SettingFinancieelEntity clone = null;
						SettingFinancieelEntity last = null;

						// 1) Clonen, indien kopieeractie
						if (OrmEntityClipboard.IsCopying)
						{ clone = (SettingFinancieelEntity)settingOnClipboard.GetClone(); }
						else
						{ throw new NotImplementedException(); }

						// 2) Teste of gekopieerd mag worden
						if (baseKostenGroep.IsProject == false)
							throw new RnBExceptionOverig(MUI.WinMainRaming_PlakSettingFinancieelError1);

						if ((baseKostenGroep.SettingFinancieel.Count == 0 || baseKostenGroep.SettingFinancieel[0] !=
								(SettingFinancieelEntity)settingOnClipboard))
						{
							// 3) Indien bestaand record -> vraag overschrijven
							if (baseKostenGroep.SettingFinancieel.Count == 1)
							{
								// Example: project with setting A, clipboard copy of B. Count is 1
								// and A differs, so the user confirms and last = A. Clone B' is
								// added, making the collection A, B'. The tree item of A is
								// swapped for B', A is deleted and removed, leaving B', and then
								// B' is saved.
								last = baseKostenGroep.SettingFinancieel[0];
								if (MessageBox.Show(MUI.BestaandeInstellingWordtOverschreven, 
									MUI.WinMainRaming_WinMainRaming_PlakSettingFinancieelErrorHeader,
									MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) != MessageBoxResult.OK)
								{ return;	}
							}

							// 5) Save
							clone.KostenGroepId = baseKostenGroep.KostenGroepId;
							baseKostenGroep.SettingFinancieel.Add(clone);

							if (last == null)
							{
								ucTree1.AddSettingFinancieelNode(baseKostenGroep, clone);
							}
							else
							{
								// The tree item is swapped in place before the old record is
								// deleted, so the node keeps its position. A failed delete returns
								// before the clone is saved.
								ucTree1.ChangeTreeviewItem(last, null, clone, null);
								if (! MainDAL.DeleteAndRemoveItemFromCollection(baseKostenGroep, last, out foutTxt))
								{
									MessageBox.Show(MUI.Fout + ": " + foutTxt, MUI.WinMainRaming_WinMainRaming_PlakSettingFinancieelErrorHeader,
										MessageBoxButton.OK, MessageBoxImage.Exclamation);
									return;
								}
							}

							if (!MainDAL.EntityToDb(clone, true, out foutTxt))
							{
								MessageBox.Show(MUI.Fout + ": " + foutTxt, MUI.WinMainRaming_WinMainRaming_PlakSettingFinancieelErrorHeader,
									MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}

							if (ucTree1.SelectedEntity != clone)
							{
								ucTree1.SelectEntity(clone);
							}
							ucList1.Display(clone);
							ucDetail1.EntityToUI(clone);
						}
					}
					else if (OrmEntityClipboard.EntityOnClipboard is SettingAlgemeenEntity)
					{
						// General settings follow the same clone, confirm, swap, delete and save
						// steps as the financial branch just above.
						var settingOnClipboard = (SettingAlgemeenEntity)OrmEntityClipboard.EntityOnClipboard;
						// Bewaar instelling (tijdelijk) voordat opgeslagen kan worden.
						SettingAlgemeenEntity clone = null;
						SettingAlgemeenEntity last = null;

						// 1) Clonen, indien kopieeractie (er is mogelijk geen verschil tss cut&copy)
						if (OrmEntityClipboard.IsCopying)
						{ clone = (SettingAlgemeenEntity)settingOnClipboard.GetClone(); }
						else
						{ throw new NotImplementedException(); }

						// 2) Teste of gekopieerd mag worden
						if (baseKostenGroep.IsProject == false)
							throw new RnBExceptionOverig(MUI.WinMainRaming_PlakSettingFinancieelError1);

						if ((baseKostenGroep.SettingAlgemeen.Count == 0 || baseKostenGroep.SettingAlgemeen[0] != (SettingAlgemeenEntity)settingOnClipboard))
						{
							// 3) Indien bestaand record -> vraag overschrijven
							if (baseKostenGroep.SettingAlgemeen.Count == 1)
							{
								last = baseKostenGroep.SettingAlgemeen[0];
								if (MessageBox.Show(MUI.BestaandeInstellingWordtOverschreven, MUI.WinMainRaming_WinMainRaming_PlakSettingAlgemeenErrorHeader,
										MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) != MessageBoxResult.OK) return;
							}

							// 5) Save
							clone.KostenGroepId = baseKostenGroep.KostenGroepId;
							baseKostenGroep.SettingAlgemeen.Add(clone);

							if (last == null)
							{
								ucTree1.AddSettingAlgemeenNode(baseKostenGroep, clone);
							}
							else
							{
								ucTree1.ChangeTreeviewItem(last, null, clone, null);
								if (!MainDAL.DeleteAndRemoveItemFromCollection(baseKostenGroep, last, out foutTxt))
								{
									MessageBox.Show(MUI.Fout + ": " + foutTxt, MUI.WinMainRaming_WinMainRaming_PlakSettingAlgemeenErrorHeader,
										MessageBoxButton.OK, MessageBoxImage.Exclamation);
									return;
								}
							}

							if (!MainDAL.EntityToDb(clone, true, out foutTxt))
								MessageBox.Show(MUI.Fout + ": " + foutTxt, MUI.WinMainRaming_WinMainRaming_PlakSettingAlgemeenErrorHeader,
										MessageBoxButton.OK, MessageBoxImage.Exclamation);

							if (ucTree1.SelectedEntity != clone)
							{
								ucTree1.SelectEntity(clone);
							}
							
							ucList1.Display(clone);
							ucDetail1.EntityToUI(clone);
						}
					}
					
					else
					{
						// Reached for any other clipboard type and for an empty clipboard.
						throw new RnBExceptionOverig("onbekende conditie mbt " +
							currentEntity);
					}

					// Generieke update
					ucList1.Display(ucTree1.SelectedEntity);
					ucDetail1.EntityToUI(ucTree1.SelectedEntity);
					break;

				case "Delete":
					// Delete works on whatever the detail control shows, not on currentEntity from
					// the tree event.
					DoEditActie(enmEditActie.delete);
					break;

				default:
					throw new RnBExceptionOverig("nog niet geïmplementeerd");
			}

			RnbCursor.WaitOff(this);
		}

		/// <summary>
		/// Removes the estimate's node and its children from the tree only; nothing here deletes
		/// from the database. List and detail then follow whichever entity the tree selects next.
		/// </summary>
		private void CloseProject(KostenGroepEntity raming)
		{
			// remove entity, remove any children, and update instance in detail.
			ucTree1.DeleteNode(raming, true);
			ucList1.Display(ucTree1.SelectedEntity);
			ucDetail1.EntityToUI(ucTree1.SelectedEntity);
		}

		/// <summary>
		/// Shared by the tree's AddKostenPost mutation and the add edit action. The new standard
		/// post becomes the tree's selection, which list and detail then display.
		/// </summary>
		private void AddKostenPost(KostenGroepEntity kostenGroep)
		{
			var strDefaultNaam = MUI.NieuweKostenpost;
			try
			{
				var strKostenPost = MainDAL.AddKostenpost(kostenGroep, strDefaultNaam, enmKostenpostType.standaardPost);
				ucTree1.AddKostenpostNode(kostenGroep, strKostenPost, true);
				ucList1.Display(ucTree1.SelectedEntity);
				ucDetail1.EntityToUI(ucTree1.SelectedEntity);
			}
			catch (Exception)
			{
				// debug levert data-fout conditie
				throw;
			}
		}

		/// <summary>
		/// The detail control passes the group itself as sender. After MaakComplex the group is
		/// saved with false as second argument, and the save result is not checked. The estimate is
		/// then closed and fetched again by id, so every view is rebuilt for the new type.
		/// </summary>
		private void ucDetail1_KostengroepTypeComplexRequested(object sender, EventArgs e)
		{
			var kostengroep = (KostenGroepEntity)sender;
			kostengroep.MaakComplex();
			string foutTxt;
			MainDAL.EntityToDb(kostengroep, false, out foutTxt);

			CloseProject(kostengroep);
			DisplayEntity(kostengroep.KostenGroepId);
		}

		/// <summary>
		/// The lock dialog is modal. After OK, an unlocked session only needs the detail control
		/// redrawn; otherwise the estimate is closed and reloaded from the database by id. Cancel
		/// changes nothing.
		/// </summary>
		private void ucDetail1_VergrendelingRequested(object sender, EventArgs e)
		{
			var kostengroep = (KostenGroepEntity)sender;
			var win = new winVergrendeling();
			win.VergrendelbareEntity = kostengroep;

			// 1) The new window with the MainWindow as owner.
			win.Owner = ApplicationRnB.WinMain;
			win.ShowDialog();
			if (win.MessageBoxResult == MessageBoxResult.OK)
			{
				if (kostengroep.SessieOntgrendeld)
				{
					ucDetail1.EntityToUI(kostengroep);
				}
				else
				{
					CloseProject(kostengroep);
					DisplayEntity(kostengroep.KostenGroepId);
				}
			}
		}

		/// <summary>
		/// Gebruiker heeft een andere datataal ingesteld/geselecteerd. 
		/// Pas in de _hele applicatie_ de instellingen aan.
		/// </summary>
		private void UcDetail1_OnDataTaalChanged(object sender, EventArgs e)
		{
			// Pas de gebruiker interface aan. -> datataal is nu geschikt om nieuwe Entities toe te voegen.
			ucTree1.ChangeTaal();
		}

		/// <summary>
		/// The wait cursor covers building the large translation form and is cleared before
		/// ShowDialog, so the cursor is normal while the modal form is open. Afterwards the group
		/// is selected again and FireSelectedEntityChanged refreshes list and detail. The finally
		/// clears the cursor once more when an exception interrupts.
		/// </summary>
		private void UcDetail1_OnOpenVertaalformRequested(object sender, EventArgs e)
		{
			var kostengroep = (KostenGroepEntity)sender;

			try
			{
				RnbCursor.WaitOn(ApplicationRnB.WinMain);
				var win3 = new winVertaalformBig();
				win3.Owner = ApplicationRnB.WinMain;
				win3.EntityToUI(kostengroep, kostengroep.IsVergrendeld);
				RnbCursor.WaitOff(ApplicationRnB.WinMain);
				win3.SelectedEntityChangedByUI += winOuterVertaalForm_SelectedEntityChangedByUI;
				win3.ShowDialog();
				ucTree1.SelectEntity(kostengroep);
				ucTree1.FireSelectedEntityChanged();
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
			finally
			{
				RnbCursor.WaitOff(ApplicationRnB.WinMain);
			}
		}

		/// <summary>
		/// A phase is not shown directly in the tree or detail control, so both move to its phasing
		/// setting. Periods map to their post, as in the list handler. The list always displays the
		/// multilingual entity itself.
		/// </summary>
		private void winOuterVertaalForm_SelectedEntityChangedByUI(object sender, EventArgs e)
		{
			var multilingualEntity = (IMultilingualEntity)sender;

			// in lijst is selectie gewijzigd -> selecteer entity in kostenboompresentatie.
			// Datzelfde geldt ook voor de details.
			if (multilingualEntity is FaseEntity)
			{
				ucTree1.SelectEntity(((FaseEntity)multilingualEntity).SettingFasering);
				ucDetail1.EntityToUI(((FaseEntity)multilingualEntity).SettingFasering);
			}
			else
			{
				if (multilingualEntity is KostenPeriodeEntity)
				{ ucTree1.SelectEntity(((KostenPeriodeEntity)multilingualEntity).KostenPost); }
				else if (multilingualEntity is KostenPostEntity)
				{ ucTree1.SelectEntity(multilingualEntity); }
				else if (multilingualEntity is KostenGroepEntity)
				{ ucTree1.SelectEntity(multilingualEntity); }

				ucDetail1.EntityToUI((IEntityCore)multilingualEntity);
			}

			ucList1.Display(multilingualEntity);
		}

		private void ucDetail1_EditActieRequested(enmEditActie editActie)
		{
			DoEditActie(editActie);
		}

		/// <summary>
		/// De UI-detail-user-control vroeg om de selectie van de lijst te wijzigen.
		/// Vraag ik error bij eventueele editActie's.
		/// </summary>
		private void ucDetail1_KostenperiodeSelected(object sender, EventArgs e)
		{
			// The detail control passes the period itself as sender; setting the list's
			// SelectedEntity moves the list selection to it.
			ucList1.SelectedEntity = (KostenPeriodeEntity)sender;
		}

		/// <summary>
		/// De UI heeft het IsDirty gewijzigd - update dan consistent bij iedere control op de gebruiker interface.
		/// </summary>
		private void ucDetail1_DirtyChanged(object sender, EventArgs e)
		{
			// The sender carries the new dirty state as a boxed bool. While it is true, the tree
			// and both menus are disabled and the list is read-only, so the user cannot navigate
			// away from unsaved edits; AllowClosing reads the same IsDirty.
			var b = (bool)sender;
			ucTree1.IsEnabled = !b;
			ucList1.IsReadOnly = b;
			mnuMainVenstermenu.IsEnabled = !b;
			mnuMainButtonbar.IsEnabled = !b;
		}

		/// <summary>
		/// Zichtbaarheid van menu is wellicht aangepast mivb nieuwe entity.
		/// </summary>
		private void ucDetail1_EntityLoaded(object sender, EventArgs e)
		{
			// A null sender does nothing. A period finds its estimate through its post, a group
			// child through GetProject, and any other type throws. The basis-kentallen button is
			// always shown; the sensitivity analysis button follows the complex or simple
			// visibility of the estimate.
			var entity = (EntityBase)sender;
			if (entity != null)
			{
				KostenGroepEntity raming = null;
				if (entity is KostenPeriodeEntity)
				{
					raming = ((KostenPeriodeEntity)entity).KostenPost.GetProject();
				}
				else if (entity is IKostengroepChild)
				{
					raming = ((IKostengroepChild)entity).GetProject();
				}
				else
					throw new NotImplementedException();

				// Toon raming-type-afhankelijke knoppen dienovereenkomstig.
				var zichtbaarheidVolFuncKnoppen = WpfUtils.GetComplexEenvoudigVisibility(raming);
				btnBasisKentallen.Visibility = Visibility.Visible;
				btnGevAna.Visibility = zichtbaarheidVolFuncKnoppen;
			}
		}

		#region Public windows modal level
		/// <summary>
		/// Central handler for save, undo, copy, cut, add and delete; every case starts from the
		/// entity the detail control shows. It is reached from menus, WPF commands, the detail
		/// control and the per-textbox undo, so all edits follow one path.
		/// </summary>
		private void DoEditActie(enmEditActie editActie)
		{
			IEntityCore entity;
			enmPersistResult result;
			string outMessage;
			bool ok;
			string message;

			switch (editActie)
			{
				case enmEditActie.save:
					entity = ucDetail1.GetDisplayEntity(true);

					// Stap 1: Opslaan
					result = (entity.IsNew) ? enmPersistResult.InsertPersisted : enmPersistResult.UpdatePersisted;
					
					ok = MainDAL.EntityToDb(entity, true, out outMessage);
					if (ok)
					{
						if (result == enmPersistResult.InsertPersisted)
						{
							ucTree1.UpdateTreeviewItem(entity);
							ucList1.Display(entity);
						}
						else if (result == enmPersistResult.UpdatePersisted)
						{
							ucTree1.UpdateTreeviewItem(entity);
							ucList1.Display(entity);
						}
						else
							throw new NotImplementedException();

						// After a successful save, the dirty flag is cleared first to re-enable
						// tree and menus. The entity is then refetched so the detail control shows
						// exactly what the database now holds.
						ucDetail1.IsDirty = false;
						MainDAL.Refetch(entity);
						ucDetail1.EntityToUI(entity);
					}
					else
					{
						MessageBox.Show(outMessage, MUI.Opslaan + " " + ((INaam)entity).UserFriendlyTypeName,
							MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					break;

				case enmEditActie.undo:
					// Undo on a post first pulls all its periods back through MainDAL. A new
					// entity is removed from its parent collection, which is either a cost group
					// or a kental group, and then from the tree; list and detail move to the
					// tree's new selection. A stored entity is instead refetched and redisplayed.
					entity = ucDetail1.GetDisplayEntity(false);

					if (entity is KostenPostEntity)
					{
						MainDAL.PullALLPeriodeFromKostenperiodeRET((KostenPostEntity)entity);
					}

					if (entity.IsNew)
					{
						// als entity is toegevoegd je die weghalen uit collectie.
						if (entity is IKostengroepChild)
						{
							MainDAL.RemoveItemFromCollection(((IKostengroepChild)entity).KostenGroep, entity, false);
						}
						else if (entity is IKentalgroepChild)
						{
							MainDAL.RemoveItemFromCollection(((IKentalgroepChild)entity).KentalGroep, entity, false);
						}
						else
							throw new NotImplementedException();

						ucTree1.DeleteNode(entity, true);
						ucList1.SelectedEntity = ucTree1.SelectedEntity;
						ucDetail1.EntityToUI(ucTree1.SelectedEntity);
					}
					else
					{
						// als entity niet nieuw is, dan in feite undo's maken. er is slechts eenmaal iets op te slaan, dus dat moet
						// een nieuwe entity zijn. daarom nu niet optimaliseren - maar heel simpel de hele entity refreshen en weer
						// weergeven.
						if (entity is SettingFaseringEntity)
						{
							((SettingFaseringEntity)entity).Fase.GetMultiManyToOne((SettingFaseringEntity)entity);
							((EntityCollectionBase<FaseEntity>)((SettingFaseringEntity)entity).Fase).RemovedEntitiesTracker = null;
						}
						else if (entity is SettingAlgemeenEntity)
						{
							// [1] RemovedEntityTracker verwijderen, zodat de entities niet verwijderd worden uit de database.
							((SettingAlgemeenEntity)entity).AlgInvoerItem.GetMultiManyToOne((SettingAlgemeenEntity)entity);
							((EntityCollectionBase<AlgInvoerItemEntity>)((SettingAlgemeenEntity)entity).AlgInvoerItem).RemovedEntitiesTracker = null;

							((SettingAlgemeenEntity)entity).AlgParticipant.GetMultiManyToOne((SettingAlgemeenEntity)entity);
							((EntityCollectionBase<AlgParticipantEntity>)((SettingAlgemeenEntity)entity).AlgParticipant).RemovedEntitiesTracker = null;
						}
						else if (entity is SettingFinancieelEntity)
						{
							((SettingFinancieelEntity)entity).Inflatie.GetMultiManyToOne((SettingFinancieelEntity)entity);
							((EntityCollectionBase<InflatieEntity>)((SettingFinancieelEntity)entity).Inflatie).RemovedEntitiesTracker = null;
						}

						MainDAL.Refetch(entity);
						ucDetail1.EntityToUI(entity);
					}
					ucDetail1.IsDirty = false;

					break;

				// Copy and cut here behave exactly like the tree's Cut/Copy mutations; only the
				// source of the entity differs.
				case enmEditActie.copy:
					entity = ucDetail1.GetDisplayEntity(false);
					OrmEntityClipboard.EntityOnClipboard = entity;
					OrmEntityClipboard.IsCopying = true;
					break;

				case enmEditActie.cut:
					entity = ucDetail1.GetDisplayEntity(false);
					OrmEntityClipboard.EntityOnClipboard = entity;
					OrmEntityClipboard.IsCopying = false;
					break;

				// Add always creates a standard post: inside the shown group, or inside the parent
				// group of a shown group child. Any other type adds nothing.
				case enmEditActie.add:
					entity = ucDetail1.GetDisplayEntity(false);
					if (entity is KostenGroepEntity)
					{
						AddKostenPost((KostenGroepEntity)entity);
					}
					else if (entity is IKostengroepChild)
					{
						AddKostenPost(((IKostengroepChild)entity).KostenGroep);
					}
					break;

				// A period is replaced by its post, so deleting from a period removes the whole
				// post. ValidateDeleteEntity runs before the confirmation, and its message
				// explains a refusal. The prompt reads "<type> '<entity>' <warning>.", and only OK
				// deletes from the database and from the parent group's collection. The tree, list
				// and detail are updated only after that succeeds.
				case enmEditActie.delete:
					entity = ucDetail1.GetDisplayEntity(false);
					// Error? Messagebox eerst indien kostenpost->kostenperiode
					if (entity is KostenPeriodeEntity)
					{
						entity = ((KostenPeriodeEntity)entity).KostenPost;
					}

					// Valideer eerst afhankelijke tabellen, indien usereisen van toepassing:
					if (MainDAL.ValidateDeleteEntity(entity, out message))
					{
						if (MessageBox.Show(string.Format("{0} '{1}' {2}.",
							((INaam)entity).UserFriendlyTypeName,
							entity,
							MUI.volledigeVerwijderingWarning),
							MUI.VerwijderenItem,
							MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
							if (MainDAL.DeleteAndRemoveItemFromCollection(((IKostengroepChild)entity).KostenGroep, entity, out message))
							{
								ucTree1.DeleteNode(entity, true);
								ucList1.Display(ucTree1.SelectedEntity);
								ucDetail1.EntityToUI(ucTree1.SelectedEntity);
							}
							else
							{
								MessageBox.Show(MUI.Fout + ": " + message, MUI.VerwijderenItem,
									MessageBoxButton.OK, MessageBoxImage.Exclamation);
							}
					}
					else
					{
						MessageBox.Show(message, MUI.VerwijderenItem,
							MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					break;

				default:
					throw new RnBExceptionOverig("nog niet geïmplementeerd");
			}
		}
		#endregion

		#region generieke drag-drop logica
		/// <summary>
		/// Reordering by drag-drop works only among children of the same parent; other drops show
		/// DragDropWarning and stop. For posts, a target that is not a post is passed as null to
		/// SortNrMoveBefore. After sorting, the tree reorders, selects the moved node and fires the
		/// change event so list and detail follow.
		/// </summary>
		private void ucTree1_MoveSortRequested(IKostengroepChild targetEntity, IKostengroepChild objectToMove)
		{
			if (objectToMove is KostenPostEntity)
			{
				// In een oogopslag: deel 1 van 2 (deel 2 volgt beneden in deze methode)
				// Vanwege consistentie moest ook deze (verouderde) code worden aangepast:
				if (targetEntity.KostenGroep != objectToMove.KostenGroep)
				{
					MessageBox.Show(MUI.DragDropWarning,
						MUI.Info, MessageBoxButton.OK, MessageBoxImage.Information);
					return;
				}

				// Stap 1: refresh collectie op basis van nieuw ingevoegde entiteit (op orm-niveau).
				// om nep parameter te verhullen.
				KostenPostEntity targetEntity2;
				if (targetEntity is KostenPostEntity)
					targetEntity2 = (KostenPostEntity)targetEntity;
				else
					targetEntity2 = null;
				MainDAL.SortNrMoveBefore(objectToMove.KostenGroep.KostenPost, (KostenPostEntity)objectToMove, targetEntity2, true);

				// Stap 2: mbv onderstaande methode update treemodel, maar zelfde properties
				// blijven daardoor behouden. (discutabel, maar bespaart overhead voor data-fout conditie)
				ucTree1.ReOrder((KostenPostEntity)objectToMove);

				// Stap 3: selecteer na sort logisch verplaatste node (passief door SelectedItemChangedByUser te vuren).
				ucTree1.SelectEntity((IEntityCore)objectToMove);
				ucTree1.FireSelectedEntityChanged();
			}
			else if (objectToMove is KostenGroepEntity)
			{
				// Dropping a group onto its own parent group passes a null target. Any other
				// target must share the moved group's parent, and only a group target is passed on
				// as the entity to move before.
				KostenGroepEntity targetEntity2;
				if (targetEntity is KostenGroepEntity && targetEntity == objectToMove.KostenGroep)
				{
					targetEntity2 = null;
				}
				else
				{
					if (targetEntity is KostenGroepEntity)
					{ targetEntity2 = (KostenGroepEntity)targetEntity; }
					else
					{ targetEntity2 = null; }

					if (targetEntity.KostenGroep != objectToMove.KostenGroep)
					{
						MessageBox.Show(MUI.DragDropWarning,
							MUI.Info, MessageBoxButton.OK, MessageBoxImage.Asterisk);
						return;
					}
				}

				MainDAL.SortNrMoveBefore(objectToMove.KostenGroep.KostenGroepChildren, (KostenGroepEntity)objectToMove, targetEntity2, true);
				ucTree1.ReOrder((KostenGroepEntity)objectToMove);
				ucTree1.SelectEntity((IEntityCore)objectToMove);
				ucTree1.FireSelectedEntityChanged();
			}
			else
				throw new NotImplementedException();
		}

		/// <summary>
		/// The target should already be the tree's selection. If it is not, all three views are
		/// moved to it first, so the confirmations and refreshes in ApplyBasiskental act on the
		/// right entity.
		/// </summary>
		private void ucTree1_ApplyKentalRequested(IEntityCore targetEntity, KentalEntity kental)
		{
			// Normaliter moeten er altijd beide overeen komen.
			// Risico: is er in de applicatie iets fout gegaan, dan is dit het (eenvoudige) vangnet.
			if (ucTree1.SelectedEntity != targetEntity)
			{
				ucTree1.SelectEntity(targetEntity);
				ucList1.Display(targetEntity);
				ucDetail1.EntityToUI(targetEntity);
			}

			ApplyBasiskental(targetEntity, kental);
		}
		#endregion

		#region massa-hack-icm-prijsverhogingen
		/// <summary>
		/// Kentallen applied from the basis-kentallen window only act when the list's selection is
		/// a period. Focus then returns to the main window.
		/// </summary>
		private void WinBasiskental_ApplyKentalRequested(KentalEntity kental)
		{
			if (ucList1.SelectedEntity is KostenPeriodeEntity)
			{
				ApplyBasiskental(ucList1.SelectedEntity, kental);
				this.Focus();
			}
		}
		#endregion
		#region Lange methodes
		/// <summary>
		/// The price year comes from the project of the kental's own group, and without one the
		/// kental is refused. The inflation factor is 1 when the kental has neither a minimum nor a
		/// maximum cost per time, and also when the years are equal. Otherwise it is computed from
		/// the target's financial settings, from the kental's year to the estimate's year. For
		/// example, a kental at 2015 applied to an estimate at 2020 calls GetInflatiefactor(2015,
		/// 2020).
		/// </summary>
		private void ApplyBasiskental(IEntityCore targetEntity, KentalEntity kental)
		{
			var prijspeilBasiskental = kental.KentalGroep.GetProject().JaarPrijspeil;

			#region Error handling!
			// -- >> Datasom waarop de kentallen gezet worden
			// -- >> Alleen voor complexe ramingen
			if (prijspeilBasiskental == null)
			{
				MessageBox.Show(string.Format(MUI.WinMainRaming_ApplyBasiskentaError1,
					kental.KentalGroep.ToString()), MUI.Fout,
					MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return;
			}
			#endregion
			var targetPrijspeil = kental.KentalGroep.GetProject().JaarPrijspeil.Value;
			SettingFinancieelEntity fiSettings;
			#region Verzamel SettingFinancieelEntity
			// The financial settings are looked up from the target, which must be a period, post
			// or group; any other type gets one of two messages and nothing is applied.
			if (targetEntity is KostenPeriodeEntity)
				fiSettings = ((KostenPeriodeEntity)targetEntity).GetSettingFinancieel();
			else if (targetEntity is KostenPostEntity)
				fiSettings = ((KostenPostEntity)targetEntity).GetSettingFinancieel();
			else if (targetEntity is KostenGroepEntity)
				fiSettings = ((KostenGroepEntity)targetEntity).GetSettingFinancieel();
			else
			{
				if (targetEntity is IKostengroepChild)
				{
					// Atributen targetEntity in combinatie met IKostengroepChild levert
					// nette foutmelding? mbt hierarchie conditie. Niet persé. Nu wel.
					MessageBox.Show(String.Format(MUI.WinMainRaming_ApplyBasiskentalError2Message,
						((IKostengroepChild)targetEntity).UserFriendlyTypeName),
						MUI.WinMainRaming_ApplyBasiskentalErrorHeader,
						MessageBoxButton.OK, MessageBoxImage.Information);
				}
				else
				{
					MessageBox.Show(MUI.WinMainRaming_ApplyBasiskentalError3Message, 
						MUI.WinMainRaming_ApplyBasiskentalErrorHeader,
						MessageBoxButton.OK, MessageBoxImage.Information);
				}
				return;
			}
			#endregion

			#region Prijspeilcorrectie
			var prijspeilCorrectieTxt = string.Empty;
			double inflatiefactor;
			// "Tabellen zijn leeg": wees coulant, corrigeer factor naar 1.
			// OF: er zijn _hogere kentallen, maar geen inflatie van toepassing.
			if (kental.HasKostenPerKeerMin == false && kental.HasKostenPerKeerMax == false)
			{
				inflatiefactor = 1.0;
			}
			// Gelijk prijspeil = inflatiefactor niet ophogen.
			else if (fiSettings.JaarPrijspeil == targetPrijspeil)
			{
				inflatiefactor = 1.0;
				prijspeilCorrectieTxt += "\n\n" + string.Format(MUI.WinMainRaming_ApplyBasiskentalPrijspeilcorrectieMessage1, targetPrijspeil);
			}
			else
			{
				var inflatieCalc = new InflatieCorrectieCalculator(fiSettings, null);
				inflatiefactor = inflatieCalc.GetInflatiefactor(targetPrijspeil, fiSettings.JaarPrijspeil);
				prijspeilCorrectieTxt += "\n\n" + string.Format(MUI.WinMainRaming_ApplyBasiskentalPrijspeilcorrectieMessage2, targetPrijspeil, fiSettings.JaarPrijspeil, inflatiefactor);
			}
			#endregion

			var msg = string.Empty;
			var kentallenbestand = DbManagerKentallenFile.GetSdfBestandsLocatieEx;
			// doBatchUpdate decides whether list and detail are refreshed. It is forced to false
			// for periods and then set from the result of ApplyBasisKental.
			var doBatchUpdate = true; 

			#region if KostenPeriode
			if (targetEntity is KostenPeriodeEntity)
			{
				// Kopieren model van fasering naar periode.
				doBatchUpdate = false;
				// For a phased period that is one of several in its post, Yes applies the kental
				// to the whole post, No to this period only, and Cancel stops with a notice. A
				// phased single period gets Yes/No, and an unphased period gets OK/Cancel. In
				// every case the views refresh only when the apply call returned true.
				if (((KostenPeriodeEntity)targetEntity).FaseId != null)
				{
					// (veel voorkomend: fase1=CV hoog, fase2 niet relevant)

					var  selectedKostenPost = ((KostenPeriodeEntity)targetEntity).KostenPost;
					if (selectedKostenPost.KostenPeriode.Count > 1)
					{
						msg = String.Format(MUI.WinMainRaming_ApplyBasiskentalQuestion1,
							kental.Naam, selectedKostenPost.Naam, ((KostenPeriodeEntity)targetEntity).GetFase().MultilingualExtender.Naam);
						
						msg += prijspeilCorrectieTxt;

						msg += "\n\n" + MUI.WinMainRaming_ApplyBasiskentalQuestionRemark;

						switch (MessageBox.Show(msg, MUI.WinMainRaming_ApplyBasiskentalErrorHeader, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
						{
							case MessageBoxResult.Cancel:
								MessageBox.Show(MUI.BewerkingGeannuleerd, MUI.WinMainRaming_ApplyBasiskentalErrorHeader, MessageBoxButton.OK, MessageBoxImage.Information);
								return;
							case MessageBoxResult.Yes:
								doBatchUpdate = MainDAL.ApplyBasisKental(selectedKostenPost, kental, kentallenbestand, inflatiefactor);
								break;
							case MessageBoxResult.No:
								doBatchUpdate = MainDAL.ApplyBasisKental((KostenPeriodeEntity)targetEntity, kental, kentallenbestand, inflatiefactor);
								break;
							default:
								throw new NotImplementedException();
						}
					}
					else
					{
						msg = string.Format(MUI.WinMainRaming_ApplyBasiskentalQuestion2, kental.Naam, ((KostenPeriodeEntity)targetEntity).GetFase().MultilingualExtender.Naam,
							selectedKostenPost.Naam);
						msg += prijspeilCorrectieTxt;
						msg += "\n\n" + MUI.WinMainRaming_ApplyBasiskentalQuestionRemark;
						if (MessageBox.Show(msg, MUI.WinMainRaming_ApplyBasiskentalErrorHeader, MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
							doBatchUpdate = MainDAL.ApplyBasisKental((KostenPeriodeEntity)targetEntity, kental, kentallenbestand, inflatiefactor);
					}

					////////////////
					// UPDATE FORM//
					////////////////
					if (doBatchUpdate)
					{
						ucList1.Display(ucList1.SelectedEntity);
						ucDetail1.EntityToUI(ucList1.SelectedEntity);
					}
				}
				else
				{
					msg = String.Format(MUI.WinMainRaming_ApplyBasiskentalQuestion3b,
						kental.Naam,
						((KostenPeriodeEntity)targetEntity).KostenPost.Naam);
					msg += prijspeilCorrectieTxt;

					
					if (MessageBox.Show(msg, MUI.WinMainRaming_ApplyBasiskentalErrorHeader, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
						doBatchUpdate = MainDAL.ApplyBasisKental((KostenPeriodeEntity)targetEntity, kental, kentallenbestand, inflatiefactor);
					////////////////
					// UPDATE FORM//
					////////////////
					if (doBatchUpdate)
					{
						ucList1.Display(ucList1.SelectedEntity);
						ucDetail1.EntityToUI(ucList1.SelectedEntity);
					}
				}
			}
			#endregion

			#region if KostenPost
			else if (targetEntity is KostenPostEntity)
			{
				// For a post, the question text depends on whether the post is phased, and a
				// shared suffix is appended. OK applies the kental to the whole post, and a true
				// result refreshes list and detail.
				var msgAddOnMsbx = string.Format("\n\n({0})", MUI.WinMainRaming_ApplyBasiskentalQuestion3suffix);

				if (((KostenPostEntity)targetEntity).IsGefaseerd)
					msg = String.Format(MUI.WinMainRaming_ApplyBasiskentalQuestion3a,
						kental.Naam,
						((KostenPostEntity)targetEntity).Naam);
				else
					msg = String.Format(MUI.WinMainRaming_ApplyBasiskentalQuestion3b,
						kental.Naam,
						((KostenPostEntity)targetEntity).Naam);

				msg = msg + msgAddOnMsbx;
				msg += prijspeilCorrectieTxt;
				
				if (MessageBox.Show(msg, MUI.WinMainRaming_ApplyBasiskentalErrorHeader, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
					if (MainDAL.ApplyBasisKental((KostenPostEntity)targetEntity, kental, kentallenbestand, inflatiefactor))
					{
						ucList1.Display(ucList1.SelectedEntity);
						ucDetail1.EntityToUI(ucList1.SelectedEntity);
					}
			}
			#endregion

			#region if KostenGroep
			else if (targetEntity is KostenGroepEntity)
			{
				// A group cannot take a kental directly, so a new standard post named "<prefix>
				// <kental name>" is added under it and receives the kental. That post becomes the
				// tree's selection and the detail entity, and the closing save therefore stores
				// the new post. The result of ApplyBasisKental is not checked on this path.
				KostenGroepEntity bNodige = (KostenGroepEntity)targetEntity;
				KostenPostEntity newEntity;

				msg = String.Format(MUI.WinMainRaming_ApplyBasiskentalQuestion4,
					bNodige.Naam,
					kental.Naam);
				msg += prijspeilCorrectieTxt;

				if (MessageBox.Show(msg, MUI.WinMainRaming_ApplyBasiskentalErrorHeader, MessageBoxButton.OKCancel, MessageBoxImage.Information) == MessageBoxResult.OK)
				{
					// Voeg kostenpost toe, tbv doorsluis kentallenfaseringen.
					newEntity = MainDAL.AddKostenpost(bNodige, string.Format("{0} {1}", MUI.WinMainRaming_ApplyBasiskentalPostOpBasisVan, kental.Naam), enmKostenpostType.standaardPost);
					MainDAL.ApplyBasisKental(newEntity, kental, kentallenbestand, inflatiefactor);
					ucTree1.AddKostenpostNode(bNodige, newEntity, true);

					ucList1.Display(ucTree1.SelectedEntity);
					ucDetail1.EntityToUI(ucTree1.SelectedEntity);

					DoEditActie(enmEditActie.save);
				}
			}
			#endregion

			else
				throw new NotImplementedException();
		}
		#endregion
		#region commandbindings (want typerend voor WPF / on-board editfasciliteiten)
		/// <summary>
		/// Whether Save, Undo, Delete, Copy or New is enabled is decided entirely by the detail
		/// control.
		/// </summary>
		private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = ucDetail1.AllowCommandExecution(e.Command);
		}

		/// <summary>
		/// Each supported command maps to one edit action; any other command throws and ends up in
		/// HandleException. e.Handled is set only when the action completed without an exception.
		/// </summary>
		private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				if (e.Command == ApplicationCommands.Save)
				{
					DoEditActie(enmEditActie.save);
				}
				else if (e.Command == ApplicationCommands.Undo)
				{
					DoEditActie(enmEditActie.undo);
				}
				else if (e.Command == ApplicationCommands.Delete)
				{
					DoEditActie(enmEditActie.delete);
				}
				else if (e.Command == ApplicationCommands.Copy)
				{
					DoEditActie(enmEditActie.copy);
				}
				else if (e.Command == ApplicationCommands.New)
				{
					DoEditActie(enmEditActie.add);
				}
				else
				{
					throw new NotImplementedException();
				}
				e.Handled = true;
			}
			catch (Exception ex)
			{
				ApplicationRnB.HandleException(ex);
			}
		}
		#endregion

		#region XML-resources (toolbar etc) event handlers
		#region TextboxEx

		/// <summary>
		/// Gebruiker wil wijzigingen ongedaan maken per-control (eigen event).
		/// </summary>
		private void TextBoxExOngedaanClick(object sender, RoutedEventArgs e)
		{
			// The per-textbox undo reverts the whole entity shown in the detail control, and only
			// when the detail control currently allows the Undo command.
			if (ucDetail1.AllowCommandExecution(ApplicationCommands.Undo))
				DoEditActie(enmEditActie.undo);
		}
		#endregion
		#region Button, menu,
		/// <summary>
		/// Used as a guard by the report, calculation and analysis buttons; the message box uses
		/// the window title as its caption.
		/// </summary>
		private bool CheckRamingGeopend()
		{
			if (ucTree1.SelectedKostengroep == null)
			{
				MessageBox.Show(MUI.WinMainRaming_ErIsGeenRamingIngeladen, Title,
					MessageBoxButton.OK, MessageBoxImage.Information);
				return false;
			}
			return true;
		}


		#region Rapportages (excel)
		/// <summary>
		/// The report dialog is modal and bound to the selected group's project. Start year and
		/// number of years are passed only when the budget report is included, and null otherwise.
		/// The task receives no dispatcher here, so its callback relies on UpdateUIonMainThread to
		/// reach the UI thread.
		/// </summary>
		private void btnOpstellenExcelRap_Click(object sender, RoutedEventArgs e)
		{
			winRapportageDialog dialog;
			TaskOpstellenExcelRap task;
			TaskThreadedRunCallbackDeleg callback = null;

			if (CheckRamingGeopend())
			{
				var ramingTest = ucTree1.SelectedKostengroep.GetProject();
				dialog = new winRapportageDialog();
				// 1) The new window with the MainWindow as owner.
				dialog.Owner = ApplicationRnB.WinMain;
				dialog.Project = ucTree1.SelectedKostengroep.GetProject();
				dialog.ShowDialog();

				if (dialog.MessageBoxResult == MessageBoxResult.OK)
				{
					if (callback == null)
						callback = delegate
						{
							UpdateUIonMainThread();
						};

					task = new TaskOpstellenExcelRap(callback, null);
					task.Run(ucTree1.SelectedKostengroep.GetProject(),
						string.Empty,
						string.Empty,
                        dialog.IncludeNCWRap,
                        dialog.IncludeBegrotingsrap,
                        dialog.IncludeBegrotingsrap ? dialog.StartNazorgjaar : null,
						dialog.IncludeBegrotingsrap ? dialog.AantalJaar : null,
						dialog.PrijsPeiltype,
						dialog.JaarTypeRapportage);
				}
			}
		}
		#endregion
		#region Berekeningen
		/// <summary>
		/// The NCW calculation runs as a task on the whole estimate, and the negated lock state of
		/// the estimate is passed as its third argument. When it finishes, the callback refreshes
		/// the views through the dispatcher.
		/// </summary>
		private void btnBerekenenNCW_Click(object sender, RoutedEventArgs e)
		{
			// Berekenen risico m.b.v. DLL
			KostenGroepEntity raming;
			TaskBerekenenNcw task;
			TaskThreadedRunCallbackDeleg callback = null;

			if (CheckRamingGeopend())
			{
				raming = ucTree1.SelectedKostengroep.GetProject();
				if (callback == null)
					callback = delegate
					{
						UpdateUIonMainThread();
					};
				task = new TaskBerekenenNcw(true, callback, this.Dispatcher);
				task.Run(raming, true, !raming.IsVergrendeld, null);
			}
		}

		/// <summary>
		/// May be called from a task thread, so the refresh is marshalled through
		/// Dispatcher.Invoke. Selecting the already selected entity again re-applies the tree
		/// selection after the recalculation.
		/// </summary>
		private void UpdateUIonMainThread()
		{
			// update UI omdat hoofddraad faseringsberekeningen heeft gedaan 
			this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
			{
				ucList1.Display(ucTree1.SelectedEntity);
				ucDetail1.EntityToUI(ucTree1.SelectedEntity);
				ucTree1.SelectEntity(ucTree1.SelectedEntity);
			}));
		}
		#endregion
		#region Gevoeligheidsanalyse
		/// <summary>
		/// Opens the sensitivity analysis non-modally for the selected group, owned by the main
		/// window so it stays above it.
		/// </summary>
		private void btnGevAna_Click(object sender, RoutedEventArgs e)
		{
			if (CheckRamingGeopend())
			{
				new winGevoelighAna { Kostengroep = ucTree1.SelectedKostengroep, Owner = ApplicationRnB.WinMain }.Show();
			}
		}
		#endregion
		#endregion
		#region Display
		/// <summary>
		/// Copies the checkbox state into the list's option for showing posts from all child
		/// groups.
		/// </summary>
		private void chkToonOnderliggenKostenposten_CheckedChanged(object sender, RoutedEventArgs e)
		{ ucList1.IncludeAllChildKostenposten = chkToonOnderliggenKostenposten.IsChecked.Value; }

		/// <summary>
		/// Copies the checkbox state into the list's option for sorting by NCW.
		/// </summary>
		private void chkSortOnNCW_CheckedChanged(object sender, RoutedEventArgs e)
		{ ucList1.SortOnNCW = chkSortOnNCW.IsChecked.Value; }
		#endregion
		#region Instellingen, algemeen
	    /// <summary>
	    /// The culture window opens non-modally, owned by the main window.
	    /// </summary>
	    private void btnApplicatieTaal_Click(object sender, RoutedEventArgs e)
	    {
            new winAppCulture { Owner = ApplicationRnB.WinMain }.Show();
	    }
		#region About-menu-item
		/// <summary>
		/// The about window opens non-modally and without an owner.
		/// </summary>
		private void btnShowAbout_Click(object sender, RoutedEventArgs e)
		{
			var winAbout = new Main.winAbout();
			winAbout.Show();
		}
		#endregion
		#endregion
		#endregion

		#region Diverse events
		/// <summary>
		/// Dragging over an inactive window gives it focus so it can take the drop; errors appear
		/// in a message box.
		/// </summary>
		private void WinMainRaming_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				if (!IsActive) Focus();
			}
			catch (Exception err)
			{
                MessageBox.Show(MUI.Fout + ": " + err.Message, MUI.Fout, MessageBoxButton.OK, MessageBoxImage.Stop);
			}
		}

		/// <summary>
		/// Closing is allowed only when the detail control is not dirty. It first removes orphaned
		/// multilingual text records over a new connection, then closes the static basis-kentallen
		/// window and shuts the application down. Otherwise a message explains the block and the
		/// close is cancelled.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			if (AllowClosing)
			{
				// Stap 1: Cleanup
				var conn = OrmRaming.HelperClasses.DbUtils.CreateConnection();
				MLTekstCleaner.DeleteGhostMLTekstRecords(conn);

				// Closing winBasiskentallen, so app stops.
				winBasiskentallen.CloseForm();

				ApplicationRnB.ShutDown();
			}
			else
			{
				MessageBox.Show(MUI.AfsluitBlokkadeError, MUI.Afsluiten + " " + Title,
					MessageBoxButton.OK, MessageBoxImage.Asterisk);
				e.Cancel = true;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// True exactly when the detail control has no unsaved changes; Window_Closing reads it to
		/// decide whether to cancel.
		/// </summary>
		public bool AllowClosing
		{
			get { return (!ucDetail1.IsDirty) ; }
		}
		#endregion
	}
}
