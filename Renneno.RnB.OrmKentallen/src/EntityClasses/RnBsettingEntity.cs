using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.OrmKentallen;
using Renneno.RnB.OrmKentallen.FactoryClasses;
using Renneno.RnB.OrmKentallen.DaoClasses;
using Renneno.RnB.OrmKentallen.HelperClasses;
using Renneno.RnB.OrmKentallen.RelationClasses;

namespace Renneno.RnB.OrmKentallen.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'RnBsetting'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	public class RnBsettingEntity : CommonEntityBase
		, ISerializable
		, Renneno.RnB.Common.Interfaces.IRnBSetting		
	{
		private static Dictionary<string, string> _customProperties;
		private static Dictionary<string, Dictionary<string, string>> _fieldsCustomProperties;
	
		/// <summary>
		/// The static constructor fills the custom property tables once per type, before any
		/// instance or static accessor can read them.
		/// </summary>
		static RnBsettingEntity()
		{
			SetupCustomPropertyHashtables();
		}
		
		/// <summary> CTor</summary>
		public RnBsettingEntity():base()
		{
			InitClassEmpty(null);
		}

 		/// <summary> CTor</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		public RnBsettingEntity(System.String rnBkey) : base()
		{
			InitClassFetch(rnBkey, null, null);
		}

 		/// <summary> CTor</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <param name="prefetchPathToUse">The prefetch path to use for this fetch</param>
		public RnBsettingEntity(System.String rnBkey, IPrefetchPath prefetchPathToUse) : base()
		{
			InitClassFetch(rnBkey, null, prefetchPathToUse);
		}
		
						
 		/// <summary> CTor</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <param name="validator">The custom validator object for this RnBsettingEntity</param>
		public RnBsettingEntity(System.String rnBkey, IValidator validator) : base()
		{
			InitClassFetch(rnBkey, validator, null);
		}

		/// <summary>Private constructor, for (de)serialization</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		protected RnBsettingEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			FixupDeserialization(FieldInfoProviderSingleton.GetInstance(), PersistenceInfoProviderSingleton.GetInstance());
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
	
		/// <summary>Performs the desync setup when a FK field was updated. Is called from a SetXX method, when needed.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		protected override void PerformDesyncSetupFKFieldChange(int fieldIndex)
		{
			base.PerformDesyncSetupFKFieldChange(fieldIndex);
		}
			
		/// <summary>Returns the InheritanceInfoProviderBase reference this entity uses, which can differ from the one in the factory.</summary>
		/// <returns>A reference to the InheritanceInfoProvider instance this entity uses.</returns>
		protected override IInheritanceInfoProvider GetInheritanceInfoProvider()
		{
			return Renneno.RnB.OrmKentallen.HelperClasses.InheritanceInfoProviderSingleton.GetInstance();
		}

		/// <summary>PostReadXmlFixups method, which is called when XML data has been read into this instance and all entity sub-graphs are populated.</summary>
		protected override void PostReadXmlFixups()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PostReadXmlFixups
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Creates the RelationCollection which contains info about all relations anonymous containers, which are directly related to RnBsettingEntity, have, defined in this class. Is meant for RelationCollection consumers.</summary>
		/// <returns>RelationCollection with the descriptions of all relations anonymous containers have which are directly related to this entity.</returns>
		public override RelationCollection GetRelationsForFieldOfType(System.String fieldName)
		{
			return RnBsettingEntity.GetRelationsForField(fieldName);
		}

		/// <summary>Creates the RelationCollection which contains info about all relations this type has to other entity types, with the field passed in being on the referencing side. </summary>
		/// <returns>RelationCollection with the descriptions of all relations this entities has, as referencing entity.</returns>
		public new static RelationCollection GetRelationsForField(System.String fieldName)
		{
			RelationCollection toReturn = new RelationCollection();
			return toReturn;
		}

		/// <summary>ISerializable member. Does custom serialization so event handlers do not get serialized.</summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>Sets the related entity property to the entity specified. If the property is a collection, it will add the entity specified to that collection.</summary>
		/// <param name="propertyName">Name of the property.</param>
		/// <param name="entity">Entity to set as an related entity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntityProperty(string propertyName, IEntity entity)
		{
		}

		/// <summary>Sets the internal parameter related to the fieldname passed to the instance relatedEntity.</summary>
		/// <param name="relatedEntity">Instance to set as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void SetRelatedEntity(IEntity relatedEntity, string fieldName)
		{
		}

		/// <summary>Unsets the internal parameter related to the fieldname passed to the instance relatedEntity. Reverses the actions taken by SetRelatedEntity()</summary>
		/// <param name="relatedEntity">Instance to unset as the related entity of type entityType</param>
		/// <param name="fieldName">Name of field mapped onto the relation which resolves in the instance relatedEntity</param>
		/// <param name="signalRelatedEntityManyToOne">if set to true it will notify the manytoone side, if applicable.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override void UnsetRelatedEntity(IEntity relatedEntity, string fieldName, bool signalRelatedEntityManyToOne)
		{
		}

		/// <summary>Gets a collection of related entities referenced by this entity which depend on this entity (this entity is the PK side of their FK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependingRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a collection of related entities referenced by this entity which this entity depends on (this entity is the FK side of their PK fields).</summary>
		/// <returns>Collection with 0 or more IEntity objects, referenced by this entity</returns>
		public override List<IEntity> GetDependentRelatedEntities()
		{
			List<IEntity> toReturn = new List<IEntity>();
			return toReturn;
		}

		/// <summary>Gets a List of all entity collections stored as member variables in this entity.</summary>
		/// <returns>Collection with 0 or more IEntityCollection objects, referenced by this entity</returns>
		public override List<IEntityCollection> GetMemberEntityCollections()
		{
			List<IEntityCollection> toReturn = new List<IEntityCollection>();
			return toReturn;
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.String rnBkey)
		{
			return FetchUsingPK(rnBkey, null, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.String rnBkey, IPrefetchPath prefetchPathToUse)
		{
			return FetchUsingPK(rnBkey, prefetchPathToUse, null, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.String rnBkey, IPrefetchPath prefetchPathToUse, Context contextToUse)
		{
			return Fetch(rnBkey, prefetchPathToUse, contextToUse, null);
		}

		/// <summary> Fetches the contents of this entity from the persistent storage using the primary key.</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to add the entity to if the fetch was succesful. </param>
		/// <param name="excludedIncludedFields">The list of IEntityField objects which have to be excluded or included for the fetch.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool FetchUsingPK(System.String rnBkey, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			return Fetch(rnBkey, prefetchPathToUse, contextToUse, excludedIncludedFields);
		}

		/// <summary> Refetches the Entity from the persistent storage. Refetch is used to re-load an Entity which is marked "Out-of-sync", due to a save action.</summary>
		/// <returns>true if Refetch succeeded, false otherwise</returns>
		public override bool Refetch()
		{
			return Fetch(this.RnBkey, null, null, null);
		}

		/// <summary> Returns true if the original value for the field with the fieldIndex passed in, read from the persistent storage was NULL, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestOriginalFieldValueForNull(RnBsettingFieldIndex fieldIndex)
		{
			return this.Fields[(int)fieldIndex].IsNull;
		}
		
		/// <summary>Returns true if the current value for the field with the fieldIndex passed in represents null/not defined, false otherwise.</summary>
		/// <param name="fieldIndex">FieldIndex of the field to test if its currentvalue is null/undefined</param>
		/// <returns>true if the field's value isn't defined yet, false otherwise</returns>
		public bool TestCurrentFieldValueForNull(RnBsettingFieldIndex fieldIndex)
		{
			return CheckIfCurrentFieldValueIsNull((int)fieldIndex);
		}

		/// <summary>Gets a list with all relations for this entity. Can be used for entity code.</summary>
		/// <returns>List of IEntityRelation objects.</returns>
		public override List<IEntityRelation> GetAllRelations()
		{
			return new RnBsettingRelations().GetAllRelations();
		}

		/// <summary>Inserts into the DB the Entity this object is a pointer for, using the DAO.</summary>
		/// <returns>True if Insert succeeded, false otherwise</returns>
		protected override bool InsertEntity()
		{
			RnBsettingDAO dao = (RnBsettingDAO)CreateDAOInstance();
			return dao.AddNew(this.Fields, this.Transaction);
		}
		
		/// <summary>Add any postponed internal relations to the current graph</summary>
		protected override void AddInternalsToContext()
		{
			// __LLBLGENPRO_USER_CODE_REGION_START AddInternalsToContext
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Updates an existing entity in the DB.</summary>
		/// <returns>True if Update succeeded, false otherwise</returns>
		protected override bool UpdateEntity()
		{
			RnBsettingDAO dao = (RnBsettingDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction);
		}

		/// <summary>Updates an existing entity in the DB, restricted by the predicate passed in.</summary>
		/// <param name="updateRestriction">Predicate expression, meant for concurrency checks in an Update query</param>
		/// <returns>True if Update succeeded, false otherwise</returns>
		protected override bool UpdateEntity(IPredicate updateRestriction)
		{
			RnBsettingDAO dao = (RnBsettingDAO)CreateDAOInstance();
			return dao.UpdateExisting(this.Fields, this.Transaction, updateRestriction);
		}

		/// <summary> Initializes the class members</summary>
		protected virtual void InitClassEmpty(IValidator validatorToUse)
		{
			OnInitializing();

			this.Fields = CreateFields();
			this.IsNew = true;
			this.Validator = validatorToUse;

			InitClassMembers();
			OnInitialized();
		}

		/// <summary> Creates all entity fields object for this entity.</summary>
		protected virtual IEntityFields CreateFields()
		{
			return EntityFieldsFactory.CreateEntityFieldsObject(EntityType.RnBsettingEntity);
		}
		
		/// <summary>Creates a new transaction object</summary>
		/// <param name="levelOfIsolation"></param>
		/// <param name="name"></param>
		protected override ITransaction CreateTransaction(System.Data.IsolationLevel levelOfIsolation, string name)
		{
			return new Transaction(levelOfIsolation, name);
		}
				
		/// <summary>Creates the ITypeDefaultValue which will control the default value generation behavior.</summary>
		/// <returns>An instance of TypeDefaultValue, or a subclass of it.</returns>
		protected override ITypeDefaultValue CreateTypeDefaultValueProvider()
		{
			return new TypeDefaultValue();
		}

		/// <summary>Creates a dictionary containing values to store on serialization: key is name of value, value is the value itself.</summary>
		/// <returns>Dictionary with entity data.</returns>
		public override Dictionary<string, object> GetRelatedData()
		{
			Dictionary<string, object> toReturn = new Dictionary<string, object>();
			return toReturn;
		}

		/// <summary>Used for internal code, do not use, but override OnInitClassMembersComplete if you need post initialization code</summary>
		protected virtual void InitClassFetch(System.String rnBkey, IValidator validator, IPrefetchPath prefetchPathToUse)
		{
			OnInitializing();
			this.Validator = validator;
			InitClassMembers();
			this.Fields = CreateFields();
			bool fetchResult = Fetch(rnBkey, prefetchPathToUse, null, null);
			this.IsNew = !fetchResult;
			OnInitialized();
		}

		/// <summary> Initializes the class members</summary>
		private void InitClassMembers()
		{
			PerformDependencyInjection();
			OnInitClassMembersComplete();
		}
		
		/// <summary>Initializes the hashtables for the entity type and entity field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Dictionary<string, string>();
			_fieldsCustomProperties = new Dictionary<string, Dictionary<string, string>>();
			Dictionary<string, string> fieldHashtable = null;
			
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RnBkey", fieldHashtable);
			fieldHashtable = new Dictionary<string, string>();
			_fieldsCustomProperties.Add("RnBvalue", fieldHashtable);
		}

		/// <summary> Fetches the entity from the persistent storage.</summary>
		/// <param name="rnBkey">PK value for RnBsetting which data should be fetched into this RnBsetting object</param>
		/// <param name="prefetchPathToUse">the PrefetchPath which defines the graph of objects to fetch as well</param>
		/// <param name="contextToUse">The context to use for fetching</param>
		/// <param name="excludedIncludedFields">The exclude/include field filter object to use for the fetch</param>
		/// <returns>True if fetch succeeded, false otherwise.</returns>
		private bool Fetch(System.String rnBkey, IPrefetchPath prefetchPathToUse, Context contextToUse, ExcludeIncludeFieldsList excludedIncludedFields)
		{
			try
			{
				OnFetch();
				IDao dao = CreateDAOInstance();
				this.Fields[(int)RnBsettingFieldIndex.RnBkey].ForcedCurrentValueWrite(rnBkey);
				dao.FetchExisting(this, this.Transaction, prefetchPathToUse, contextToUse, excludedIncludedFields);
				return (this.Fields.State == EntityState.Fetched);
			}
			finally
			{
				OnFetchComplete();
			}
		}
		
		/// <summary>Creates a new instance of the DaoClass associated with this entity class. Mainly used from within generic code into which this entity objet is passed but no concrete type of the Entity class is available.</summary>
		/// <returns>A new instance of a concretely typed DaoClass.</returns>
		protected override IDao CreateDAOInstance()
		{
			return Renneno.RnB.OrmKentallen.FactoryClasses.DAOFactory.CreateRnBsettingDAO();
		}
		
		/// <summary>Creates a new instance of a related FactoryClass of the Entity which belongs to this DAO. Used in generic code.</summary>
		/// <returns>A new instance of a concretely typed EntityFactory.</returns>
		protected override IEntityFactory CreateEntityFactory()
		{
			return new Renneno.RnB.OrmKentallen.FactoryClasses.RnBsettingEntityFactory();
		}

		/// <summary>The relations object holding all relations of this entity with other entity classes.</summary>
		public static RnBsettingRelations Relations
		{
			get { return new RnBsettingRelations(); }
		}

		/// <summary>Gets the custom properties for this entity type</summary>
		/// <returns>A Dictionary(string, string) containing the custom properties (name-value pairs) for this entity type</returns>
		public static Dictionary<string, string> CustomProperties
		{
			get { return _customProperties;}
		}

		/// <summary>Returns the full name for this entity.</summary>
		[Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override string LLBLGenProEntityName
		{
			get { return "RnBsettingEntity"; }
		}
		
		/// <summary>Gets the custom properties for this entity type</summary>
		/// <returns>A Dictionary(string, string) containing the custom properties (name-value pairs) for this entity type</returns>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, string> CustomPropertiesOfType
		{
			get { return RnBsettingEntity.CustomProperties; }
		}

		/// <summary>Gets all custom properties for all fields, stored per field. </summary>
		public new static Dictionary<string, Dictionary<string, string>> FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Gets all custom properties for all fields, stored per field. </summary>
		[System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public override Dictionary<string, Dictionary<string, string>> FieldsCustomPropertiesOfType
		{
			get { return RnBsettingEntity.FieldsCustomProperties; }
		}

		/// <summary>The RnBkey property of the Entity RnBsetting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RnBsetting"."RnBkey"<br/>
		/// Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 100<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, true, false<br/>
		/// </remarks>
		public virtual System.String RnBkey
		{ 
			get { return (System.String)GetValue((int)RnBsettingFieldIndex.RnBkey, true);}
			set	{ SetValue((int)RnBsettingFieldIndex.RnBkey, value, true);}
		}
		/// <summary>The RnBvalue property of the Entity RnBsetting<br/><br/></summary>
		/// <remarks>Mapped on  table field: "RnBsetting"."RnBvalue"<br/>
		/// Table field type characteristics (type, precision, scale, length): NVarChar, 0, 0, 1000<br/>
		/// Table field behavior characteristics (is nullable, is PK, is identity): false, false, false<br/>
		/// </remarks>
		public virtual System.String RnBvalue
		{ 
			get { return (System.String)GetValue((int)RnBsettingFieldIndex.RnBvalue, true);}
			set	{ SetValue((int)RnBsettingFieldIndex.RnBvalue, value, true);}
		}

		/// <summary>Gets a value indicating whether this entity is a subType of any entity in the inheritance hierarchy.</summary>
		protected override bool LLBLGenProIsSubType
		{
			get { return false;}
		}
		
		/// <summary>Gets the type of the hierarchy this entity is in. </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		protected override InheritanceHierarchyType LLBLGenProIsInHierarchyOfType
		{
			get { return InheritanceHierarchyType.None;}
		}
		/// <summary>Gets the EntityType for this entity instance as a value of the EntityType enum. This enum is defined in the project this project is associated with.</summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public override int LLBLGenProEntityTypeValue 
		{
			get { return (int)Renneno.RnB.OrmKentallen.EntityType.RnBsettingEntity; }
		}

		/// <summary>Raised when this entity has been deleted.</summary>
		public event EventHandler DeleteSucceeded;

		/// <summary>Called when the entity is deleted; raises DeleteSucceeded.</summary>
		public override void OnAuditDeleteOfEntity()
		{
			if (DeleteSucceeded != null)
			{
				DeleteSucceeded(this, null);
			}
			base.OnAuditDeleteOfEntity();
		}

		/// <summary>Raised when this entity has been loaded.</summary>
		public event EventHandler FetchCompleted;

		/// <summary>Called when the entity is loaded; raises FetchCompleted.</summary>
		public override void OnAuditLoadOfEntity()
		{
			if (FetchCompleted != null)
			{
				FetchCompleted(this, null);
			}
			base.OnAuditLoadOfEntity();
		}

		#region Custom Entity code
		
		#region Included code

		#endregion

		#endregion
	}
}
