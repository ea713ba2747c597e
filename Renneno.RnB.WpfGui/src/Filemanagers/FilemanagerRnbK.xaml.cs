using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.WpfGui.DbManagers;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;

namespace Renneno.RnB.WpfGui.Filemanagers
{
	/// <summary>
	/// File manager for key-figure lists. The lists already loaded in the application come in
	/// through EntityToUI; while there are any, switching to another data file is blocked.
	/// </summary>
	public class FilemanagerRnbK : FilemanagerRnbBASE
    {
        KentalGroepCollection m_unloadableKentallenlijsten;
        protected override string ItemNaam
        {
            get { return Renneno.RnB.Common.MUI.Kentallenlijst.ToLower(); }
        }
        protected override string ItemsNaam
        {
            get { return Renneno.RnB.Common.MUI.Kentallenlijsten; }
        }

        public FilemanagerRnbK() : base()
        {
            
        }

        protected override void SetLabels()
        {
            base.SetLabels();

            lblEntitiesInLvs1.Text = MUI.FilemanagerRnbK_Label1;
            lblKoppelingTitel.Text = MUI.FilemanagerRnbK_Label2;
            lblEntitiesInLvs2.Text = MUI.FilemanagerRnbK_Label3;
        }

        protected override IDbManagerBase GetDBManager()
        {
            return new DbManagerKentallenFile();
        }

        /// <summary>
        /// Gewoon de lijst met Entities openen.
        /// Dit betekent dus helemaal niet, dat de geselecteerde entity ook (in DataContext) wordt gesteld. 
        /// </summary>
        public override bool EntityToUI(object exclude_Lijst, System.Windows.Controls.ListView lvw)
        {
            List<Guid> alGeladen = new List<Guid>();
            // exclude_Lijst must be a KentalGroepCollection or null; any other type throws
            // InvalidCastException. It is stored before the check below because
            // WisselenDatafileToegestaan reads this field.
            m_unloadableKentallenlijsten = (KentalGroepCollection)exclude_Lijst;

            if (WisselenDatafileToegestaan)
            {
                lblBlokkadeInfo.Text = string.Empty;
                btnOpenFileDialog.IsEnabled = true;
            }
            else
            {
                lblBlokkadeInfo.Text = MUI.FilemanagerRnbK_Blokkade;
                btnOpenFileDialog.IsEnabled = false;
            }
            if (m_unloadableKentallenlijsten != null)
                foreach (KentalGroepEntity kali in m_unloadableKentallenlijsten)
                    alGeladen.Add(kali.KentalGroepId);

            // A fresh query each time, so IsAlGeladen is set on new instances, not on the ones in
            // the passed list. Matching is therefore done by KentalGroepId.
            KentalGroepCollection rv = GetKentallenLijsten();

            foreach (KentalGroepEntity kali in rv)
                kali.IsAlGeladen = alGeladen.Contains(kali.KentalGroepId);

            lvw.ItemsSource = rv;

            return true;
        }


        private KentalGroepCollection GetKentallenLijsten()
		{
			// Draai het met LLBLGen
			Renneno.RnB.OrmKentallen.CollectionClasses.KentalGroepCollection lijsten = new Renneno.RnB.OrmKentallen.CollectionClasses.KentalGroepCollection();
            // zorg dat er 2 argumenten worden gefilterd (dus op zowel IsProject als ook op ParentID
            SD.LLBLGen.Pro.ORMSupportClasses.IPredicateExpression pe = new SD.LLBLGen.Pro.ORMSupportClasses.PredicateExpression();
            // Only top-level project groups: IsProject must be true and the parent id must be
            // null. Both conditions are combined with AND.
            pe.Add(Renneno.RnB.OrmKentallen.HelperClasses.KentalGroepFields.IsProject == true);
            pe.Add(new FieldCompareNullPredicate(KentalGroepFields.KentalGroepParentId));

			lijsten = new Renneno.RnB.OrmKentallen.CollectionClasses.KentalGroepCollection();
            lijsten.GetMulti(pe);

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
            get { return (m_unloadableKentallenlijsten == null || m_unloadableKentallenlijsten.Count == 0); }
        }
		
