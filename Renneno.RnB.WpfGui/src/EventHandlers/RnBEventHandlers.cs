using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmRaming.Interfaces;

namespace Renneno.RnB.WpfGui.EventHandlers
{
	/// <summary>An entity was selected (null when nothing is).</summary>
	public delegate void RnBEntityEventHandler(IEntityCore entity);

	/// <summary>A context-menu action (the menu item's name) on an entity below a group.</summary>
	public delegate void RnBMutatieRequestedEventHandler1(string mutation, IEntityCore objBaseGroep, IEntityCore currentEntity);

	/// <summary>A key figure is to be applied to the entity that is being edited.</summary>
	public delegate void RnBApplyKentalRequested(KentalEntity kental);

	/// <summary>A key figure was dropped on an entity of the estimate tree.</summary>
	public delegate void RnBApplyKentalRequested1(IEntityCore targetEntity, KentalEntity kental);

	/// <summary>An item was dragged onto another one to take its place in the sort order.</summary>
	public delegate void RnBMoveSortRequested(IKostengroepChild targetEntity, IKostengroepChild objectToMove);

	/// <summary>A button of the detail toolbar was pressed.</summary>
	public delegate void RnBEditActieRequestedEventHandler(enmEditActie editActie);
}
