/*
 * Provides an abstract WPF window for managing data files that holds two lists: entities in the
 * active main data file (lvwEntities) and entities in a second exchange file
 * (lvwUitwisselEntities). Subclasses supply the entity-specific parts through the abstract
 * members, such as loading a list, deleting, adding, duplicate-name checks and marking an entity
 * as new. All database work goes through one shared IDbManagerBase, which can only point at one
 * file at a time. Each exchange-file operation therefore saves ActualConnectionString, switches to
 * the exchange file, works there, and restores the saved string in a finally block. The caller
 * reads MessageBoxResult and SelectedEntityId after the window hides itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmKentallen.EntityClasses;


namespace Renneno.RnB.WpfGui.Filemanagers
{
	/// <summary>
	/// Interaction logic for FilemanagerRnbBASE.xaml
	/// </summary>
	public abstract partial class FilemanagerRnbBASE : Window
	{
        /// <summary>
        /// Result that the caller reads after the window hides: Cancel from the cancel button, OK
        /// from a successful OpenEntity, and the enum default None if neither has run.
        /// </summary>
        MessageBoxResult m_messageboxResult;
		/// <summary>
		/// Single database manager shared by the main-file and exchange-file operations. Its active
		/// connection is switched back and forth, which is why ActualConnectionString is saved and
		/// restored around each exchange-file action.
		/// </summary>
		Renneno.RnB.WpfGui.DbManagers.IDbManagerBase m_dbManager; 

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		#region constructor en properties

		protected abstract Renneno.RnB.WpfGui.DbManagers.IDbManagerBase GetDBManager();
		/// <summary>
		/// Singular display name of the entity type, used in column headers and in message texts
		/// and captions.
		/// </summary>
		protected abstract string ItemNaam { get; }
		/// <summary>
		/// Plural display name, used in the window title and file dialog captions and filters.
		/// </summary>
		protected abstract string ItemsNaam { get; }
		/// <summary>
		/// Checks whether an entity with this name already exists in whatever database is connected
		/// when it is called. Import calls it after restoring the main connection, while export
		/// calls it with the exchange file still connected.
		/// </summary>
		protected abstract bool EntityNaamBestaatAl(string naam);
		/// <summary>
		/// The setter is what switches the shared manager back to a saved connection in the finally
		/// blocks below. An empty or null value is treated as having no main data file connected.
		/// </summary>
		protected abstract string ActualConnectionString { get; set; }
		/// <summary>
		/// Called before saving an entity into the other file, so that the save inserts a copy
		/// instead of updating a row that only exists in the source file.
		/// </summary>
		protected abstract void MarkEntityAsNew(EntityBase source);
		/// <summary>
		/// Name of the embedded resource copied when a new empty data file is created. Its text
		/// after the first dot also serves as the file extension.
		/// </summary>
		protected abstract string DefaultFilename { get; }
		protected abstract void DeleteEntity();
		/// <summary>
		/// When true, the selected entity may not be opened or deleted from the main list.
		/// </summary>
		protected abstract bool IsAlGeladen { get; }
		/// <summary>
		/// When false, a newly created main data file is written but not connected.
		/// </summary>
		protected abstract bool WisselenDatafileToegestaan { get; }
		public abstract Guid SelectedEntityId { get; }
		protected abstract void AddEntity();

		/// <summary>
		/// GetDBManager is called here, before the derived constructor body runs, so an override
		/// must not depend on fields set in that body. SetLabels needs m_dbManager, so it must come
		/// after GetDBManager.
		/// </summary>
		public FilemanagerRnbBASE()
		{
			InitializeComponent();
            // The window starts at single width with the exchange panel hidden. Expanding the
            // exchange expander doubles the width.
            Width = MinWidth;
            this.pnlUitwisselbestandProjecten.Visibility = Visibility.Hidden;
			
			m_dbManager = GetDBManager();
			SetLabels();
		
			lblBlokkadeInfo.Visibility = Visibility.Hidden;
			statusbar1.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Fills the title and the column headers of both lists. Overrides that need the manager
		/// must call it only after m_dbManager is set, since the constructor calls it.
		/// </summary>
		virtual protected void SetLabels()
		{
            Title = MUI.Bestandsbeheer + ' ' + ItemsNaam.ToLower();
			
			lblCurrentDataFile.Text		= m_dbManager.CurrentAppSettingsSdfFileBestand;
			colLvw1.Header					= ItemNaam;
			colLvwFlags1.Header				= MUI.Taal;
	
			colLvw2.Header					= ItemNaam;
			colLvwFlags2.Header				= MUI.Taal;
		}

		/// <summary>
		/// Takes everything after the first dot, for example "x.abc" gives "abc" and "a.b.c" gives
		/// "b.c". With no dot, IndexOf returns -1, so the whole name is returned.
		/// </summary>
		virtual protected string DefaultFileExtension
		{
			get { return DefaultFilename.Substring(DefaultFilename.IndexOf('.') + 1); }
		}

		/// <summary>
		/// Connects through the manager's overload that takes no file name, then fills the main
		/// list. Returns false and shows the error text when the connection fails. Otherwise it
		/// returns the result of EntityToUI.
		/// </summary>
		public bool FetchFromDefaultDatafile_And_EntityToUI()
		{
			string errMessage = string.Empty;

			if (m_dbManager.ConnectToDb(out errMessage))
				return EntityToUI(null, lvwEntities);
			else
			{
                MessageBox.Show(	errMessage,
									MUI.FilemanagerRnbBASE_KoppelingDatafileMislukt, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return false;
			}
		}
		#endregion //constructor en properties

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		#region Public Entity stuff
        public MessageBoxResult MessageBoxResult
        {
            get{return m_messageboxResult;}
        }
		#endregion //Public Entity stuff

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		#region UI stuff

		private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Double-clicking a row has the same effect as the open button.
			OpenEntity();
		}

		private void btnOpenEntity_Click(object sender, RoutedEventArgs e)
		{
			OpenEntity();
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
            // The window is hidden rather than closed, so the caller can still read the result
            // from this instance.
            m_messageboxResult = MessageBoxResult.Cancel;
			this.Hide();
		}

		private void btnAddEntity_Click(object sender, RoutedEventArgs e)
		{
			// Adding needs a connected main data file. Without a connection string, the user is
			// warned and nothing is added.
			if (String.IsNullOrEmpty(ActualConnectionString))
			{
                MessageBox.Show(MUI.FilemanagerRnbBASE_ErrorKoppelingNietBeschikbaar, MUI.FilemanagerRnbBASE_ControleKoppeling, MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			AddEntity();
		}

		private void btnDeleteEntity_Click(object sender, RoutedEventArgs e)
		{
			// One handler serves both delete buttons, and the sender picks the target. A delete
			// from the main list is refused when nothing is selected or when IsAlGeladen is true.
			if (sender == this.btnDeleteFromMain)
			{
				if (lvwEntities.SelectedIndex == -1)
				{
					MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_VerwijderError1, ItemNaam),
										MUI.Verwijderen + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
				}
				if (this.IsAlGeladen)
				{
					MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_VerwijderError2, ItemNaam),
										MUI.Verwijderen + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
				}
				DeleteEntity();
			}
			else if (sender == btnDeleteFromUitwissel)
				DeleteEntityUitUitwisselbestand();
		}

		private void btnOpenFileDialog_Click(object sender, RoutedEventArgs e)
		{
			// The dialog starts at the current data file if it exists, otherwise in the user's
			// Personal folder. With extension "abc", the filter becomes "<label> <items>
			// (*.abc)|*.abc".
			string filename = m_dbManager.CurrentAppSettingsSdfFileBestandExists ?
								m_dbManager.CurrentAppSettingsSdfFileBestand :
								Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			string sdfFile = Main.ApplicationRnB.BrowseDataFileOpen(MUI.FilemanagerRnbBASE_OpenRnBdatafile+ ' '+ ItemsNaam,
																	string.Format("{0} {1} (*.{2})|*.{2}", MUI.FilemanagerRnbBASE_RnBdatafile, ItemsNaam, DefaultFileExtension),
																	filename);
			// An empty result is ignored inside ConnectToSpecificDatafile. A chosen file becomes
			// the main connection and refreshes the main list.
			ConnectToSpecificDatafile(sdfFile);
		}

		private void btnOpenFileDialogUitwissel_Click(object sender, RoutedEventArgs e)
		{
			string sdfFile = BrowseForUitwisselBestand();

			// An empty string from the browse dialog means no file was chosen, so the connection
			// and the buttons stay as they were.
			if (sdfFile != string.Empty)
			{
				ConnectUitwisselbestand(sdfFile);
				EnableExportImportButtons();
			}
			
		}
		
		private void expanderUitwisselfile_Expanded(object sender, RoutedEventArgs e)
		{
			// The exchange panel is only usable with a main connection. Without one, the expander
			// is collapsed again and the event is marked handled.
			if (String.IsNullOrEmpty(ActualConnectionString))
			{
                MessageBox.Show(MUI.FilemanagerRnbBASE_ErrorKoppelingNietBeschikbaar, MUI.FilemanagerRnbBASE_ControleKoppeling, MessageBoxButton.OK, MessageBoxImage.Warning);
				expanderUitwisselfile.IsExpanded = false;
				e.Handled = true;
				return;
			}

			this.pnlUitwisselbestandProjecten.Visibility = Visibility.Visible;
			// Doubles the width to make room for the second list, and Collapsed resets it to
			// MinWidth.
			this.Width = MinWidth * 2;
			EnableExportImportButtons();
		}
		
		private void expanderUitwisselfile_Collapsed(object sender, RoutedEventArgs e)
		{
			this.pnlUitwisselbestandProjecten.Visibility = Visibility.Hidden;
            this.Width = MinWidth;
		}
		
		private void btnExport_Click(object sender, RoutedEventArgs e)
		{
			ExportEntity();
		}

		private void btnImport_Click(object sender, RoutedEventArgs e)
		{
			ImportEntity();
		}

		private void btnCreateNewDatafile_Click(object sender, RoutedEventArgs e)
		{
			string newFilename = Main.ApplicationRnB.BrowseDataFileSave( MUI.FilemanagerRnbBASE_CreerenNieuweDatafile+ ' '+ ItemsNaam,
																	string.Format("{0} {1} (*.{2})|*.{2}", MUI.FilemanagerRnbBASE_RnBdatafile, ItemsNaam, DefaultFileExtension));
			// A file is only created when the save dialog returned a name.
			if (newFilename != string.Empty)
				CreateNewEmptyFile(sender, newFilename);
		}

		#endregion UI stuff

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		#region Create datafile

		private void CreateNewEmptyFile(object sender, string newFileName)
		{
			// Copies the resource named DefaultFilename to the chosen path. The sender decides
			// whether the copy becomes the new main file (btnCreateNewDatafile1) or the exchange
			// file (btnCreateNewDatafile2).
			if (Main.WpfUtils.EmitResourceToFile(DefaultFilename, newFileName, false))
			{
				if (sender == btnCreateNewDatafile1)
				{
					// Main datafile
					if (WisselenDatafileToegestaan)	// Nonsens om de Import-file te wijzigen
					{
						ConnectToSpecificDatafile(newFileName);
                        MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_CreateDatafileSucceededmetKoppeling, ItemsNaam),
											MUI.FilemanagerRnbBASE_CreerenNieuweDatafile + ' ' + ItemsNaam, MessageBoxButton.OK, MessageBoxImage.Information);
					}
					else
                        MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_CreateDatafileSucceededzonderKoppeling, ItemsNaam),
											MUI.FilemanagerRnbBASE_CreerenNieuweDatafile + ' ' + ItemsNaam, MessageBoxButton.OK, MessageBoxImage.Information);
				}
				else if (sender == btnCreateNewDatafile2)
				{
					// Uitwisselbestand
					ConnectUitwisselbestand(newFileName);
					// The exchange label now holds the new file's name, so export and import
					// become enabled.
					EnableExportImportButtons();
				}
			}
			else
                MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_CreateDatafileFailed, ItemsNaam),
									MUI.FilemanagerRnbBASE_CreerenNieuweDatafile + ' ' + ItemsNaam, MessageBoxButton.OK, MessageBoxImage.Warning);
		}
		#endregion Create datafile

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		#region uitwisselbestand & entity stuff

		private void ConnectToSpecificDatafile(string fileName)
		{
			// Passes true to ConnectToDb for the main file, whereas the exchange-file connections
			// pass false. On success, the label shows the manager's current file and the main list
			// is reloaded.
			string errMessage = string.Empty;

			if (fileName == string.Empty)
				return;

			if (m_dbManager.ConnectToDb(fileName, out errMessage, true))
			{
				lblCurrentDataFile.Text = m_dbManager.CurrentAppSettingsSdfFileBestand;

				EntityToUI(null, lvwEntities);
			}
			else
                MessageBox.Show(errMessage, MUI.KoppelingAanDatafile, MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}

		/// <summary>
		/// Same connect-and-label step as ConnectToSpecificDatafile, but without reloading the
		/// list. It returns whether the connection succeeded.
		/// </summary>
		private bool DoConnect(string file)
		{
			string errMessage = string.Empty;

			if (m_dbManager.ConnectToDb(file, out errMessage, true))
			{
				lblCurrentDataFile.Text = m_dbManager.CurrentAppSettingsSdfFileBestand;
				return true;
			}
			else
			{
				MessageBox.Show(errMessage, MUI.KoppelingAanDatafile, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return false;
			}
		}

		/// <summary>
		/// Same starting folder and filter as the main open dialog, but the caption leaves out the
		/// plural item name.
		/// </summary>
		private string BrowseForUitwisselBestand()
		{
			string filename = m_dbManager.CurrentAppSettingsSdfFileBestandExists ?
								m_dbManager.CurrentAppSettingsSdfFileBestand :
								Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			return Main.ApplicationRnB.BrowseDataFileOpen(MUI.FilemanagerRnbBASE_OpenRnBdatafile,
															string.Format("{0} {1} (*.{2})|*.{2}", MUI.FilemanagerRnbBASE_RnBdatafile, ItemsNaam, DefaultFileExtension),
															filename);
		}

		private void ConnectUitwisselbestand(string file)
		{
			string errMessage = string.Empty;
			// The main connection string is kept so that the finally block can switch the manager
			// back after the exchange list has been loaded.
			string actualConnectionString = this.ActualConnectionString;

			try
			{
				if (file != string.Empty)
				{
					if (m_dbManager.ConnectToDb(file, out errMessage, false))
					{
						this.lblUitwisselDataFile.Text = file;
						// EntityToUI runs while the exchange file is connected, so it fills the
						// exchange list from that file.
						EntityToUI(null, lvwUitwisselEntities);
					}
					else
					{
						MessageBox.Show(errMessage, MUI.KoppelingAanUitwisselbestand, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
				}
			}
			finally
			{
				this.ActualConnectionString = actualConnectionString;
			}
		}

		private void EnableExportImportButtons()
		{
			// Both buttons depend only on whether an exchange file name is shown in the label.
			btnExport.IsEnabled = !String.IsNullOrEmpty(this.lblUitwisselDataFile.Text);
			btnImport.IsEnabled = btnExport.IsEnabled;
		}


		/// <summary>
		/// Succeeds only with a selection and when IsAlGeladen is false. It then sets the OK
		/// result, turns on the wait cursor for this window, and hides, leaving the caller to read
		/// SelectedEntityId. The cursor is not turned off in this method.
		/// </summary>
		protected void OpenEntity()
		{
			if (lvwEntities.SelectedIndex == -1)
			{
				MessageBox.Show(	string.Format(MUI.FilemanagerRnbBASE_OpenEntityError1, ItemNaam),
									MUI.Openen + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			if (this.IsAlGeladen)
			{
				MessageBox.Show(	string.Format(MUI.FilemanagerRnbBASE_OpenEntityError2, this.ItemNaam),
									MUI.Openen + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}

            m_messageboxResult = MessageBoxResult.OK;
			
			Main.RnbCursor.WaitOn(this);

			this.Hide();
		}
		
		/// <summary>
		/// Copies the selected exchange-file entity into the main file. The order matters: connect
		/// to the exchange file, clean it, mark the entity new, switch back to the main connection,
		/// clean that, check for a duplicate name in the main file, save, then reload the main
		/// list.
		/// </summary>
		private void ImportEntity()
		{
			if (this.lvwUitwisselEntities.SelectedIndex == -1)
			{
				MessageBox.Show(	string.Format(MUI.FilemanagerRnbBASE_ImporteerError1, ItemNaam),
									MUI.Importeer + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}

			string file = lblUitwisselDataFile.Text;
			string errMessage;
			string actualConnectionString = this.ActualConnectionString;

			try
			{
				// kopie maken van up to date (new i.p.v dirty) entity in uitwisselbestand
				// Main DB connection
				Main.RnbCursor.WaitOn(Main.ApplicationRnB.WinMain);
				
				this.statusbar1.Visibility = Visibility.Visible;
				WriteToStatusbar(MUI.EvenGeduldAub, null);
				// Progress messages raised through MessageReceived are shown in the status bar
				// until the finally block unsubscribes. Removing a newly created delegate works
				// because delegates for the same method and target compare equal.
				MessageDoorgeefluik.MessageReceived += new EventHandler(WriteToStatusbar);

				// UItwisselbestand connection
				if (m_dbManager.ConnectToDb( file, out errMessage, false))
				{
					MLTekstCleaner.DeleteGhostMLTekstRecords(DbUtils.CreateConnection());

					EntityBase toBeImportedEntity = (EntityBase)lvwUitwisselEntities.Items.CurrentItem;
					MarkEntityAsNew(toBeImportedEntity);

					// Restoring the main connection here makes the duplicate check and the save
					// below act on the main file.
					ActualConnectionString = actualConnectionString;
					MLTekstCleaner.DeleteGhostMLTekstRecords(DbUtils.CreateConnection());

					if (EntityNaamBestaatAl(((INaam)toBeImportedEntity).Naam))
					{
						MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_ImportError2, ItemNaam, ((INaam)toBeImportedEntity).Naam),
										MUI.KoppelingAanUitwisselbestand, MessageBoxButton.OK, MessageBoxImage.Asterisk);
						// Returning here still runs the finally block, which restores the cursor,
						// the connection and the status bar.
						return;
					}

					// Import entity in uitwisselbestand naar main datafile
					bool isSaved = false;

					WriteToStatusbar(MUI.EvenGeduldAub, null);
					isSaved = Tasks.MainDAL.EntityToDb(toBeImportedEntity, true,out errMessage);
					if (!isSaved)
						MessageBox.Show(errMessage, MUI.FilemanagerRnbBASE_ImportError3, MessageBoxButton.OK, MessageBoxImage.Asterisk);

					// Reloads the main list even when the save failed.
					EntityToUI(null, lvwEntities);
				}
				else
					MessageBox.Show(errMessage, MUI.KoppelingAanUitwisselbestand, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
			catch (Exception exc) { throw exc; }
			finally
			{
				Main.RnbCursor.WaitOff(Main.ApplicationRnB.WinMain);
				this.ActualConnectionString = actualConnectionString;
				this.statusbar1.Visibility = Visibility.Hidden;
				MessageDoorgeefluik.MessageReceived -= new EventHandler(WriteToStatusbar);
			}
		}

		/// <summary>
		/// Its signature matches EventHandler, so it can subscribe to MessageReceived. The sender
		/// object is the message, and it must not be null. Dispatcher.Invoke at Background priority
		/// runs the update on the UI thread and waits for it, so callers on other threads can use
		/// it.
		/// </summary>
		protected void WriteToStatusbar(object s, EventArgs e)
		{
			this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, (Action)delegate
			{
				this.statusbaritem1.Content = s.ToString();
			});
		}
		
		/// <summary>
		/// Loads entities from the currently connected database into the given list. The first
		/// argument is an object to leave out, and every caller here passes null.
		/// </summary>
		abstract public bool EntityToUI(object ramingeToExclude, ListView lvw);


		/// <summary>
		/// Copies the selected main-file entity into the exchange file. Checks run before the wait
		/// cursor starts, and ghost records are removed from the main file while it is still
		/// connected.
		/// </summary>
		private void ExportEntity()
		{
			string errMessage;
			string file = this.lblUitwisselDataFile.Text;
			string actualConnectionString = this.ActualConnectionString;

			if (string.IsNullOrEmpty(lblUitwisselDataFile.Text))
			{
				MessageBox.Show(	MUI.FilemanagerRnbBASE_ExportError1,
									MUI.FilemanagerRnbBASE_Exporteer + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			if (lvwEntities.SelectedIndex == -1)
			{
				MessageBox.Show(	string.Format(MUI.FilemanagerRnbBASE_ExportError2, ItemNaam),
									MUI.FilemanagerRnbBASE_Exporteer + ' ' + ItemNaam, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			MLTekstCleaner.DeleteGhostMLTekstRecords(DbUtils.CreateConnection());

			Main.RnbCursor.WaitOn(Main.ApplicationRnB.WinMain);

			EntityBase toBeExportedEntity = (EntityBase)this.lvwEntities.Items.CurrentItem;
			
			// Kopie maken van up to date (new i.p.v dirty) entity in uitwisselbestand
			this.MarkEntityAsNew(toBeExportedEntity);
			
			try
			{
				// UItwisselbestand connection
				if (m_dbManager.ConnectToDb(file, out errMessage, false))
				{
					this.statusbar1.Visibility = Visibility.Visible;
					WriteToStatusbar(MUI.EvenGeduldAub, null);
					MessageDoorgeefluik.MessageReceived += new EventHandler(WriteToStatusbar);
					
					WriteToStatusbar(MUI.EvenGeduldAub, null);
					MLTekstCleaner.DeleteGhostMLTekstRecords(DbUtils.CreateConnection());

					// The exchange file is still connected here, so duplicate names are checked in
					// the exchange file. This is the reverse of import.
					if (EntityNaamBestaatAl(((INaam)toBeExportedEntity).Naam))
					{
						MessageBox.Show(	string.Format(MUI.FilemanagerRnbBASE_ExportError3, ItemNaam, ((INaam)toBeExportedEntity).Naam),
											MUI.KoppelingAanUitwisselbestand, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
					else
					{
						bool isSaved = false;

						isSaved = Tasks.MainDAL.EntityToDb(toBeExportedEntity, true, out errMessage);
						if (!isSaved)
							MessageBox.Show(errMessage, MUI.FilemanagerRnbBASE_ExportErrorHeader, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					
						// Refreshes the exchange list while its connection is active. The finally
						// block then restores the main connection.
						EntityToUI(null, lvwUitwisselEntities);
					}
				}
				else
					MessageBox.Show(errMessage, MUI.KoppelingAanUitwisselbestand, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
			catch (Exception exc) { throw exc; }
			finally
			{
				Main.RnbCursor.WaitOff(Main.ApplicationRnB.WinMain);
				this.ActualConnectionString = actualConnectionString;
				this.statusbar1.Visibility = Visibility.Hidden;
				MessageDoorgeefluik.MessageReceived -= new EventHandler(WriteToStatusbar);
			}
		}

		/// <summary>
		/// Deletes the selected exchange-file entity after an OK/Cancel confirmation. Any answer
		/// other than OK aborts before any connection is switched.
		/// </summary>
		private void DeleteEntityUitUitwisselbestand()
		{
			string errMessage;
			string file = this.lblUitwisselDataFile.Text;
			string caption = MUI.Verwijder + ' ' + ItemNaam;
			string actualConnectionString = this.ActualConnectionString;

			if (string.IsNullOrEmpty(lblUitwisselDataFile.Text))
			{
				MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_VerwijderError1, MUI.uitwisselbestand),
								caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}
			if (lvwUitwisselEntities.SelectedIndex == -1)
			{
				MessageBox.Show(string.Format(MUI.FilemanagerRnbBASE_VerwijderError1, ItemNaam),
								caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}

			if (MessageBox.Show(string.Format("{0} '{1}' {2}.", ItemNaam, ((INaam)lvwUitwisselEntities.Items.CurrentItem).Naam, MUI.volledigeVerwijderingUitUitwisselbestandWarning),
				MUI.VerwijderenRaming, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) != MessageBoxResult.OK)
				return;
			
			EntityBase entityToDelete = (EntityBase)this.lvwUitwisselEntities.Items.CurrentItem;

			try
			{
				// UItwisselbestand connection
				if (m_dbManager.ConnectToDb(file, out errMessage, false))
				{
					this.statusbar1.Visibility = Visibility.Visible;
					WriteToStatusbar(MUI.EvenGeduldAub, null);
					MessageDoorgeefluik.MessageReceived += new EventHandler(WriteToStatusbar);
				

					// Passes null as the collection, so only the entity itself is given for the
					// delete.
					bool isSaved = Tasks.MainDAL.DeleteAndRemoveItemFromCollection(null, entityToDelete, out errMessage);
					if (!isSaved)
						MessageBox.Show(errMessage, caption, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					
					EntityToUI(null, lvwUitwisselEntities);
				}
				else
					MessageBox.Show(errMessage, MUI.KoppelingAanUitwisselbestand, MessageBoxButton.OK, MessageBoxImage.Asterisk);

			}
			catch (Exception exc) { throw exc; }
			finally
			{
				this.ActualConnectionString = actualConnectionString;
				this.statusbar1.Visibility = Visibility.Hidden;
				MessageDoorgeefluik.MessageReceived -= new EventHandler(WriteToStatusbar);
			}
		}
		
		#endregion Entity stuff

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		#region POL workaround

		private void StackPanel_MouseEnter(object sender, MouseEventArgs e)
		{
			// The info label is only shown on hover when it has text, and hidden again when the
			// mouse leaves.
			if (lblBlokkadeInfo.Text.Length > 0)
				lblBlokkadeInfo.Visibility = Visibility.Visible;
		}

		private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
		{
			if (lblBlokkadeInfo.Text.Length > 0)
				lblBlokkadeInfo.Visibility = Visibility.Hidden;
		}
		#endregion POL workaround
	}
}
