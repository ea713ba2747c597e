/*
 * Adds an in-memory lookup to the Inflatie collection, scanning already loaded entities for one
 * whose KalJaarVanaf equals the given year, without querying the database.
 */
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.DQE.SqlServer;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.OrmRaming.HelperClasses;

namespace Renneno.RnB.OrmRaming.CollectionClasses
{
	/// <summary>Collection class for storing and retrieving <see cref="InflatieEntity"/> objects.</summary>
	public partial class InflatieCollection : EntityCollectionBase<InflatieEntity>
	{
		public InflatieEntity GetByKaljaar(int kaljaar)
        {
            foreach(InflatieEntity inflatie in this)
            {
                // With duplicate years, the first match in collection order is returned.
                if (inflatie.KalJaarVanaf == kaljaar) return inflatie;
            }
            // Null when nothing matches, including an empty collection.
            return null;

        }
	}
}
