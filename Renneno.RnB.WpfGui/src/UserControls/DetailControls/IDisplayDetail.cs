using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
	/// <summary>A detail control of UC_DetailContainer: shows one entity and writes the fields back.</summary>
	public interface IDisplayDetail
	{
		void EntityToUI(IEntityCore entity);
		IEntityCore UItoEntity { get; }
	}
}