		public KentalGroepEntity SelectedEntity
		{
			// CurrentItem is null when the list is empty, so IsAlGeladen and SelectedEntityId then
			// throw NullReferenceException.
			get { return (KentalGroepEntity)(lvwEntities.Items.CurrentItem); }
		}

        /// <summary>
        /// Checkt of de entity naam al bestaat.
        /// </summary>
        /// <param name="naam"></param>
        /// <returns></returns>
        protected override bool EntityNaamBestaatAl(string naam)
        {
            string balansgroepCode = naam;

            // Queries the database on every call. The comparison is ordinal and case-sensitive, so
            // "Lijst" and "lijst" count as different names.
            foreach (KentalGroepEntity m in GetKentallenLijsten())
            {
                if (m.Naam == balansgroepCode)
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
            get { return ((KentalGroepEntity)lvwEntities.Items.CurrentItem).KentalGroepId; }
        }

        protected override void AddEntity()
        {
            // Geef prefered standaardnaam door
            string nieuweEntityNaam = Renneno.RnB.Common.MUI.WinMainBasiskental_NieuweBasiskentallenlijst;
            KentalGroepEntity ent = Renneno.RnB.Tasks.MainDAL.AddKentalGroep(null, nieuweEntityNaam);

            // tijdelijk in kentallen lijsten toevoegen, en dan laten opslaan
            string foutTxt;
            // Saved first; the list only gets the entity when saving succeeded, so a failed save
            // leaves the list unchanged.
            bool gelukt = Renneno.RnB.Tasks.MainDAL.EntityToDb(ent, true, out foutTxt);

            if (gelukt)
            {
                KentalGroepCollection lvwEntitiesItemsSource = (KentalGroepCollection)lvwEntities.ItemsSource;
                lvwEntitiesItemsSource.Add(ent);
                // Makes the new last item the selected one before OpenEntity runs.
                lvwEntities.SelectedIndex = lvwEntitiesItemsSource.Count - 1;

                OpenEntity();
            }
            else
                MessageBox.Show(foutTxt, MUI.Opslaan + " " + ent.UserFriendlyTypeName + " " + MUI.mislukt + ".", MessageBoxButton.OK, MessageBoxImage.Exclamation);

        }
        protected override void DeleteEntity()
        {
            // roep de messagebox pas op, nadat je met 100% zekerheid alles kunt verwijderen
            // in dit geval dus 'visited' op 'true' was aan het begin opgeroepen.

            // check first of alle vervlochten dingen wel te verwijderen zijn:

            KentalGroepEntity ent = (KentalGroepEntity)this.lvwEntities.Items.CurrentItem;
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
                    KentalGroepCollection lvwEntitiesItemsSource = (KentalGroepCollection)lvwEntities.ItemsSource;

                    // Verwijder object en haal eventueel van clipboard af
                    bool gelukt = Renneno.RnB.Tasks.MainDAL.DeleteAndRemoveItemFromCollection(null, ent, out foutTxt);
                    // Taken out of the shown list only when the delete call succeeded.
                    if (gelukt)
                        lvwEntitiesItemsSource.Remove(ent);
                    else
                        MessageBox.Show(foutTxt, MUI.Verwijderen + " " + ent.UserFriendlyTypeName + " " + MUI.mislukt + ".", MessageBoxButton.OK, MessageBoxImage.Exclamation);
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
            ((KentalGroepEntity)source).MarkeerTreeAsNew();
        }

        #endregion

        /// <summary>
        /// Bestandspad naar de lege basis dataset. Ooit kan deze door het gebruik van de intellisense tabellen, zelf weer worden opgebouwd.
        /// </summary>
        protected override string DefaultFilename
        {
            get { return "File_Kentallen_Empty.rnbK"; }
        }
	}
}
