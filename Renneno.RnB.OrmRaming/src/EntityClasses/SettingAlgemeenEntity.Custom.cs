/*
 * Adds hand-written behaviour to the SettingAlgemeen entity: display names from a localized
 * resource, deep cloning, marking a whole object tree as new, and project and language lookups
 * through its cost group. GetClone copies the fields as dirty under a fresh Guid key, then clones
 * each AlgInvoerItem and AlgParticipant child and points it at that key. MarkeerTreeAsNew flags
 * this entity, every field and every child as new. Both the project and the current language are
 * read through KostenGroep, so they may trigger its lazy load.
 */
using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	public partial class SettingAlgemeenEntity : CommonEntityBase, ISerializable, Renneno.RnB.OrmRaming.Interfaces.IKostengroepChild, Renneno.RnB.Common.Interfaces.INaam, Renneno.RnB.OrmRaming.Datataal.IMultilingualEntity, Renneno.RnB.Common.Interfaces.IEntityExtra, Renneno.RnB.Common.Interfaces.ICurrentTaal, Renneno.RnB.OrmRaming.Interfaces.IProjectGetter
	{
		#region Custom Methods
		/// <summary>
		/// Strongly typed UserFriendlyTypeName string
		/// </summary>
		public string UserFriendlyTypeName
		{
			get { return MUI.InstellingenAlgemeen; }
		}
		// Strongly typed Naam string
		public string Naam
		{
			get { return MUI.InstellingenAlgemeen; }
			// The name is fixed by the resource text and cannot be assigned.
			set { throw new NotSupportedException(); }
		}
		#region Standard Methods
		/// <summary>
		/// String representation of the entity
		/// </summary>
		/// <returns>A string representing the entity</returns>
		public override string ToString()
		{
			// Reading KostenGroep may fetch it from the database before its name is appended.
			return Common.MUI.InstellingenAlgemeen + " " + KostenGroep.Naam;
		}
		#endregion

		/// <summary>
		/// Makes the entity a clone.
		/// </summary>
		/// <returns></returns>
		public SettingAlgemeenEntity GetClone()
		{
			SettingAlgemeenEntity clone = new SettingAlgemeenEntity();
			clone.Fields = (IEntityFields)this.Fields.CloneAsDirty();
			// IsNew plus the new key below make a save insert a separate row instead of
			// overwriting the source.
			clone.IsNew = true;
			clone.SettingAlgemeenId = System.Guid.NewGuid();
			ORMExtensionMethods.DoExtraCloningWork(this, clone);

			// Save relations
			for (int i = 0; i < this.AlgInvoerItem.Count; i++)
			{
				AlgInvoerItemEntity a = this.AlgInvoerItem[i].GetClone();
				// Re-pointing the foreign key makes the copied child belong to the clone rather
				// than the source.
				a.SettingAlgemeenId = clone.SettingAlgemeenId;
				clone.AlgInvoerItem.Add(a);
			}

			// Save relations
			for (int i = 0; i < this.AlgParticipant.Count; i++)
			{
				AlgParticipantEntity a = this.AlgParticipant[i].GetClone();
				a.SettingAlgemeenId = clone.SettingAlgemeenId;
				clone.AlgParticipant.Add(a);
			}

			return clone;
		}
		/// <summary>
		/// Mark tree as new
		/// </summary>
		public void MarkeerTreeAsNew()
		{
			Fields.IsDirty = true;
			this.IsDirty = true;
			this.IsNew = true;
			// Flagging every field as changed makes an insert write all values, not only edited
			// ones.
			for (int i = 0; i < Fields.Count; i++)
				Fields[i].IsChanged = true;
			// Children are marked recursively so the whole tree is saved as new rows.
			for (int i = 0; i < this.AlgInvoerItem.Count; i++)
				this.AlgInvoerItem[i].MarkeerTreeAsNew();
			for (int i = 0; i < this.AlgParticipant.Count; i++)
				this.AlgParticipant[i].MarkeerTreeAsNew();

            ORMExtensionMethods.DoExtraMarkeerTreeAsNew(this);
		}

	    #region IKostengroepChild Members

	    public KostenGroepEntity GetProject()
	    {
	        return this.KostenGroep.GetProject();
	    }

	    #endregion

        #region IMultilingualEntity Members
	    private Datataal.MultilingualExtender m_multilingualExtender;
        public Datataal.MultilingualExtender MultilingualExtender
        {
            get
            {
                // Created on first access and reused for the lifetime of this instance.
                if (m_multilingualExtender == null)
                {
                    m_multilingualExtender = new Datataal.MultilingualExtender(this);
                }
                return m_multilingualExtender;
            }
        }
        #endregion

        #region ICurrentTaal Members
        public Common.enmTaalIso CurrentTaal
        {
            // Resolves through GetProject, which follows KostenGroep.
            get { return this.GetProject().CurrentTaal; }
        }
        #endregion

        /// <summary>
        /// These strings match the relation field names handled by GetRelationsForField and
        /// SetRelatedEntity.
        /// </summary>
        public static class MemberNames
        {
            public static readonly string KostenGroep = "KostenGroep";
            public static readonly string AlgInvoerItem = "AlgInvoerItem";
            public static readonly string AlgParticipant = "AlgParticipant";
        }

		#endregion

	}
}
