using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.WpfGui.DbManagers;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.WpfGui.Main;
using Renneno.RnB.Common;

namespace Renneno.RnB.WpfGui.Filemanagers
{
	/// <summary>
	/// File manager for estimates. Estimates already loaded come in through EntityToUI; while there
	/// are any, switching to another data file is blocked.
	/// </summary>
	public class FilemanagerRnbR : FilemanagerRnbBASE
    {
        KostenGroepCollection m_unloadableRamingen;
        protected override string ItemNaam
        {
            get { return MUI.Raming.ToLower(); }
        }
        protected override string ItemsNaam
        {
            get { return MUI.Ramingen; }
        }


        public FilemanagerRnbR() : base()
        {
            
        }

        protected override void SetLabels()
        {
            base.SetLabels();

            lblEntitiesInLvs1.Text = MUI.FilemanagerRnbR_Labels1;
            lblKoppelingTitel.Text = MUI.FilemanagerRnbR_Labels2;
            lblEntitiesInLvs2.Text = MUI.FilemanagerRnbR_Labels3;
        }

        protected override IDbManagerBase GetDBManager()
        {
            return new DbManagerRamingenFile();
        }

        /// <summary>
        /// Gewoon de lijst met Entities openen.
        /// Dit betekent dus helemaal niet, dat de geselecteerde entity ook (in DataContext) wordt gesteld. 
        /// </summary>
        public override bool EntityToUI(object exclude_Lijst, System.Windows.Controls.ListView lvw)
        {
            List<Guid> alGeladen = new List<Guid>();
            // exclude_Lijst must be a KostenGroepCollection or null; any other type throws
            // InvalidCastException. It is stored before the check below because
            // WisselenDatafileToegestaan reads this field.
            m_unloadableRamingen = (KostenGroepCollection)exclude_Lijst;

            if (WisselenDatafileToegestaan)
            {
                lblBlokkadeInfo.Text = string.Empty;
                btnOpenFileDialog.IsEnabled = true;
            }
            else
            {
                lblBlokkadeInfo.Text = MUI.FilemanagerRnbR_Blokkade;
                btnOpenFileDialog.IsEnabled = false;
            }
            if (m_unloadableRamingen != null)
                foreach (KostenGroepEntity ramn in m_unloadableRamingen)
                    alGeladen.Add(ramn.KostenGroepId);

            // A fresh query, so IsAlGeladen and the language are set on new instances, matched to
            // the loaded ones only by KostenGroepId.
            KostenGroepCollection rv = GetRamingen();

            foreach (KostenGroepEntity ramn in rv)
            { 
                ramn.IsAlGeladen = alGeladen.Contains(ramn.KostenGroepId); 

                // Als je een filemanager afsluit, dan kun je wel eenzelfde entity nog een keer openen.
                // Je kunt dan meerdere keren de selectiedialoogbox openen en 2 keer een raming van dezelfde bestandslocatie openen.
                // Niet netjes, maar dit willen we toestaan. Dan moeten de dubbel gemultiple lang-elementen niet worden verwijderd.
                if (ramn.CurrentTaal == default(enmTaalIso))
                    ramn.CurrentTaal = Main.ApplicationRnB.AppCultureController.CurrentResourcingTaalIso;

                // Runs after the language fallback above, so no entity reaches this call with
                // no data language (default) as its current language.
                ramn.MultilingualExtender.EnsureMLTeksten();
            }

            // Bound only after every entity has been prepared in the loop.
            lvw.ItemsSource = rv;
			
            return true;
        }


        private KostenGroepCollection GetRamingen()
		{
			// Draai het met LLBLGen
			KostenGroepCollection lijsten = new KostenGroepCollection();
			IPredicateExpression filter = new PredicateExpression();
            // IN filter on two types: Projectinformatie or Raming. Together with the null parent
            // below, only top-level groups of those types are returned.
            filter.Add(new FieldCompareRangePredicate(KostenGroepFields.KostenGroepType, 
                    new object[] {enmKostenGroepType.projectEenvoudig, enmKostenGroepType.projectComplex}));
            filter.Add(new FieldCompareNullPredicate(KostenGroepFields.KostenGroepParentId));
			ISortExpression sorter = null;

			// De Raming c.q. Projectordner
			lijsten = new KostenGroepCollection();
			// A maximum of 0 returns all rows; with no sorter the order is whatever the database
			// returns.
			lijsten.GetMulti(filter, 0, sorter);

			return lijsten;
		}


        protected override bool IsAlGeladen
        {
            get { return SelectedEntity.IsAlGeladen; }
        }

        protected override bool WisselenDatafileToegestaan
        {
            // Null and an empty collection count the same: nothing is loaded, so the file may be
            // switched.
            get { return (m_unloadableRamingen == null || m_unloadableRamingen.Count == 0); }
        }
		
		public KostenGroepEntity SelectedEntity
		{
			get { return (KostenGroepEntity)(lvwEntities.Items.CurrentItem); }
		}

        /// <summary>
        /// Checkt of de entity naam al bestaat.
        /// </summary>
        /// <param name="naam"></param>
        /// <returns></returns>
        protected override bool EntityNaamBestaatAl(string naam)
        {
            // Queries the database on every call; the comparison is ordinal and case-sensitive.
            string rf = naam;

            foreach (KostenGroepEntity m in GetRamingen())
            {
                if (m.Naam == rf)
                    return true;
            }

            return false;
        }
        protected override string ActualConnectionString
        {
            get { return DbUtils.ActualConnectionString; }
            set { DbUtils.ActualConnectionString = value; }
        }

