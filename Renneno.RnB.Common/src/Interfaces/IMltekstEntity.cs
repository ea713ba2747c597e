/*
 * Describes one text record as an LLBLGen Pro entity with a Guid Id, byte TaalId, EntiteitTypeId
 * and VeldId, a Guid EntiteitId and the Tekst string. GetClone returns another IMltekstEntity, and
 * IsOningevuld is read-only.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace Renneno.RnB.Common.Interfaces
{
	public interface IMltekstEntity : SD.LLBLGen.Pro.ORMSupportClasses.IEntity, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore, System.ComponentModel.IEditableObject
	{
		System.Guid Id
		{
			get;
			set;
		}
		byte TaalId
		{
			get;
			set;
		}
		byte EntiteitTypeId
		{
			get;
			set;
		}
		System.Guid EntiteitId
		{
			get;
			set;
		}
		byte VeldId
		{
			get;
			set;
		}
		string Tekst
		{
			get;
			set;
		}
		Renneno.RnB.Common.Interfaces.IMltekstEntity GetClone();
		bool IsOningevuld
		{
			get;
		}
	}
}
