using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Renneno.RnB.OrmRaming;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno.RnB.OrmRaming.DaoClasses;
using Renneno.RnB.OrmRaming.RelationClasses;
using Renneno.RnB.OrmRaming.HelperClasses;
using Renneno.RnB.OrmRaming.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;

namespace Renneno.RnB.OrmRaming.EntityClasses
{
	/// <summary>Entity class which represents the entity 'Mltekst'.<br/><br/></summary>
	[Serializable]
	public class MltekstEntity : Renneno.RnB.OrmRaming.EntityClasses.CommonEntityBase
		,IMltekstEntity
	{
		/// <summary>
		/// Shared by all instances; filled once by the static constructor, so edits to these
		/// dictionaries are seen everywhere.
		/// </summary>
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
	

		#region Class Constructors

		/// <summary>
		/// Runs before any instance or static member is used, so the custom property tables are
		/// never null when read.
		/// </summary>
		static MltekstEntity()
		{
			SetupCustomPropertyHashtables();
		}
		/// <summary>CTor</summary>
		public MltekstEntity():base()
		{
			// A new entity starts with empty fields and IsNew set, so the next save is an insert.
			InitClassEmpty(null);
		}

		/// <summary>CTor</summary>
		/// <param name="id"></param>
		public MltekstEntity(System.Guid id):base()
		{
			InitClassFetch(id, null, null);
		}


		/// <summary>CTor</summary>
		/// <param name="id"></param>
		/// <param name="prefetchPathToUse">Prefetch path to use for this fetch</param>
		public MltekstEntity(System.Guid id, IPrefetchPath prefetchPathToUse):base()
		{
			InitClassFetch(id, null, prefetchPathToUse);
		}


		/// <summary>CTor</summary>
		/// <param name="id"></param>
		/// <param name="validator">The custom validator object for this MltekstEntity</param>
		public MltekstEntity(System.Guid id, IValidator validator):base()
		{
			InitClassFetch(id, validator, null);
		}


		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MltekstEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Reattaches the field and persistence info, which is not carried in the serialized
			// data.
			this.FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
		}
		#endregion


		/// <summary> Performs the desync setup when a FK field value is changed.<br/><br/></summary>
		/// <param name="fieldIndex">Index of the field which triggered the sync</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}


