/*
 * Types an LLBLGen Pro entity collection as a sequence of IMltekstEntity items and adds an int
 * indexer that reads and replaces items by position as IMltekstEntity.
 */
using System.Collections.Generic;
namespace Renneno.RnB.Common.Interfaces
{
	public interface IMlTekstCollection : SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollection, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCollectionCore, SD.LLBLGen.Pro.ORMSupportClasses.ITransactionalElement, System.Collections.Generic.IEnumerable<Renneno.RnB.Common.Interfaces.IMltekstEntity>, System.Collections.IEnumerable
	{
		Renneno.RnB.Common.Interfaces.IMltekstEntity this[int i]
		{
			get;
			set;
		}
	}
}
