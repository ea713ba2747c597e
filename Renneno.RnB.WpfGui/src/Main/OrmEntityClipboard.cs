/*
 * Holds at most one ORM entity in shared static state for cut or copy, and reports whether that
 * entity can still be pasted and what name to show for it.
 */
using SD.LLBLGen.Pro.ORMSupportClasses;

using Renneno.RnB.OrmKentallen.Interfaces;
using Renneno.RnB.OrmRaming.Interfaces;
using Renneno.RnB.Common;

namespace Renneno.RnB.WpfGui.Main
{
    public static class OrmEntityClipboard
    {
        public static IEntityCore EntityOnClipboard;
        public static bool IsCopying = false;
        public enum Manipulation
        {
            Cut,
            Copy
        }

        /// <summary>
        /// Geeft aan of er data in het clipboard zit, die verplakt/gekopieerd kan worden.
        /// </summary>
        public static bool HasData
        { 
            get 
			{ 
                // A deleted entity counts as no data even while the reference stays set; the cast
                // needs the stored entity to implement IEntity or it throws.
                if (EntityOnClipboard == null || ((IEntity)EntityOnClipboard).Fields.State == SD.LLBLGen.Pro.ORMSupportClasses.EntityState.Deleted)
					return false;
                else
                    return true;
			} 
        }

        public static string EntityDescription
        {
			get
			{
                // Null is checked first; an entity matching both interfaces gets its name through
                // IKostengroepChild.
                if (EntityOnClipboard == null)
                    return string.Format("<{0}>", MUI.leeg);
				else if (EntityOnClipboard is IKostengroepChild)
					return ((IKostengroepChild)EntityOnClipboard).Naam;
				else if (EntityOnClipboard is IKentalgroepChild)
					return ((IKentalgroepChild)EntityOnClipboard).Naam;
				else
					return MUI.RnbEntityClipboard_Error1;
			}
        }
    }
}
