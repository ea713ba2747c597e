/*
 * Static helpers that build, reorder, move, validate, save and delete LLBLGen entities of the
 * OrmRaming and OrmKentallen models, while keeping SortNr values in sibling collections equal to
 * their positions. The Add methods for SortNr-ordered children first normalize the parent's
 * collection with SortNrNormalize and then append the new item with SortNr Count-1. No Add method
 * touches the database. RemoveItemFromCollection parks removed items in the collection's
 * RemovedEntitiesTracker, and the public EntityToDb later deletes those tracked rows, saves the
 * entity graph and commits, all inside one transaction made by GetTransactionMgr. Cut and copy
 * paste chain ValidatePasteEntity with these remove, add and save steps, and DeleteFromDb cascades
 * through child entities before deleting the parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.CommonLib;
using Renneno.RnB.Common;
using Renneno.RnB.Common.MATH;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.DatabaseSpecific;
using Renneno.RnB.OrmRaming.FactoryClasses;

using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmKentallen.CollectionClasses;
using Renneno.RnB.OrmKentallen.DatabaseSpecific;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmRaming.Interfaces;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.HelperClasses;
using System.Data.SqlServerCe;

namespace Renneno.RnB.Tasks
{
    /// <summary>
    /// Every member is static and no field is read, so calls share state only through the entities,
    /// their collections and the transactions handed between them.
    /// </summary>
    public class MainDAL
    {
        private const int SORTBASE = 0;
       
        #region "Tree operations ( EntityCollection<TEntity> -> TEntity : ISortNr )"
        /// <summary>
        /// Wisselt het nummer in veld 'SortNr' van het aan te bieden object met het nummer bij het object 'eronder' of 'erboven'.
        /// </summary>
        public static bool ChangeSortNr<TEntity>(EntityCollectionBase<TEntity> collectie, TEntity entity, bool moveDown, bool persist)
                where TEntity : EntityBase, ISortNr
        {
            ((ISortNrCollection)collectie).SortOnSortNr();
            
            //Determine index for entity
            int current = collectie.IndexOf(entity);
            int alt = 0;

            // The exits run in this order: a one-item collection returns true before the index is
            // checked. Otherwise an entity that is not found throws, and moving the last item down
            // or the first item up returns true without any change.
            if (collectie.Count == 1) //NOOP
            {
                return true;
            }
            if (current == -1)
            {
                throw new RnBExceptionOverig(MUI.TaskMuteerData_Error1);
            }

            if (moveDown && current == collectie.Count - 1)
            {
                return true; // NOOP
            }
            if (!moveDown && current == 0)
            {
                return true; // NOOP
            }

            // Swaps SortNr values with the neighbour below (index+1) or above (index-1) in the
            // just-sorted list. For example, with SortNrs [0,1,2], the entity at index 1 and
            // moveDown, the neighbour at index 2 gets 1 and the entity gets 2. The values are
            // swapped, not renumbered, so existing gaps stay.
            TEntity altEntity = collectie[current + (moveDown ? 1 : -1)];
            alt = altEntity.SortNr;
            altEntity.SortNr = entity.SortNr;
            entity.SortNr = alt;

            // Each of the two changed entities is saved through the public EntityToDb without NCW
            // recalculation, so each save runs in its own transaction.
            if (persist)
            {
                string val;
                EntityToDb(altEntity, false, out val);
                EntityToDb(entity, false, out val);
            }

            ((ISortNrCollection)collectie).SortOnSortNr();

            return true;
        }

        /// <summary>
        /// Moves entityToMove directly before insertBeforeEntity, or to the front when that is
        /// null, then renumbers the collection. Example: A,B,C,D with SortNr 0..3 and D moved
        /// before B. The target's index 1 is taken and D is removed, leaving A,B,C. B is found
        /// again at 1 and D is inserted there, giving A,D,B,C, which the renumbering makes 0,1,2,3.
        /// With persist, the whole collection is saved recursively without a transaction.
        /// </summary>
        public static bool SortNrMoveBefore<TEntity>(
            EntityCollectionBase<TEntity> collectie, 
            TEntity entityToMove,
            TEntity insertBeforeEntity,
            bool persist)
                where TEntity : EntityBase, ISortNr
        {
            int indexInsertBefore = -1;
            // A null target means the front; no sort happens first then, so index 0 is the front
            // of the current list order.
            if (insertBeforeEntity == null)
            {
                indexInsertBefore = 0;
            }
            else
            {
                ((ISortNrCollection)collectie).SortOnSortNr();

                indexInsertBefore = collectie.IndexOf(insertBeforeEntity);
                // A non-null target that is not in the collection throws before anything is
                // removed.
                if (indexInsertBefore == -1)
                {
                    throw new RnBExceptionOverig(MUI.TaskMuteerData_Error2);
                }
            }

            // The target's index is taken again after the removal, so the item lands directly
            // before the target.
            collectie.Remove(entityToMove);
            if (insertBeforeEntity != null) indexInsertBefore = collectie.IndexOf(insertBeforeEntity);
            collectie.Insert(indexInsertBefore, entityToMove);

            int i = 0;
            // Every position is renumbered to its index, so SortNr runs from 0 to Count-1 without
            // gaps or duplicates.
            for (i = 0; i < collectie.Count; i++)
            {
                collectie[i].SortNr = i;
            }

            ((ISortNrCollection)collectie).SortOnSortNr();

            string error;
            // Persisting uses the collection overload of EntityToDb with no transaction. A failed
            // save is rethrown as RnBExceptionOverig carrying the mapped message.
            if (persist && !MainDAL.EntityToDb(collectie, true, null, out error))
            {
                throw new RnBExceptionOverig(error);
            }

            return true;
        }

        /// <summary>
        /// Normaliseert de volgorde en values in SortNr in de opgegeven collectie.
        /// </summary>
        /// <param name="persist">Wanneer true; persist de wijzigingen naar db (alle items in de collectie!)</param>
        public static bool SortNrNormalize(IEntityCollection collectie, bool persist, ITransaction transForPersisting = null)
        {
            ((ISortNrCollection)collectie).SortOnSortNr();

            // Sorts by SortNr and then rewrites each SortNr to its index, so for example SortNrs
            // 3,7,8,9 become 0,1,2,3. Only differing values are assigned, so entities already in
            // place are left unmodified. The collection must implement ISortNrCollection and hold
            // ISortNr items or the casts throw; an empty collection stays as it is.
            for (int i = 0; i < collectie.Count; i++)
            {
                if ( ((ISortNr)collectie[i]).SortNr != i)
                {
                    ((ISortNr)collectie[i]).SortNr = i;
                }
            }

            string error;
            // With persist, all items are saved recursively through EntityToDb(collection…),
            // enlisted in transForPersisting when one is given, and the caller then owns commit
            // and rollback. A save failure throws RnBExceptionOverig, so whenever the method
            // returns, it returns true.
            if (persist && !MainDAL.EntityToDb(collectie, true, transForPersisting, out error))
            {
                throw new RnBExceptionOverig(error);
            }

            return true;
        }
        #endregion

        #region "Toevoegen nieuwe entities / Cascaded add of belonging group"
        /// <summary>
        /// Nieuwe fase toevoegen aan het project (onderliggende fasering niveaus worden niet voorzien)
        /// </summary>
        public static FaseEntity AddFase(SettingFaseringEntity parentSettingFasering, string naam)
        {
            // Normalizing before the Add makes Count-1 one past the highest SortNr. For example,
            // fases with SortNr 0,2,5 become 0,1,2 and the new fase gets 3. Duur starts at 0, the
            // name goes through MultilingualExtender, and nothing is saved.
            SortNrNormalize(parentSettingFasering.Fase, false, null);

            FaseEntity fase = new FaseEntity();
            fase.FaseId = Guid.NewGuid();
            fase.SettingFaseringId = parentSettingFasering.SettingFaseringId;
            parentSettingFasering.Fase.Add(fase);

            fase.Duur = 0;
            fase.SortNr = parentSettingFasering.Fase.Count - 1;

            fase.MultilingualExtender.Naam = naam;

            return fase;
        }
                
        /// <summary>
        /// Nieuwe algemeen setting invoer veld toevoegen (de projectnaam etc)
        /// </summary>
        public static AlgInvoerItemEntity AddAlgInvoerItem(SettingAlgemeenEntity parentSettingAlgemeen, string naam)
        {
            // Appends an unsaved item with an empty Waarde and the given name as Sleutel. No
            // SortNr is kept and duplicate Sleutel values are not checked here.
            AlgInvoerItemEntity item = new AlgInvoerItemEntity();
            item.AlgInvoerItemId = Guid.NewGuid();
            item.Sleutel = naam;
            item.Waarde = string.Empty;
            item.SettingAlgemeenId = parentSettingAlgemeen.SettingAlgemeenId;
            parentSettingAlgemeen.AlgInvoerItem.Add(item);

            return item;
        }
                
        /// <summary>
        /// Nieuwe inflatie setting voorzien zonder database actie ( aan de hand van de 'defaults')
        /// </summary>
        public static InflatieEntity AddInflatie(SettingFinancieelEntity parentSettingFinancieel)
        {
            // Only the ids and the parent link are set; the inflatie values are left to the
            // caller, as AddKostenGroep does when it fills KalJaarVanaf and InflatiePerc.
            InflatieEntity inflatie = new InflatieEntity();
            inflatie.InflatieId = Guid.NewGuid();
            inflatie.SettingFinancieelId = parentSettingFinancieel.SettingFinancieelId;
            parentSettingFinancieel.Inflatie.Add(inflatie);

            return inflatie;
        }

        /// <summary>
        /// De meegegeven parentKostengroep wordt gevuld met een nieuwe "child" kostengroep.
        /// </summary>
        /// <param name="jaarPrijsPeil">Wanneer deze gevuld, en de parentKostengroep is NULL, dan zal deze gebruikt worden als prijspeil van het project.</param>
        public static KostenGroepEntity AddKostenGroep(
            KostenGroepEntity parentKostengroep,
            string naamNieuweGroep,
            enmKostenGroepType typeNieuweGroep,
            int? jaarPrijsPeil,
            enmTaalIso? dataTaal)
        {

            // (conditionally) add

            KostenGroepEntity grp = new KostenGroepEntity();
            // KostenGroepType is assigned before IsProject is first read. A project type with a
            // non-null parent throws NotImplementedException before the group is linked anywhere.
            grp.KostenGroepId = Guid.NewGuid();
            grp.KostenGroepType = (int) typeNieuweGroep;
            
            if (parentKostengroep != null && grp.IsProject)
                throw new NotImplementedException(MUI.TaskMuteerData_Error3);

            // A child is linked to its parent and appended after its siblings were normalized, so
            // its SortNr is Count-1. With a null parent the group keeps no parent id and gets no
            // SortNr here.
            if (parentKostengroep != null)
            {
                SortNrNormalize(parentKostengroep.KostenGroepChildren, false, null);

                grp.KostenGroepParentId = parentKostengroep.KostenGroepId;
                parentKostengroep.KostenGroepChildren.Add(grp);
                grp.SortNr = parentKostengroep.KostenGroepChildren.Count - 1;
            }

            // A project group gets its data language, one SettingAlgemeen and one
            // SettingFinancieel. The SettingFinancieel has RENTEDEFAULT, AanvangsjaarNcwcalc ten
            // years after the current year, and JaarPrijspeil from jaarPrijsPeil or else the
            // current year. The group also gets one inflatie row from INFLATIE_VERPLICHTJAAR at 2,
            // and a SettingFasering with FaseringOptie concreet. dataTaal must have a value, since
            // reading Value of a null nullable throws InvalidOperationException.
            if (grp.IsProject) //Bijzondere zaken
            {
                // algemene setting
                grp.AddTaal(dataTaal.Value);
                grp.CurrentTaal = dataTaal.Value;

                SettingAlgemeenEntity settingAlgemeen = grp.SettingAlgemeen.AddNew();
                settingAlgemeen.SettingAlgemeenId = Guid.NewGuid();

                // financiele setting
                SettingFinancieelEntity settingFinancieel = grp.SettingFinancieel.AddNew();
                settingFinancieel.SettingFinancieelId = Guid.NewGuid();
                settingFinancieel.Rente = Constants.RENTEDEFAULT;
                settingFinancieel.AanvangsjaarNcwcalc = DateTime.Today.AddYears(10).Year;
                settingFinancieel.JaarPrijspeil = jaarPrijsPeil ?? DateTime.Now.Year;

                // inflatie
                InflatieEntity inflatie = MainDAL.AddInflatie(settingFinancieel);
                inflatie.KalJaarVanaf = Constants.INFLATIE_VERPLICHTJAAR;
                inflatie.InflatiePerc = 2f;

                // fasering
                SettingFaseringEntity sf = AddSettingFasering(grp);
            }
            else
            {
                // Only a project may receive jaarPrijsPeil; a non-project group given one throws
                // after it may already have been appended to its parent.
                if (jaarPrijsPeil != null)
                    throw new Exception(MUI.TaskMuteerData_Error4);
            }

            // The name is stored through MultilingualExtender, and the group is returned unsaved.
            grp.MultilingualExtender.Naam = naamNieuweGroep;

            return grp;
        }

        /// <summary>
        /// De meegegeven child kostengroep wordt aangekoppeld aan het project
        /// </summary>
        public static KostenGroepEntity AddKostenGroep(KostenGroepEntity parentKostengroep, KostenGroepEntity childKostengroep) 
        {
            // Attaches an existing group under a new parent: the siblings are normalized, the
            // parent id is overwritten and the group is appended with SortNr Count-1. Its own
            // children, posts and settings move with it unchanged. Nothing is saved, so CutPaste
            // follows this with EntityToDb.
            SortNrNormalize(parentKostengroep.KostenGroepChildren, false, null);

            childKostengroep.KostenGroepParentId = parentKostengroep.KostenGroepId;
            parentKostengroep.KostenGroepChildren.Add(childKostengroep);
            childKostengroep.SortNr = parentKostengroep.KostenGroepChildren.Count - 1;

            return childKostengroep;
        }

        /// <summary>
        /// Nieuwe kostenpost voorzien zonder database actie ( 'ongefaseerd' )
        /// </summary>
        public static KostenPostEntity AddKostenpost(KostenGroepEntity parentKostengroep, string naam, enmKostenpostType kostenpostType)
        {
            // KostenPostId is set before AddKostenperiodeOngefaseerd, which copies it into the new
            // periode, so each post made here starts with exactly one ongefaseerd periode. SortNr
            // comes from Count-1 after the Add. For example, posts with SortNr 0,1,2 give the new
            // one 3.
            SortNrNormalize(parentKostengroep.KostenPost, false, null);

            KostenPostEntity kostenPost = new KostenPostEntity();
            kostenPost.KostenPostId = Guid.NewGuid();
            kostenPost.KostenGroepId = parentKostengroep.KostenGroepId;
            kostenPost.KostenpostType = (int) kostenpostType;

            parentKostengroep.KostenPost.Add(kostenPost);

            AddKostenperiodeOngefaseerd(kostenPost);

            kostenPost.MultilingualExtender.Naam = naam;

            kostenPost.SortNr = parentKostengroep.KostenPost.Count - 1;

            return kostenPost;
        }

        /// <summary>
        /// Kostenpost toevoegen in RAM tree
        /// </summary>
        public static KostenPostEntity AddKostenpost(KostenGroepEntity parentKostengroep, KostenPostEntity kostenPost)
        {
            // Serves CopyPaste for a fresh clone and CutPaste for a moved post. The post keeps its
            // periodes; only its KostenGroepId and SortNr change.
            SortNrNormalize(parentKostengroep.KostenPost, false, null);

            kostenPost.KostenGroepId = parentKostengroep.KostenGroepId;
            parentKostengroep.KostenPost.Add(kostenPost);
            kostenPost.SortNr = parentKostengroep.KostenPost.Count - 1;

            return kostenPost;
        }

        /// <summary>
        /// Nieuwe algemeen setting participant toevoegen (de organisatie etc)
        /// </summary>
        public static AlgParticipantEntity AddAlgParticipant(SettingAlgemeenEntity parentSettingAlgemeen)
        {
            // Like AddAlgInvoerItem, this appends an unsaved participant without any ordering
            // field.
            AlgParticipantEntity participant = new AlgParticipantEntity();
            participant.AlgParticipantId = Guid.NewGuid();
            participant.SettingAlgemeenId = parentSettingAlgemeen.SettingAlgemeenId;
            parentSettingAlgemeen.AlgParticipant.Add(participant);

            return participant;
        }

        /// <summary>
        /// Nieuwe kostenperiode voorzien zonder database actie ( 'ongefaseerd')
        /// </summary>
        public static KostenPeriodeEntity AddKostenperiodeOngefaseerd(KostenPostEntity parentKostenpost)
        {
            // Defaults are BedragType pereenheid, start and end year types both nazorgjaar, and
            // FreqType keerperjaar. No FaseId is set, so the periode counts as ongefaseerd. Years
            // and amounts stay unset, and the periode exists only in memory.
            KostenPeriodeEntity item = new KostenPeriodeEntity();
            item.KostenPeriodeId = Guid.NewGuid();
            item.KostenPostId = parentKostenpost.KostenPostId;
            item.BedragType = (int) enmBedragType.pereenheid;
            item.StartjaarType = (int)enmJaarType.nazorgjaar;
            item.EindJaarType = (int)enmJaarType.nazorgjaar;
            item.FreqType = (int)enmFreqType.keerperjaar;
            
            parentKostenpost.KostenPeriode.Add(item);

            return item;
        }

        /// <summary>
        /// Nieuwe kostenperiode voorzien zonder database actie ( 'gefaseerd', dus zet het 'FaseID' gtes )
        /// </summary>
        public static KostenPeriodeEntity AddKostenperiodeGefaseerd(KostenPostEntity parentKostenpost, FaseEntity faseToAdd)
        {
            // Builds the periode through AddKostenperiodeOngefaseerd and then binds it to the
            // fase. The re-sort places it among the existing periodes by its SortNr, which this
            // method does not set.
            KostenPeriodeEntity item = AddKostenperiodeOngefaseerd(parentKostenpost);
            item.FaseId = faseToAdd.FaseId;

            parentKostenpost.KostenPeriode.SortOnSortNr();

            return item;
        }

        /// <summary>
        /// Settingfasering toevoegen aan kostengroep
        /// </summary>
        public static SettingFaseringEntity AddSettingFasering(KostenGroepEntity parentKostengroep)
        {
            // The fasering comes from the collection's AddNew. FaseringOptie is concreet for a
            // project group and virtueel for any other group. SaveGraphKostengroepNaarFase later
            // saves a fasering only when SettingFasering holds exactly one item.
            SettingFaseringEntity sf = parentKostengroep.SettingFasering.AddNew();
            sf.SettingFaseringId = Guid.NewGuid();
            sf.FaseringOptie = (int)(parentKostengroep.IsProject ? enmFaseringsType.concreet : enmFaseringsType.virtueel);

            return sf;
        }
        #endregion

        #region "Toevoegen nieuwe kentalentities / cascaded add of belonging group"
        /// <summary>
        /// De meegegeven parentKentalgroep wordt gevuld met een nieuw "child" groep.
        /// </summary>
        public static KentalGroepEntity AddKentalGroep(KentalGroepEntity parentKentalgroep, string naamNieuweGroep)
        {
            // (conditionally) add

            KentalGroepEntity grp = new KentalGroepEntity();
            // A null parent makes the new group a project root with JaarPrijspeil set to the
            // current year and no SortNr. Otherwise the parent's children are normalized and the
            // group is appended as a non-project child with SortNr Count-1.
            grp.KentalGroepId = Guid.NewGuid();
            grp.Naam = naamNieuweGroep;
            
            if (parentKentalgroep == null)
            {
                grp.IsProject = true;
                grp.JaarPrijspeil = DateTime.Today.Year;
            }
            else
            {
                SortNrNormalize(parentKentalgroep.KentalGroepChildren, false, null);

                grp.IsProject = false;
                grp.KentalGroepParentId = parentKentalgroep.KentalGroepId;
                parentKentalgroep.KentalGroepChildren.Add(grp);
                grp.SortNr = parentKentalgroep.KentalGroepChildren.Count - 1;
            }


            return grp;
        }
                
        /// <summary>
        /// Nieuw kental toevoegen
        /// </summary>
        public static KentalEntity AddKental(KentalGroepEntity parentKentalgroep, string naam)
        {

            // Normalizing first places the new kental's SortNr (Count-1 after the Add) right after
            // the existing ones. For example, kentallen with SortNr 1,4 become 0,1 and the new one
            // gets 2.
            SortNrNormalize(parentKentalgroep.Kental, false, null);


            KentalEntity kental = new KentalEntity();
            kental.KentalId = Guid.NewGuid();
            kental.KentalGroepId = parentKentalgroep.KentalGroepId;
            kental.Naam = naam;
            parentKentalgroep.Kental.Add(kental);
            kental.SortNr = parentKentalgroep.Kental.Count - 1;

            return kental;
        }

        /// <summary>
        /// Nieuw kental toevoegen (het meegegeven kental)
        /// </summary>
        public static KentalEntity AddKental(KentalGroepEntity parentKentalgroep, KentalEntity kental)
        {

            // Same steps as the overload above, but for an existing kental. Its KentalGroepId is
            // overwritten, and any collection it was in before is not touched here.
            SortNrNormalize(parentKentalgroep.Kental, false, null);


            kental.KentalGroepId = parentKentalgroep.KentalGroepId;
            parentKentalgroep.Kental.Add(kental);
            kental.SortNr = parentKentalgroep.Kental.Count - 1;

            return kental;
        }

        /// <summary>
        /// Nieuw kentalgroep toevoegen (deze meegegeven groep)
        /// </summary>
        public static KentalGroepEntity AddKentalGroep(KentalGroepEntity parentKentalgroep, KentalGroepEntity childGroep)
        {
            // Re-parents an existing group: only KentalGroepParentId and SortNr change, while
            // IsProject and the previous parent's collection are left as they are.
            SortNrNormalize(parentKentalgroep.KentalGroepChildren, false, null);

            childGroep.KentalGroepParentId = parentKentalgroep.KentalGroepId;
            parentKentalgroep.KentalGroepChildren.Add(childGroep);
            childGroep.SortNr = parentKentalgroep.KentalGroepChildren.Count - 1;

            return childGroep;
        }
        #endregion
        
        #region "BasisKental"
        /// <summary>
        /// Bestaande 'BasisKental' kostenperiodes toepassen op de meegegeven kostenpost.
        /// </summary>
        public static bool ApplyBasisKental(KostenPostEntity kostenpost, KentalEntity kental, string sdfSource, double prijspeilCorrFactor)
        {
            // Applies the kental to each periode in turn and stops at the first periode whose
            // application returns false; periodes handled before that stay changed.
            foreach (KostenPeriodeEntity p in kostenpost.KostenPeriode)
            {
                if (!MainDAL.ApplyBasisKental(p, kental, sdfSource, prijspeilCorrFactor))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Bestaande 'BasisKental' kostenperiode toepassen op de meegegeven kostenperiode.
        /// </summary>
        public static bool ApplyBasisKental(KostenPeriodeEntity kostenPeriode, KentalEntity kental, string sdfSource, double prijspeilCorrFactor)
        {
            // Each block copies only the kental values that have a min or a max, so periode fields
            // without kental data keep their values. Start and end years are taken only for a
            // periode with a null FaseId.
            if (kental.HasFrequentieMin || kental.HasFrequentieMax)
            {
                enmFreqType freqType;
                int? freqValue;
                kental.GetMeanFreq(out freqType, out freqValue);
                kostenPeriode.FreqType = (int)freqType;
                kostenPeriode.FreqValue = freqValue;
            }

            if (kental.HasKostenPerKeerMin || kental.HasKostenPerKeerMax)
            {
                enmBedragType bedragType;
                decimal? bedragEuro;
                Single? bedragAantal;
                string bedragEenheid;
                kental.GetMeanKostenPerKeer(out bedragType, out bedragEuro, out bedragAantal, out bedragEenheid);
                kostenPeriode.BedragType = (int)bedragType;
                kostenPeriode.BedragAantal = bedragAantal;
                kostenPeriode.MultilingualExtender.Eenheid = bedragEenheid;
                // The amount is scaled by prijspeilCorrFactor only when that factor differs from
                // 1. For example, 200 with factor 1.1 becomes 220. A null amount stays null,
                // because lifted decimal multiplication yields null.
                if (prijspeilCorrFactor == 1)
                    kostenPeriode.BedragEuro = bedragEuro;
                else
                    kostenPeriode.BedragEuro = bedragEuro * (decimal)prijspeilCorrFactor;
            }

            if (kostenPeriode.FaseId == null) // een tijds gefaseerd element wordt niet door een kental beinvloedt
            {

                if (kental.HasStartjaarMin || kental.HasStartjaarMax)
                {
                    enmJaarType jaarType;
                    int? jaarValue;
                    kental.GetMeanStartjaar(out jaarType, out jaarValue);
                    kostenPeriode.StartjaarType = (int)jaarType;
                    kostenPeriode.Startjaar = jaarValue;
                }

                if (kental.HasEindjaarMin || kental.HasEindjaarMax)
                {
                    enmJaarType jaarType;
                    int? jaarValue;
                    kental.GetMeanEindjaar(out jaarType, out jaarValue);
                    kostenPeriode.EindJaarType = (int)jaarType;
                    kostenPeriode.Eindjaar = jaarValue;
                }
                
            }

            // The periode records when and which kental was applied. KentalInfo joins sdfSource,
            // kental.GetPath() and Naam with '~', so source S, path P and name N give "S~P~N".
            // There is no path that returns false.
            kostenPeriode.KentalApplied = DateTime.Now;
            kostenPeriode.KentalId = kental.KentalId;
            kostenPeriode.KentalInfo = sdfSource + "~" + kental.GetPath() + "~" + kental.Naam;
            return true;
        }
        #endregion

        #region Omgaan met het 'ongefaseerd' vlaggetje

        /// <summary>
        /// Plaatst de meegegeven kostenpost in 'ongefaseerde' toestand (verwijdert 'gefaseerde' kostenperiodes uit collection met 'removed tracking')
        /// </summary>
        public static KostenPeriodeEntity KostenpostSetOngefaseerd(KostenPostEntity kostenpost)
        {
            // Turns a gefaseerd post into a single ongefaseerd periode, and an already ongefaseerd
            // post returns null. A post without periodes first gets one. The first periode is
            // reused with Startjaar 1 of type nazorgjaar, end type eeuwigdurend and no FaseId.
            if (kostenpost.IsGefaseerd == false)
                return null;

            if ( kostenpost.KostenPeriode.Count == 0)
            {
                MainDAL.AddKostenperiodeOngefaseerd(kostenpost);
            }

            // Eerste eruit halen
            KostenPeriodeEntity periode = kostenpost.KostenPeriode[0];
            periode.StartjaarType = (int)enmJaarType.nazorgjaar;
            periode.Startjaar = 1;
            periode.EindJaarType = (int)enmJaarType.eeuwigdurend;
            periode.FaseId = null;

            kostenpost.IsGefaseerd = false;

            int oldCount = kostenpost.KostenPeriode.Count;
            // Index 1 is removed oldCount-1 times because each removal shifts the rest down. For
            // example, with 4 periodes the items at 1, 2 and 3 are removed one after another,
            // leaving only the reused one at 0. RemoveItemFromCollection puts them in the
            // RemovedEntitiesTracker and skips renumbering for KostenPeriodeEntity, and EntityToDb
            // deletes tracked rows when the post is saved.
            for (int i = 1; i < oldCount; i++)
            {
                MainDAL.RemoveItemFromCollection(kostenpost, kostenpost.KostenPeriode[1], false);
            }

            return kostenpost.KostenPeriode[0];
        }
    
        /// <summary>
        /// Plaatst de meegegeven kostenpost in 'gefaseerde' toestand (verwijdert alle kostenperiode records uit de collectie met 'removed tracking')
        /// </summary>
        public static bool KostenpostSetGefaseerd(KostenPostEntity kostenpost)
        {
            // The flag is set first, and at most the first periode is removed here. Removed
            // periodes wait in the RemovedEntitiesTracker, from which
            // PullPeriodeFromKostenperiodeRET or PullALLPeriodeFromKostenperiodeRET can restore
            // them before a save deletes them.
            kostenpost.IsGefaseerd = true;

            if (kostenpost.KostenPeriode.Count != 0)
            {
                // IsGefaseerd = true gaat via inmemory.event ook een kostenperiode verwijderen
                MainDAL.RemoveItemFromCollection(kostenpost, kostenpost.KostenPeriode[0], false);
            }

            return true;
        }

        /// <summary>
        /// Haalt de 'gefaseerd' kostenperiode bij deze fase uit de 'removed' collectie en ook uit de normale collectie; wanneer beschikbaar
        /// </summary>
        public static KostenPeriodeEntity PullPeriodeFromKostenperiodeRET(KostenPostEntity kostenPost, FaseEntity fase) 
        {
            // Restores at most one periode: the first tracked one whose FaseId equals fase.FaseId
            // goes back into KostenPeriode and out of the tracker, and the collection is re-sorted
            // by SortNr. Returns null when nothing matches, including when every tracked periode
            // has a null FaseId. The tracker is enumerated directly, so it must not be null.
            KostenPeriodeEntity periode = null;
            foreach (KostenPeriodeEntity peri in kostenPost.KostenPeriodeRemovedEntitiesTracker)
            {
                if ( peri.FaseId != null && peri.FaseId == fase.FaseId)
                {
                    periode = peri;
                    
                    kostenPost.KostenPeriode.Add(periode); // zet weer terug in 'full memory'!
                    
                    kostenPost.KostenPeriodeRemovedEntitiesTracker.Remove(periode);
                    
                    kostenPost.KostenPeriode.SortOnSortNr();

                    break;
                }
            }

            return periode;
        }

        /// <summary>
        /// Haalt alle 'gefaseerd' kostenperioden bij deze kostenpost uit de 'removed' collectie
        /// </summary>
        public static bool PullALLPeriodeFromKostenperiodeRET(KostenPostEntity kostenPost)
        {
            // Moves tracked periodes back one at a time from index 0 until the tracker is empty,
            // keeping their tracker order, then sorts once by SortNr.
            while (kostenPost.KostenPeriodeRemovedEntitiesTracker.Count > 0)
            {
                kostenPost.KostenPeriode.Add(kostenPost.KostenPeriodeRemovedEntitiesTracker[0]);
                kostenPost.KostenPeriodeRemovedEntitiesTracker.RemoveAt(0);
            }

            kostenPost.KostenPeriode.SortOnSortNr();

            return true;
        }


        #endregion

        /// <summary>
        /// A multilingual entity reinitializes its MultilingualExtender before the entity's own
        /// Refetch reloads it from the database.
        /// </summary>
        public static void Refetch(IEntityCore entity)
        {
            if (entity is IMultilingualEntity)
            {
                ((IMultilingualEntity)entity).MultilingualExtender.ReInit();
            }

            ((IEntity)entity).Refetch();
        }

        /// <summary>
        /// Picks a validator by runtime type: KostenPost, KostenGroep and SettingFasering through
        /// OrmRaming.ModelValidation, and Kental through OrmKentallen.ModelValidation; any other
        /// type passes. The entity is valid only when error is exactly string.Empty afterwards, so
        /// a null error also counts as invalid.
        /// </summary>
        public static bool ValidateSaveEntity(IEntityCore entity, out string error)
        {
            error = string.Empty;
            if (entity is KostenPostEntity)
            {
                OrmRaming.ModelValidation.ValidateKostenpost((KostenPostEntity)entity, out error);
            }
            else if (entity is KostenGroepEntity)
            {
                OrmRaming.ModelValidation.ValidateKostenGroep((KostenGroepEntity)entity, out error);
            }
            else if (entity is KentalEntity)
            {
                OrmKentallen.ModelValidation.ValidateBasiskental(entity, out error);
            }
            else if (entity is SettingFaseringEntity)
            {
                OrmRaming.ModelValidation.ValidateSettingFasering(entity, out error);
            }

            return (error == string.Empty);
        }

        /// <summary>
        /// Only a SettingFaseringEntity can be refused: one belonging to a project group, or one
        /// whose KostenGroep BevatFaseAfhankelijkeKostenposten. Every other entity, including
        /// groups and posts, passes with an empty error.
        /// </summary>
        public static bool ValidateDeleteEntity(IEntityCore currentEntity, out string error)
        {
            error = string.Empty;

            if (currentEntity is SettingFaseringEntity)
            {
                // Kunnen niet verwijderd worden
                if (((SettingFaseringEntity)currentEntity).KostenGroep.IsProject)
                {
                    error = string.Format(
                        MUI.TaskMuteerData_ValidatieDeletion_FaseringIsProjectGerelateerd,
                        currentEntity.ToString()
                        );
                    return false;
                }

                // einde fasering mag niet verwijdert worden is feitelijk kostengroep mag wanneer deze 'fase afhankelijk' kostenposten bevat niet verwijdert worden
                if (((SettingFaseringEntity)currentEntity).KostenGroep.BevatFaseAfhankelijkeKostenposten())
                {
                    error = string.Format(
                    MUI.TaskMuteerData_ValidatieDeletion_FaseringIsReferenced,
                    currentEntity.ToString()
                    );
                    return false;
                }

                return true;
            }

            return true;
        }

        /// <summary>
        /// Checks a group recursively against one target: every post and child group at any depth
        /// must be pasteable, and the first failure returns false with its message. Only a project
        /// group pasted at the root (null target) is accepted at once. A non-project group at the
        /// root still checks its posts, where any gefaseerd post fails.
        /// </summary>
        public static bool ValidatePasteEntity(KostenGroepEntity targetKostenGroep, KostenGroepEntity kostenGroepToPaste, out string error)
        {
            error ="";

            if (targetKostenGroep == null)
            {
                //Als er geen target kostengroep is (root selected) kan alles geplakt worden - pasted in project
                if (kostenGroepToPaste.IsProject)
                    return true;
            }

            foreach (KostenPostEntity post in kostenGroepToPaste.KostenPost)
            {
                if (!ValidatePasteEntity(targetKostenGroep, post, out error))
                    return false;
            }

            foreach (KostenGroepEntity grp in kostenGroepToPaste.KostenGroepChildren)
            {
                if (!ValidatePasteEntity(targetKostenGroep, grp, out error))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// An ongefaseerd post fits anywhere. A gefaseerd post fits only when its
        /// GetSettingFaseringConcreet() equals the target's under the == operator.
        /// </summary>
        public static bool ValidatePasteEntity(KostenGroepEntity targetKostenGroep, KostenPostEntity kostenPostToPaste, out string error)
        {
            error = "";

            bool valid = false;
            if (kostenPostToPaste.IsGefaseerd == false)
            {
                valid = true; // ongefaseerde kostenposten kunnen altijd gepasted worden
            }
            else //IsGefaseerd
            {
                // Without a target group (the root) there is no phase setting it could share.
                valid = targetKostenGroep != null && (kostenPostToPaste.GetSettingFaseringConcreet() == targetKostenGroep.GetSettingFaseringConcreet());
            }

            // The message receives the post, the target's upper-cased full name and both
            // faseringen. With a null target, the null-conditional operators pass null for the
            // target parts.
            if (!valid)
            {
                error = string.Format(
                    MUI.WinMainRaming_PlakKostenpostError1Message,
                    kostenPostToPaste.ToString(),
                    targetKostenGroep?.GetFullName().ToUpper(),
                    kostenPostToPaste.GetSettingFaseringConcreet().ToString(),
                    targetKostenGroep?.GetSettingFaseringConcreet().ToString());
            }

            return valid;
        }


        /// <summary>
        /// Kopieer een kostenstructuur aan het einde van de targetkostengroep children structuur. Dit is een object tot object clone (geen bulk insert) operatie!
        /// </summary>
        /// <param name="pasteObject">Deze kostengroep wordt als deep clone aan het einde van de meegegeven children van de newParent kostengroep children aangehangen.</param>
        /// <param name="newParent">Clone wordt aangehangen als child van de meegegeven kostengroep</param>
        /// <param name="clone">De nieuw gegenereerde clone kostengroep tak (dus plus TAAK en DATATAAL nieuwe items)</param>
        public static bool CopyPaste(KostenGroepEntity pasteObject, KostenGroepEntity newParent, out KostenGroepEntity clone, out string error)
        {
            // Validation runs first, and on failure clone stays null. AppendClone with true builds
            // the copy under newParent; this method itself saves nothing.
            clone = null;

            if (!ValidatePasteEntity(newParent, pasteObject, out error))
                return false;

            clone = pasteObject.AppendClone(newParent, true);
                    
            return true;
        }

        /// <summary>
        /// Kopieer een kostenstructuur aan het einde van de targetkostengroep children structuur. 
        /// </summary>
        /// <param name="pasteObject">Deze kostenpost wordt als clone aan het einde van de meegegeven children van de newParent kostengroep children aangehangen.</param>
        /// <param name="newParent">Clone wordt aangehangen als child van de meegegeven kostengroep</param>
        /// <param name="clone">De nieuw gegenereerde clone kostenpost tak (dus plus TAAK en DATATAAL nieuwe items)</param>
        public static bool CopyPaste(KostenPostEntity pasteObject, KostenGroepEntity newParent, out KostenPostEntity clone, out string error)
        {
            // The post is cloned without a parent and then appended to newParent through
            // AddKostenpost, which sets KostenGroepId and the next SortNr. The clone is not saved
            // here.
            clone = null;
            
            if (!ValidatePasteEntity(newParent, pasteObject, out error))
                return false;

            clone = pasteObject.GetClone(null, true);
            AddKostenpost(newParent, clone);

            return true;
        }

        /// <summary>
        ///  Knip een kostengroep 'uit' en plak het object aan het meegegeven 'parent' kostengroep (via vertical-datatoll-horizontal workflow)
        /// </summary>
        public static bool CutPaste(KostenGroepEntity pasteObject, KostenGroepEntity newParent, out string error)
        {
            // Moves a group under newParent. Projects are refused, newParent must not be the group
            // or lie inside its subtree, and the delete and paste checks must pass. The group then
            // leaves its old parent's collections, is appended to newParent, and newParent is
            // saved with NCW recalculation. Any exception becomes the error text and false is
            // returned.
            bool success = false;

            try
            {
                if (pasteObject.IsProject)
                {
                    error = MUI.WinMainRaming_PasteRamingErrorMessage;
                    return false;
                }

                // Nor onto itself or into its own subtree, which would make its parents a cycle.
                for (KostenGroepEntity parent = newParent; parent != null && !parent.IsProject; parent = parent.KostenGroepParent)
                {
                    // Example: moving G under its grandchild C walks C, then C's parent, then G,
                    // which matches. The walk ends at a project group or a null parent.
                    if (parent.KostenGroepId == pasteObject.KostenGroepId)
                    {
                        error = MUI.BoomstructuurVerplaatsingError;
                        return false;
                    }
                }

                if (!ValidateDeleteEntity(pasteObject, out error))
                    return false;

                if (!ValidatePasteEntity(newParent, pasteObject, out error))
                    return false;

                // remove the target kostengroep
                MainDAL.RemoveItemFromCollection(
                    pasteObject.KostenGroepParent,
                    pasteObject, 
                    false);

                // voef het toe
                MainDAL.AddKostenGroep(newParent, pasteObject);

                // The removal above used saveResorted false, so the old siblings are renumbered
                // only in memory. This save covers newParent's graph, including the moved group,
                // in one transaction through the public EntityToDb.
                success = MainDAL.EntityToDb(newParent, true, out error);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return success;
        }

        /// <summary>
        ///  Knip een kostenpost 'uit' en plak het object aan het meegegeven 'parent' kostengroep (via vertical-datatoll-horizontal workflow)
        /// </summary>
        public static bool CutPaste(KostenPostEntity pasteObject, KostenGroepEntity newParent, out string error)
        {
            // Follows the same order for a post: the delete check (which a post always passes) and
            // the paste check come first. Then the post is removed from its old KostenGroep's
            // collections with in-memory renumbering and appended to newParent by AddKostenpost.
            // newParent is saved last with NCW recalculation, and exceptions become the error
            // text.
            bool success = false;

            try
            {
                if (!ValidateDeleteEntity(pasteObject, out error))
                    return false;

                if (!ValidatePasteEntity(newParent, pasteObject, out error))
                    return false;

                // remove the target kostenpost
                MainDAL.RemoveItemFromCollection(
                    pasteObject.KostenGroep,
                    pasteObject,
                    false);

                // voef het toe
                MainDAL.AddKostenpost(newParent, pasteObject);

                success = MainDAL.EntityToDb(newParent, true, out error);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }

            return success;
        }


        /// <summary>
        /// Saves a collection, recursively when recurse is true, enlisted in transToUse when one is
        /// given. It neither commits nor rolls back, so the caller ends any transaction it passed.
        /// On failure it returns false: an inner SqlCeException with NativeError 25016 maps to
        /// MUI.TaskMuteerData_SaveDuplicateKeyError, and anything else to the exception message.
        /// </summary>
        internal static bool EntityToDb(
            IEntityCollection collection,
            bool recurse,
            ITransaction transToUse,
            out string error)
        {
            bool success = false;
            error = string.Empty;

            if (transToUse != null)
                transToUse.Add((ITransactionalElement)collection);

            try
			{ 
				collection.SaveMulti(recurse);
				success = true;
			}
			catch (Exception ex)
			{
				if (ex.InnerException != null && ex.InnerException is SqlCeException && ((SqlCeException)ex.InnerException).NativeError == 25016)
				{
                    error = MUI.TaskMuteerData_SaveDuplicateKeyError;
				}
				else
				{
					error = ex.Message;
				}
			}

            return success;
        }
       
        
        // Start van een transaction
        public static bool EntityToDb(IEntityCore entity, bool recalcNCW, out string error)
        {
            // Saves one entity in a fresh transaction from GetTransactionMgr. After validation,
            // tracked removed children of that entity type are deleted and ISaved gets the current
            // time. NCW is recalculated when asked, a KostenGroep saves its subgroups with
            // fasering and fases, and the entity is saved recursively before the commit. Any
            // exception rolls everything back and maps the message as the collection overload
            // does.
            bool success = false;
            error = string.Empty;

            // Validation runs before the transaction is created, so a refused entity leaves
            // nothing to roll back.
            if (!ValidateSaveEntity(entity, out error))
                return false;

            ITransaction transMgr = GetTransactionMgr(entity);
            
            try
            {
                // Delete sub entities (genavigeerd) (aangezien cascaded 'RemoveItemFromCollection' niet een presisted entity deleten)
                if (entity is KostenPostEntity)
                {
                    // kostenperiode verwijderingen
                    foreach (KostenPeriodeEntity kostenperiode in ((KostenPostEntity)entity).KostenPeriodeRemovedEntitiesTracker)
                    {
                        // Each tracked periode is deleted in this transaction.
                        // KostenPeriode.RemovedEntitiesTracker is then set to null, and
                        // RemoveItemFromCollection creates a new tracker when it finds null.
                        DeleteFromDb(kostenperiode, out error, false, transMgr);
                    }

                    ((KostenPostEntity)entity).KostenPeriode.RemovedEntitiesTracker = null;
                }
                else if (entity is SettingFaseringEntity)
                {
                    // For SettingFasering, SettingAlgemeen and SettingFinancieel a null tracker
                    // means nothing was removed. Each tracked row is deleted within the same
                    // transaction.
                    FaseCollection removedList = (FaseCollection) ((SettingFaseringEntity)entity).Fase.RemovedEntitiesTracker;
                    if (removedList != null)
                    {
                        // fasering verwijder operatie
                        foreach (FaseEntity fase in removedList)
                        {
                            DeleteFromDb(fase, out error, false, transMgr);
                        }
                    }
                }
                else if (entity is SettingAlgemeenEntity)
                {
                    // algm invoerItem verwijder operatie
                    AlgInvoerItemCollection removedList = (AlgInvoerItemCollection)((SettingAlgemeenEntity)entity).AlgInvoerItem.RemovedEntitiesTracker;
                    if (removedList != null)
                    {
                        foreach (AlgInvoerItemEntity algInvoerItem in removedList)
                        {
                            DeleteFromDb(algInvoerItem, out error, false, transMgr);
                        }
                    }

                    // algm paticipant verwijder operatie
                    AlgParticipantCollection removedListPart = (AlgParticipantCollection)((SettingAlgemeenEntity)entity).AlgParticipant.RemovedEntitiesTracker;
                    if (removedListPart != null)
                    {
                        foreach (AlgParticipantEntity algPart in removedListPart)
                        {
                            DeleteFromDb(algPart, out error, false, transMgr);
                        }
                    }
                }
                else if (entity is SettingFinancieelEntity)
                { 
                    // inflatie verwijder operatie
                    InflatieCollection removedList = (InflatieCollection)((SettingFinancieelEntity)entity).Inflatie.RemovedEntitiesTracker;
                    if (removedList != null)
                    {
                        foreach (InflatieEntity inflatie in removedList)
                        {
                            DeleteFromDb(inflatie, out error, false, transMgr);
                        }
                    }
                }

                // Save logica voor alle diverse entity-typen
                if (entity is ISaved)
                {
                    ((ISaved)entity).Saved = System.DateTime.Now;
                }

                if (recalcNCW)
                {
                    // INCWResult entities are recalculated silently. For SettingFinancieel and
                    // SettingFasering, the project from KostenGroep.GetProject() is recalculated
                    // with the user informer shown.
                    if (entity is INCWResult)
                    {
                        CalcNcwResult((INCWResult) entity, false);
                    }
                    else if (entity is SettingFinancieelEntity)
                    {
                        INCWResult incwr = ((SettingFinancieelEntity)entity).KostenGroep.GetProject();
                        CalcNcwResult(incwr, true);
                    }
                    else if (entity is SettingFaseringEntity)
                    {
                        INCWResult incwr = ((SettingFaseringEntity)entity).KostenGroep.GetProject();
                        CalcNcwResult(incwr, true);
                    }
                }

                if (entity is KostenGroepEntity)
                {
                    // A KostenGroep first saves itself and its subtree non-recursively through
                    // SaveGraphKostengroepNaarFase, enlisting each saved entity in transMgr,
                    // before the recursive Save below.
                    SaveGraphKostengroepNaarFase((KostenGroepEntity)entity, transMgr);
                }

                // Save entity
                ((IEntity)entity).Save(true); // recollecting true('herhaal zelfde headQuery en dus ophalen van alle onderliggende entities' )
                // success is derived from error rather than set to true, so text left in error by
                // a DeleteFromDb call above makes the method return false.
                success = String.IsNullOrEmpty(error);

                transMgr.Commit();
            }
            catch (Exception ex)
            {
                // The rollback covers the tracked deletes, the graph saves and the entity save,
                // since all were enlisted in transMgr.
                transMgr.Rollback();

				if (ex.InnerException != null && ex.InnerException is SqlCeException && ((SqlCeException)ex.InnerException).NativeError == 25016)
				{
                    error = MUI.TaskMuteerData_SaveDuplicateKeyError;
				}
				else
				{
					error = ex.Message;
				}
            }
            
            return success;
        }

       
        /// <summary>
        /// Creates a new transaction for the ORM named by the entity factory's ToString() text and
        /// enlists the entity in it before returning.
        /// </summary>
        private static ITransaction GetTransactionMgr(IEntityCore entity)
        {
            TransactionBase trans = GetTransactionMgr(((IEntity)entity).GetEntityFactory().ToString());
            trans.Add((ITransactionalElement)entity);
            return trans;
        }

        /// <summary>
        /// Does the same for a collection, choosing the ORM from its EntityFactoryToUse.
        /// </summary>
        private static ITransaction GetTransactionMgr(IEntityCollection coll)
        {
            TransactionBase trans = GetTransactionMgr(coll.EntityFactoryToUse.ToString());
            trans.Add((ITransactionalElement)coll);
            return trans;
        }

        /// <summary>
        /// Matches the factory text case-insensitively as a substring. "ormraming" gives the
        /// OrmRaming Transaction and "ormkentallen" the OrmKentallen one, both ReadCommitted with a
        /// fixed name; any other text throws NotImplementedException. Each call returns a new
        /// transaction object.
        /// </summary>
        public static TransactionBase GetTransactionMgr(string factory)
        {
            if (factory.ToLower().Contains("ormraming"))
            {
                return new Transaction(System.Data.IsolationLevel.ReadCommitted, "transactionEntityToDB1");
            }
            else if (factory.ToLower().Contains("ormkentallen"))
            {
                return new Renneno.RnB.OrmKentallen.HelperClasses.Transaction(
                System.Data.IsolationLevel.ReadCommitted, "transactionEntityToDB2");
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Saves a KostenGroep subtree depth-first with non-recursive saves. It saves the group,
        /// then that fasering and each of its fases when SettingFasering holds exactly one, then
        /// every child group the same way. The ParticipatesInTransaction checks keep already
        /// enlisted entities from being added to tran again.
        /// </summary>
        private static void SaveGraphKostengroepNaarFase(KostenGroepEntity kg, ITransaction tran)
        {

            if (!kg.ParticipatesInTransaction)
            {
                tran.Add(kg);
            }

            string markeer = new string('.', kg.GetAfstandTotAanProjectniveau());

            // A group with zero or several faseringen saves none of them here, only itself and its
            // children.
            bool heeftFasering = (kg.SettingFasering != null && kg.SettingFasering.Count == 1);
            kg.Save(false);

            if (heeftFasering) 
            {
                if (!kg.SettingFasering[0].ParticipatesInTransaction)
                {
                    tran.Add(kg.SettingFasering[0]);
                }
                kg.SettingFasering[0].Save(false);

                if (kg.SettingFasering[0].Fase != null && kg.SettingFasering[0].Fase.Count > 0)
                {
                    foreach (FaseEntity fs in kg.SettingFasering[0].Fase)
                    {
                        if (!fs.ParticipatesInTransaction)
                        {
                            tran.Add(fs);
                        }
                        fs.Save(false);
                    }
                }
                
            }

            foreach (KostenGroepEntity kstgroep in kg.KostenGroepChildren)
            {
                SaveGraphKostengroepNaarFase(kstgroep, tran); //recurse
            }
        }

        /// <summary>
        /// Berekent het NCW bedrag van de meegegeven parents naar boven
        /// </summary>
        private static void CalcNcwResult(INCWResult entity, bool showUserInformer)
        {
            // TaskBerekenenNcw(true) shows the user informer and the parameterless constructor
            // runs silently. The Run overload is picked by type, a KostenGroep passing true, false
            // and no GevAnaInfo. Any other INCWResult type runs nothing.
            TaskBerekenenNcw task;
            if (showUserInformer)
            {
                task = new TaskBerekenenNcw(true);
            }
            else
            {
                task = new TaskBerekenenNcw(); // silent
            }

            if (entity is KostenPeriodeEntity)
            {
                task.Run( (KostenPeriodeEntity) entity ); // silent
            }
            else if (entity is KostenPostEntity)
            {
                task.Run((KostenPostEntity)entity);
            }
            else if (entity is KostenGroepEntity)
            {
                task.Run( (KostenGroepEntity)entity, true, false, default(Nullable<GevAnaInfo>) ); // ook naar 'boven'
            }
        }

        #region "Collectie <-> Database automation"
        /// <summary>
        /// Verwijdert het geselecteerde object uit memory - wanneer het item de 'ISort' member implementeert zal de collectie 'normalized' worden
        /// </summary>
        public static bool RemoveItemFromCollection(
            IEntityCore parentCollectionsHolder, IEntityCore itemToRemove, bool saveResorted)
        {
            // Searches each member collection of the holder for the item. A collection qualifies
            // when it is non-empty, its first element has exactly the item's runtime type, and it
            // contains the item. The item's current transaction, if any, is captured so
            // renumbering can be saved in it. Returns true even when no collection held the item.
            List<IEntityCollection> collections = 
                ((IEntity)parentCollectionsHolder).GetMemberEntityCollections();

            System.Type type = itemToRemove.GetType();
            ITransaction trans = ((ITransactionalElement)itemToRemove).ParticipatesInTransaction ?
                ((ITransactionalElement)itemToRemove).Transaction : null;

            foreach (IEntityCollection collection in collections)
            {
                if (collection.Count > 0 // om te kunnen bepalen wat de datatype van deze collectie is, moet deze items bevatten
                    && collection[0].GetType() == type 
                    && collection.Contains((IEntity)itemToRemove))
                {
                    // A tracker of the same collection type is created when missing, so the Remove
                    // below records the item there for a later delete by EntityToDb.
                    if (collection.RemovedEntitiesTracker == null)
                    {
                        //Create RemovedEntitiesTracker
                        collection.RemovedEntitiesTracker = 
                            (IEntityCollection)Activator.CreateInstance(collection.GetType());
                    }

                    collection.Remove((IEntity)itemToRemove);

                    // Siblings are renumbered to close the gap, so removing SortNr 1 from 0,1,2
                    // leaves 0,1. KostenPeriode entities keep their numbers. With saveResorted the
                    // renumbered collection is saved in the captured transaction, or in none if
                    // the item had none.
                    if (itemToRemove is ISortNr && !(itemToRemove is KostenPeriodeEntity))
                    {
                        // it has a SortNr-based sorting order
                        // to prevent SortNr gaps, resort
                        SortNrNormalize(collection, saveResorted, trans);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Verwijdert alle afhankelijke entities uit DB. Verwijdert het geselecteerde object uit memory - wanneer het item de 'ISort' member implementeert zal de collectie 'normalized' worden
        /// </summary>
        public static bool DeleteAndRemoveItemFromCollection(
            IEntityCore parentCollectionsHolder, IEntityCore itemToRemove, out string error)
        {
            // Validates, deletes the item and its dependants from the database, then removes it
            // from the holder's collections with the renumbered siblings saved. A null holder
            // skips the in-memory part.
            if (!ValidateDeleteEntity(itemToRemove, out error))
                return false;

            bool success = false;

            // An item already enlisted keeps its running transaction, and then the caller owns
            // the commit and the rollback; otherwise a new transaction for the matching ORM is
            // started, and ended, here.
            bool ownTransaction = !((ITransactionalElement)itemToRemove).ParticipatesInTransaction;
            ITransaction trans = ((ITransactionalElement)itemToRemove).ParticipatesInTransaction ? 
                ((ITransactionalElement)itemToRemove).Transaction : GetTransactionMgr(itemToRemove);

            try
            {
                // DeleteFromDb enlists the item in trans, so RemoveItemFromCollection then finds
                // that transaction on the item and saves the renumbered siblings inside it.
                success = DeleteFromDb(itemToRemove, out error, true, trans); // al gevalideerd

                if (parentCollectionsHolder != null)
                {
                    // The &= keeps the delete result, since the in-memory removal itself always
                    // returns true.
                    success &= RemoveItemFromCollection(parentCollectionsHolder, itemToRemove, true);
                }

                if (ownTransaction) trans.Commit();
            }
            catch (Exception ex)
            {
                if (ownTransaction) trans.Rollback();
                error = ex.Message;
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Verwijder het object (en alle afhankelijkheden)
        /// </summary>
        private static bool DeleteFromDb(IEntityCore entity, out string error, bool skipValidation, ITransaction trans)
        {
            // Enlists the entity in trans first, and the cascade below passes trans on. Only with
            // skipValidation false can this call refuse the delete, and cascaded calls inherit
            // that flag.
            if (!((ITransactionalElement)entity).ParticipatesInTransaction)
            {
                trans.Add((ITransactionalElement)entity); // participate in transaction
            }

            error = string.Empty;

            if (!skipValidation)
            {
                if (!ValidateDeleteEntity(entity, out error))
                    return false;
            }

            // Delete sub entities (genavigeerd) (aangezien cascaded 'RemoveItemFromCollection' niet een presisted entity deleten)
            if (entity is KostenGroepEntity)
            {
                // fasering verwijder operatie
                foreach (SettingFaseringEntity fasering in ((KostenGroepEntity)entity).SettingFasering)
                {
                    // A KostenGroep deletes its faseringen (each with its fases), then each child
                    // group recursively, and only then itself.
                    DeleteFromDb(fasering, out error, skipValidation, trans);
                }

                // subgroup verwijder operatie
                foreach (KostenGroepEntity child in ((KostenGroepEntity)entity).KostenGroepChildren)
                {
                    DeleteFromDb(child, out error, skipValidation, trans);
                }

                ((KostenGroepEntity)entity).Delete();
            }
            else if (entity is SettingFaseringEntity)
            {
                // fasering verwijder operatie
                foreach (FaseEntity fase in ((SettingFaseringEntity)entity).Fase)
                {
                    DeleteFromDb(fase, out error, skipValidation, trans);
                }
                ((SettingFaseringEntity)entity).Delete();
            }
            else if (entity is FaseEntity)
            {
                // kostenperiode verwijder operatie
                KostenPeriodeCollection removedKostenperiodeColl = ((FaseEntity)entity).GetPeriodenRelated();
                // A fase first removes each related periode through
                // DeleteAndRemoveItemFromCollection with the periode's KostenPost as holder. That
                // call uses the periode's transaction when it is enlisted and otherwise creates
                // and commits its own. A refused or failed periode raises an exception that stops
                // the fase delete.
                if (removedKostenperiodeColl != null)
                {
                    foreach (KostenPeriodeEntity item in removedKostenperiodeColl)
                    {
                        try
                        {
                            if (!MainDAL.DeleteAndRemoveItemFromCollection(item.KostenPost, item, out error))
                            {
                                throw new Exception(error);
                            }
                        }
                        catch { throw; }
                    }
                }
                ((FaseEntity)entity).Delete();
            }
            else if (entity is KentalGroepEntity)
            {
                // is volledig verantwoordelijk voor het verwijderen van de subtree
                ((KentalGroepEntity)entity).DeleteCascadingRecursive();
            }
            else
            {
                ((IEntity)entity).Delete();
            }

            // Returns true once the type-specific delete has run; error holds whatever the last
            // cascaded call wrote.
            return true;
        }

        #endregion
    }
}