        public override Guid SelectedEntityId
        {
            get { return ((KostenGroepEntity)lvwEntities.Items.CurrentItem).KostenGroepId; }
        }

        protected override void AddEntity()
        {
            // Specialisatie voor Raming, omdat het Nieuwmaken een vrij uitgebreide operatie is.

            // waarden uit de winAddNewRaming teruggeven, en dan de Raming maken, en dan met LoadNewEntity
            // aan de file toevoegen.
            Renneno.RnB.WpfGui.Windows.winAddNewRaming dlg = new Renneno.RnB.WpfGui.Windows.winAddNewRaming();
            // Owner keeps the dialog above the main window; ShowDialog blocks until it closes.
            dlg.Owner = ApplicationRnB.WinMain;
            dlg.ShowDialog();
            // Only OK creates an estimate; cancelling or closing the dialog adds nothing.
            if (dlg.MessageBoxResult == System.Windows.MessageBoxResult.OK)
            {
                KostenGroepEntity ent = Renneno.RnB.Tasks.MainDAL.AddKostenGroep(null, dlg.NaamProject,
                    dlg.KostengroepType, dlg.JaarPrijspeil, dlg.DataTaal);

                // tijdelijk in raminglijst toevoegen, en dan laten opslaan
                string foutTxt;
                // Saved first; the list only gets the entity when saving succeeded.
                bool gelukt = Renneno.RnB.Tasks.MainDAL.EntityToDb(ent, true, out foutTxt);

                if (gelukt)
                {
                    KostenGroepCollection lvwEntitiesItemsSource = (KostenGroepCollection)lvwEntities.ItemsSource;
                    lvwEntitiesItemsSource.Add(ent);
                    // Makes the new last item the selected one before OpenEntity runs.
                    lvwEntities.SelectedIndex = lvwEntitiesItemsSource.Count - 1;

                    OpenEntity();
                }
                else
                    MessageBox.Show(foutTxt, MUI.Opslaan + " " + ent.UserFriendlyTypeName + " " + MUI.mislukt + ".", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                
            }
        }

        protected override void DeleteEntity()
        {
            // roep de messagebox pas op, nadat je met 100% zekerheid alles kunt verwijderen
            // in dit geval dus 'visited' op 'true' was aan het begin opgeroepen.

            // check first of alle vervlochten dingen wel te verwijderen zijn:

            KostenGroepEntity ent = (KostenGroepEntity)this.lvwEntities.Items.CurrentItem;
            string foutTxt = string.Empty;

            // The confirmation is only asked once validation passes; otherwise nothing is removed.
            bool isVerwijderbaar = Renneno.RnB.Tasks.MainDAL.ValidateDeleteEntity(ent, out foutTxt);
            if (isVerwijderbaar)
            {
                MessageBoxResult msgResult = MessageBox.Show(String.Format("'{0}' {1}.", ent.ToString(), MUI.volledigeVerwijderingWarning), 
                    string.Format("{0} {1}", MUI.Verwijderen, this.ItemNaam),
                    MessageBoxButton.OKCancel, MessageBoxImage.Asterisk);

                if (msgResult == MessageBoxResult.OK)
                {
                    KostenGroepCollection lvwEntitiesItemsSource = (KostenGroepCollection)lvwEntities.ItemsSource;

                    // bij de lvw meekrijgen uit opmaakredenen.
                    int oudeIndex = lvwEntitiesItemsSource.IndexOf(ent);
                    lvwEntitiesItemsSource.Remove(ent);

                    // Gezien het vinden van elementen in overledenlijsten veel tijd kan kosten, hier een melding naar de statusbar.
                   
                    statusbar1.Visibility = Visibility.Visible;
                    // Shown before subscribing, so the wait message is visible even if no messages
                    // arrive.
                    this.WriteToStatusbar(MUI.EvenGeduldAub, null);

                    // Subscribed only for the duration of the delete, so messages sent meanwhile
                    // go to this status bar. The handler is removed again after the call.
                    MessageDoorgeefluik.MessageReceived += this.WriteToStatusbar;

                    // Verwijder object en haal eventueel van clipboard af
                    bool gelukt = Renneno.RnB.Tasks.MainDAL.DeleteAndRemoveItemFromCollection(null, ent, out foutTxt);
                    statusbar1.Visibility = Visibility.Collapsed;
                    MessageDoorgeefluik.MessageReceived -= this.WriteToStatusbar;

                    if (!gelukt)
                    {
                        lvwEntitiesItemsSource.Insert(oudeIndex, ent);
                        MessageBox.Show(foutTxt, MUI.Verwijderen + " " + this.ItemNaam + " " + MUI.mislukt + ".", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
        }
        
        #region MarkAsNew

        /// <summary>
        /// Deze doet het op alle child entities, maar is zwaar geoverride op KentallenKaart, omdat daar wilde LLBLGen
        /// grillen zitten om entities daarin tot vreemde objecteigenschappen te bewegen.
        /// </summary>
        /// <param name="source"></param>
        protected override void MarkEntityAsNew(SD.LLBLGen.Pro.ORMSupportClasses.EntityBase source)
        {
            ((KostenGroepEntity)source).MarkeerTreeAsNew();
        }

        #endregion

        /// <summary>
        /// Bestandspad naar de lege basis dataset. Ooit kan deze door het gebruik van de intellisense tabellen, zelf weer worden opgebouwd.
        /// </summary>
        protected override string DefaultFilename
        {
            get { return "File_Ramingen_Empty.rnbR"; }
        }

	}
}
