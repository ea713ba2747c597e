/*
 * Saves, loads and deletes multilingual text records for domain entities through the LLBLGen
 * entity and collection API. The texts of one entity live in its MultilingualExtender's _mlTeksten
 * collection, which the save and delete methods work on directly. When the entity takes part in a
 * transaction, each text or the whole collection is added to that transaction before being saved
 * or deleted, so the change commits or rolls back with the entity. Language-specific deletion also
 * passes down into multilingual child entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.Common.Interfaces;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;

namespace Renneno.RnB.OrmRaming.Datataal
{
    public class DatataalDAL
    {
        /// <summary>
        /// Save de opgegeven meertalige teksten.
        /// </summary>
        public static void SaveTeksten(IEnumerable<IMltekstEntity> teksten)
        {
            // Save(false) is LLBLGen's non-recursive save, so only the text itself is written and
            // no related entities. A null sequence throws when enumerated.
            foreach (IMltekstEntity mltekst in teksten)
            {
                ((IEntity)mltekst).Save(false);
            }
        }

        internal static IMlTekstCollection FetchTeksten(byte entiteitTypeId, Guid entiteitId)
        {
            // Add joins predicates with AND, so only texts matching both the type id and the
            // entity id are loaded; with no match the collection comes back empty.
            IPredicateExpression filter = new PredicateExpression();
            filter.Add(MltekstFields.EntiteitTypeId == entiteitTypeId);
            filter.Add(MltekstFields.EntiteitId == entiteitId);
            MltekstCollection teksten = new MltekstCollection();
            teksten.GetMulti(filter);
            return teksten;
        }

        /// <summary>
        /// Save de meertalige teksten van een domeinentiteit.
        /// </summary>
        internal static void SaveTeksten(IMultilingualEntity mlEntity)
        {
            // A text is skipped only when it is both new and not filled in; an existing text is
            // always saved, even if emptied.
            foreach (IMltekstEntity mlTekst in mlEntity.MultilingualExtender._mlTeksten)
            {
                // Save de vertaling alleen als deze is opgeslagen. Als een vertaling nieuw is en nog niet is ingevuld dan overslaan.
                if (!mlTekst.IsNew || !mlTekst.IsOningevuld)
                {
                    // Transactional?
                    ITransaction trans = mlEntity.Transaction;
                    // Without a transaction on the entity, the text is saved outside any
                    // transaction.
                    if (mlEntity.ParticipatesInTransaction && trans != null)
                        trans.Add(mlTekst);

                    // Save!
                    mlTekst.Save();

                    // Sent once per saved text, but it names the owning entity, so one save can
                    // report the same name several times.
                    MessageDoorgeefluik.DispatchMessage(String.Format("{0}: '{1}'", MUI.Opgeslagen, mlEntity.Naam));
                }
            }
        }

        /// <summary>
        /// Delete de meertalige teksten van een domeinentiteit.
        /// </summary>
        internal static void DeleteTeksten(IMultilingualEntity mlEntity)
        {
            if (mlEntity.MultilingualExtender._mlTeksten == null) return;

            if (mlEntity.ParticipatesInTransaction)
                mlEntity.Transaction.Add(mlEntity.MultilingualExtender._mlTeksten);

            mlEntity.MultilingualExtender._mlTeksten.DeleteMulti();
        }

        /// <summary>
        /// Delete de meertalige teksten die in 'talenToDelete' zijn opgegeven
        /// </summary>
        internal static void DeleteTeksten(List<enmTaalIso> talenToDelete, ITransaction trans, IMultilingualEntity mlEntity)
        {
            // Walks backwards because matching items are removed during the loop; a forward index
            // would skip the item after each removal.
            for (int i = mlEntity.MultilingualExtender._mlTeksten.Count - 1; i >= 0; i--)
            {
                IMltekstEntity mltekst = mlEntity.MultilingualExtender._mlTeksten[i];
                if (talenToDelete.Contains((enmTaalIso)mltekst.TaalId))
                {
                    // Enlisted before Delete so the delete runs inside the caller's transaction.
                    trans.Add(mltekst);
                    mlEntity.MultilingualExtender._mlTeksten.Remove(mltekst);
                    mltekst.Delete();
                }
            }

            // Child entities in member collections get the same language list and transaction, so
            // nested translations are removed as well.
            mlEntity.GetMemberEntityCollections().ForEach(collection =>
            {
                foreach (IEntity entity in collection)
                {
                    if (entity is IMultilingualEntity)
                    {
                        (entity as IMultilingualEntity).MultilingualExtender.DeleteVertalingen(talenToDelete, trans);
                    }
                }
            });
        }

    }
}
