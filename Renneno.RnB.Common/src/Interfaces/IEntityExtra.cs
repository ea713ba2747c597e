/*
 * Extends an LLBLGen Pro entity with IEditableObject editing and two plain EventHandler events,
 * DeleteSucceeded and FetchCompleted.
 */
using System;
using System.ComponentModel;
namespace Renneno.RnB.Common.Interfaces
{
	public interface IEntityExtra : SD.LLBLGen.Pro.ORMSupportClasses.IEntity, SD.LLBLGen.Pro.ORMSupportClasses.IEntityCore, System.ComponentModel.IEditableObject
	{
		event System.EventHandler DeleteSucceeded;
		event System.EventHandler FetchCompleted;
	}
}