		/// <inheritdoc/>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return InheritanceInfoProviderSingleton.GetInstance();
		}
				
		
		/// <summary>
		/// Performs fixups after an instance of this instance has been deserialized via XML.
		/// </summary>
		protected override void PostReadXmlFixups()
		{
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on.</summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is mapped on</returns>
		public override RelationCollection GetRelationsForFieldOfType(string fieldName)
		{
			return GetRelationsForField(fieldName);
		}

		/// <summary>Gets the relation objects which represent the relation the fieldName specified is mapped on.</summary>
		/// <param name="fieldName">Name of the field mapped onto the relation of which the relation objects have to be obtained.</param>
		/// <returns>RelationCollection with relation object(s) which represent the relation the field is mapped on</returns>
		public static RelationCollection GetRelationsForField(string fieldName)
		{
			// Returns an empty collection for every field name because this entity has no
			// relations.
			RelationCollection toReturn = new RelationCollection();
			return toReturn;
		}


		#region Custom Entity code

		/// <summary>ISerializable member. Serializes the data of this entity.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. This entity has no related entity properties.</summary>
		///	<param name="propertyName"></param>
		/// <param name="entity"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{	
		}

		/// <summary>Binds the related entity passed in to this entity. This entity has no related entities.</summary>
		///	<param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}	

		/// <summary>Unbinds the related entity passed in from this entity. This entity has no related entities.</summary>
		/// <param name="relatedEntity"></param>
		/// <param name="fieldName"></param>
		/// <param name="signalRelatedEntityManyToOne"></param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}


		/// <summary>Are there depending entities needing to be saved before this entity can be saved. Override this method in derived classes to provide additional core logic to check if they truly are should be saved first. </summary>
		/// <returns>Entities which depend on this entity, so have to be saved first.</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		

		/// <summary>Are there dependent entities needing to be saved after this entity has been saved. Override this method in derived classes to provide additional core logic to check if the related entities truly are should be saved afterwards. </summary>
		/// <returns>Entities which are depending on this entity. So have to be saved afterwards.</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}
		

		/// <summary>Gets a list of all entity collections stored as member variables in this entity.</summary>
		/// <returns>A list with references to all the IEntityCollection typed member variables in this entity.</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}
		

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for Mltekst which data should be fetched into this Mltekst object</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool FetchUsingPK(System.Guid id) { return FetchUsingPK(id, null, null, null); }

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for Mltekst which data should be fetched into this Mltekst object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse) { return FetchUsingPK(id, prefetchPathToUse, null, null); }

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for Mltekst which data should be fetched into this Mltekst object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse) { return FetchUsingPK(id, prefetchPathToUse, contextToUse, null); }

		/// <summary>Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="id">PK value for Mltekst which data should be fetched into this Mltekst object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful</param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch</param>
		/// <returns>true if succeeded, false otherwise</returns> 
		public bool FetchUsingPK(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields) { return Fetch(id, prefetchPathToUse, contextToUse, excludedIncludedFields); }
		
		
		/// <summary>Refetches this entity using the current primary key value(s) (the fields representing the primary key of this entity). On succes it refreshes the entity with the newly fetched data (overwriting the old version)</summary>
		/// <returns>true if refetch succeeded, false otherwise.</returns>
		public override bool Refetch()
		{
			// Refetch reuses the current Id; if the row is gone the fetch fails and false is
			// returned.
			return Fetch(this.Id, null, null, null);
		}
	
		/// <summary>Tests if the original value of the field with the fieldIndex specified is NULL.</summary>
		/// <param name="fieldIndex">The index of the field to test.</param>
		/// <returns>True if originalvalue IS NULL, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(MltekstFieldIndex fieldIndex)
		{
			// Reads the field through IEntityFieldCore to get the null flag of the stored value
			// rather than the current one.
			return ((IEntityFieldCore)base.Fields[(int)fieldIndex]).IsNull;
		}

		/// <summary>Tests if the current value of the field with the fieldIndex specified is NULL.</summary>
		/// <param name="fieldIndex">The index of the field to test.</param>
		/// <returns>True if current value field IS NULL, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(MltekstFieldIndex fieldIndex)
		{
			return base.CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary> Returns all relations the agiven entity has with other entities. </summary>
		/// <returns>A list of IEntityRelation objects</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new MltekstRelations().GetAllRelations();
		}

		/// <summary>Inserts the entity to the database using this entities' Fields collection. Internal use only.</summary>
		/// <returns>true if insertion succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			// The cast holds because CreateDAOInstance below always returns a MltekstDAO.
			MltekstDAO dao = (MltekstDAO)this.CreateDAOInstance();
			return dao.AddNew(this.Fields, base.Transaction);
		}
	
		/// <summary>Adds the internals of this entity to the active context. This entity has no internals to add.</summary>
		protected override void AddInternalsToContext()
		{  
		}
	
		/// <summary>Updates the entity to the database using this entities' Fields collection. Internal use only.</summary>
		/// <returns>true if update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity()
		{
			MltekstDAO dao = (MltekstDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, base.Transaction);
		}
	
		/// <summary>Updates the entity to the database using this entities' Fields collection using the filter specified. Internal use only.</summary>
		/// <param name="updateRestriction">Filter for update query</param>
		/// <returns>true if update succeeded, false otherwise.</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			// The extra predicate limits the update, so when it matches no row the update reports
			// failure.
			MltekstDAO dao = (MltekstDAO)this.CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, base.Transaction, updateRestriction);
		}
		

		/// <summary>Initializes the class with empty data, as if it is a new Entity.</summary>
		/// <param name="validatorToUse">Validator to use.</param>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();
			// Fields must exist before IsNew is set, because IsNew is kept on the field set.
			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;
			
			InitClassMembers();
			
			
			OnInitialized();
		}
		
		/// <summary>Creates the fields for this entity.</summary>
		/// <returns>the EntityFields instance for this Entity Type</returns>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(Renneno.RnB.OrmRaming.EntityType.MltekstEntity);
		}

		/// <summary>Creates a new transaction object.</summary>
		/// <param name="levelOfIsolation">Desired isolation level.</param>
		/// <param name="name">Name for the transaction.</param>
		/// <returns>A new ITransaction implementation, ready for use.</returns>
		protected override ITransaction CreateTransaction(IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}

		/// <summary>Creates the type default value provider used for retrieving default values for fields in this entity. </summary>
		/// <returns>An ITypeDefaultValue instance.</returns> 
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}
				
		/// <summary>Gets all related data objects, stored by name. This entity has no related data.</summary>
		/// <returns>An empty dictionary.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			var toReturn = new Dictionary<string, object>();
			return toReturn;
		}

		
		/// <summary>Initializes the class and fetches the entity with the primary key specified.</summary>
		/// <param name="validator">The validator object for this MltekstEntity</param>
		/// <param name="id"></param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		protected virtual void InitClassFetch(System.Guid id, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();

			this.Validator = validator;


			InitClassMembers();
			
			// Fields are created after the class members here, unlike InitClassEmpty, but always
			// before the fetch writes the key.
			this.Fields = CreateFields();
			bool wasSuccesful = Fetch(id, prefetchPathToUse, null, null);
			// A failed fetch, such as an unknown Id, leaves the entity marked new so a later save
			// inserts it.
			this.IsNew = !wasSuccesful;

			OnInitialized();
		}

		/// <summary>Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();

			OnInitClassMembersComplete();
		}
		
		/// <summary>Sets up the custom property hashtables.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			// Every mapped field gets an empty entry, so lookups by field name find a dictionary
			// instead of failing.
			Dictionary<string, string> fieldHashtable = null;
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Id", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("TaalId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EntiteitTypeId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("EntiteitId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("VeldId", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("Tekst", fieldHashtable);
		}

		/// <summary>Fetches the entity from the persistent storage. Is used by all public Fetch methods.</summary>
		/// <param name="id"></param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		/// <param name="contextToUse">The context to use for this fetch, can be null</param>
		/// <param name="excludedIncludedFields">The optional list of excluded/included fields for this fetch. (will be added to the Context's list if the context is empty)</param>
		/// <returns>true if fetch was successful, false otherwise.</returns>
		private bool Fetch(System.Guid id, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			// The finally block makes OnFetchComplete run even when the fetch throws.
			try
			{
				OnFetch();
				IDao dao = this.CreateDAOInstance();
				// The key is forced into the field, bypassing normal set checks, so the DAO can
				// read it as the fetch filter.
				this.Fields[(int)MltekstFieldIndex.Id].ForcedCurrentValueWrite(id);
				dao.FetchExisting(this, base.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				// Success is judged from the field state, because FetchExisting reports no result
				// of its own.
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}

		/// <summary>Creates a new DAO instance so code which is in the base class can still use the proper DAO object. Is injected into the
		/// generated code.</summary>
		/// <returns>A new instance of a datasource object which is used to communicate with the persistent storage</returns>
		protected override IDao CreateDAOInstance()
		{
			return DAOFactory.CreateMltekstDAO();
		}

		/// <summary>Creates the entity factory for this entity.</summary>
		/// <returns>Entity factory for this entity type</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new Renneno.RnB.OrmRaming.FactoryClasses.MltekstEntityFactory();
		}
				
		/// <summary> Gets the relations of this entity with other entities. </summary>
		public static Renneno.RnB.OrmRaming.RelationClasses.MltekstRelations Relations { get { return new Renneno.RnB.OrmRaming.RelationClasses.MltekstRelations(); } }

		/// <summary>Returns false</summary>
		protected override bool LLBLGenProIsSubType { get { return false; } }
				


	#endregion



		/// <summary>Gets or sets the Id field.<br/>
		/// This property is mapped on the database field Id. This field is the PK field for this entity.- ".<br/>
		/// This field is mandatory (NOT NULL)<br/>
		/// </summary>
		/// <remarks>Mapped on table field: "Mltekst"."Id".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not Nullable, ReadOnly.</remarks>
		public virtual System.Guid Id
		{
			get { return (System.Guid)base.GetValue((int)MltekstFieldIndex.Id, true); }
			set { base.SetValue((int)MltekstFieldIndex.Id, value, true); }
		}

		/// <summary>Gets or sets the TaalId field.<br/>
		/// This property is mapped on the database field TaalId. <br/>
		/// This field is mandatory (NOT NULL)<br/>
		/// </summary>
		/// <remarks>Mapped on table field: "Mltekst"."TaalId".<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not Nullable, Writable.</remarks>
		public virtual System.Byte TaalId
		{
			get { return (System.Byte)base.GetValue((int)MltekstFieldIndex.TaalId, true); }
			set { base.SetValue((int)MltekstFieldIndex.TaalId, value, true); }
		}

		/// <summary>Gets or sets the EntiteitTypeId field.<br/>
		/// This property is mapped on the database field EntiteitTypeId. <br/>
		/// This field is mandatory (NOT NULL)<br/>
		/// </summary>
		/// <remarks>Mapped on table field: "Mltekst"."EntiteitTypeId".<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not Nullable, Writable.</remarks>
		public virtual System.Byte EntiteitTypeId
		{
			get { return (System.Byte)base.GetValue((int)MltekstFieldIndex.EntiteitTypeId, true); }
			set { base.SetValue((int)MltekstFieldIndex.EntiteitTypeId, value, true); }
		}

		/// <summary>Gets or sets the EntiteitId field.<br/>
		/// This property is mapped on the database field EntiteitId. <br/>
		/// This field is mandatory (NOT NULL)<br/>
		/// </summary>
		/// <remarks>Mapped on table field: "Mltekst"."EntiteitId".<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not Nullable, Writable.</remarks>
		public virtual System.Guid EntiteitId
		{
			get { return (System.Guid)base.GetValue((int)MltekstFieldIndex.EntiteitId, true); }
			set { base.SetValue((int)MltekstFieldIndex.EntiteitId, value, true); }
		}

		/// <summary>Gets or sets the VeldId field.<br/>
		/// This property is mapped on the database field VeldId. <br/>
		/// This field is mandatory (NOT NULL)<br/>
		/// </summary>
		/// <remarks>Mapped on table field: "Mltekst"."VeldId".<br/>Table field type characteristics (type, precision, scale, length): TinyInt, 0, 0, 0.<br/>Table field behavior characteristics (is nullable, is readonly): Not Nullable, Writable.</remarks>
		public virtual System.Byte VeldId
		{
			get { return (System.Byte)base.GetValue((int)MltekstFieldIndex.VeldId, true); }
			set { base.SetValue((int)MltekstFieldIndex.VeldId, value, true); }
		}

		/// <summary>Gets or sets the Tekst field.<br/>
		/// This property is mapped on the database field Tekst. <br/>
		/// This field is mandatory (NOT NULL)<br/>
		/// </summary>
		/// <remarks>Mapped on table field: "Mltekst"."Tekst".<br/>Table field type characteristics (type, precision, scale, length): NText, 0, 0, 1073741823.<br/>Table field behavior characteristics (is nullable, is readonly): Not Nullable, Writable.</remarks>
		public virtual System.String Tekst
		{
			get { return (System.String)base.GetValue((int)MltekstFieldIndex.Tekst, true); }
			set { base.SetValue((int)MltekstFieldIndex.Tekst, value, true); }
		}

		/// <summary>Gets the type of the hierarchy this entity is in. This entity is not in a hierarchy.</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		protected override SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return SD.LLBLGen.Pro.ORMSupportClasses.InheritanceHierarchyType.None; }
		}
		
		/// <summary>Returns Renneno.RnB.OrmRaming.EntityType.MltekstEntity</summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue { get { return (int)Renneno.RnB.OrmRaming.EntityType.MltekstEntity; } }

		/// <summary>Gets the name of this entity type.</summary>
		[XmlIgnore, Browsable(false)]
		public override string LLBLGenProEntityName
		{
			get { return "MltekstEntity"; }
		}


		/// <summary>Gets the custom properties for this entity type.</summary>
		/// <value>The custom properties.</value>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Gets the custom properties for the type of this entity instance.</summary>
		/// <value>The custom properties for the type of this entity instance.</value>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return CustomProperties; }
		}
		
		/// <summary>Gets the custom properties for the fields of this entity type.</summary>
		/// <value>The custom properties for the fields of this entity type.</value>
		public static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets the custom properties for the fields for the type of this entity instance.</summary>
		/// <value>The custom properties for the fields for the type of this entity instance.</value>
		[Browsable(false), XmlIgnore]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties; }
		}

		/// <summary> 
		/// Gets / Sets the code which is called when the Entity has deleted with success.
		/// </summary>
		public event System.EventHandler DeleteSucceeded;
		
		/// <summary>
		///  Will be called after the entity has been deleted from the database. 
		/// </summary>
		public override void OnAuditDeleteOfEntity()
		{
			if(DeleteSucceeded!=null)
			{
				// Raised with null event args; handlers must not depend on them.
				DeleteSucceeded(this, null);
			}
			base.OnAuditDeleteOfEntity();
		}

		/// <summary> 
		/// Gets / Sets the code which is called when the Entity has fetched with success.
		/// </summary>
		public event System.EventHandler FetchCompleted;

		/// <summary>
		///  Will be called after the entity has been loaded from the database.
		/// </summary>
		public override void OnAuditLoadOfEntity()
		{
			if(FetchCompleted!=null)
			{
				FetchCompleted(this, null);
			}
			base.OnAuditLoadOfEntity();
		}

		/// <summary>Creates a new, unsaved copy of this entity with a new primary key value.</summary>
		/// <returns>The copy of this entity</returns>
		public IMltekstEntity GetClone()
		{
			MltekstEntity clone = new MltekstEntity();
			// Copying the fields as dirty makes every value count as changed, so the clone is
			// inserted in full.
			clone.Fields = (IEntityFields)this.Fields.CloneAsDirty();
			clone.IsDirty = true;
			clone.IsNew = true;
			// The new key is set after the field copy, otherwise the copy would overwrite it with
			// the source Id.
			clone.Id = System.Guid.NewGuid();
			ORMExtensionMethods.DoExtraCloningWork(this, clone);
			return clone;
		}

		/// <summary>Marks this entity and all of its fields as new and changed, so it is inserted on the next save.</summary>
		public void MarkeerTreeAsNew()
		{
			// Both the field set and the entity are flagged, and every field too, so no column is
			// left out of the insert.
			this.Fields.IsDirty = true;
			base.IsDirty = true;
			this.IsNew = true;
			for(int fieldIndex = 0; fieldIndex < this.Fields.Count; fieldIndex++)
			{
				this.Fields[fieldIndex].IsChanged = true;
			}
			ORMExtensionMethods.DoExtraMarkeerTreeAsNew(this);
		}

		/// <summary>Returns the language, entity type, field and text of this entity.</summary>
		public override string ToString()
		{
			// The byte codes are cast to enums for display; a code with no matching member prints
			// as its number. Example: "Nl: KostenPost.Omschrijving=Tekst".
			return string.Format("{0}: {1}.{2}={3}", (enmTaalIso)TaalId, (enmMLEntiteitTypeID)EntiteitTypeId, (enmMLTekstVeldId)VeldId, Tekst);
		}

		/// <summary>Gets whether the text of this entity is empty or has no translation.</summary>
		public bool IsOningevuld
		{
			get { return IsOningevuldeTekst(Tekst); }
		}

		/// <summary>Determines whether the text specified is empty, a line break only or the placeholder for a missing translation.</summary>
		/// <param name="tekst">The text to test.</param>
		/// <returns>true if the text is regarded as not filled in, false otherwise</returns>
		public static bool IsOningevuldeTekst(string tekst)
		{
			// A text holding only a line break or the missing-translation marker also counts as
			// not filled in, as do null and "".
			return string.IsNullOrEmpty(tekst) || tekst == MUI.GeenVertalingBeschikbaar || tekst == Environment.NewLine;
		}

	}
}
