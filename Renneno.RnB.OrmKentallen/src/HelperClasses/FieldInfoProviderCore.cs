using System;
using System.Xml.Serialization;
using System.Linq.Expressions;
#if !CF
using System.Runtime.CompilerServices;
#endif
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmKentallen.HelperClasses
{
	/// <summary>Singleton implementation of the FieldInfoProvider</summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>Initializes a new instance of the <see cref="FieldInfoProviderCore"/> class.</summary>
		internal FieldInfoProviderCore()
		{
			Init();
		}

		/// <summary>The Init routine</summary>
		private void Init()
		{
			this.InitClass(3);
			InitKentalEntityInfos();
			InitKentalGroepEntityInfos();
			InitRnBsettingEntityInfos();

			this.ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}

		/// <summary>Inits KentalEntity's FieldInfo objects</summary>
		private void InitKentalEntityInfos()
		{
			this.AddElementFieldInfo("KentalEntity", "KentalId", typeof(System.Guid), true, false, false, false, (int)KentalFieldIndex.KentalId, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "KentalGroepId", typeof(System.Guid), false, true, false, false, (int)KentalFieldIndex.KentalGroepId, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "StartjaarTypeMin", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.StartjaarTypeMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "StartjaarMin", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalFieldIndex.StartjaarMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "EindJaarTypeMin", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.EindJaarTypeMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "EindjaarMin", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalFieldIndex.EindjaarMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "FreqTypeMin", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.FreqTypeMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "FreqValueMin", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalFieldIndex.FreqValueMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "BedragTypeMin", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.BedragTypeMin, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "BedragEuroMin", typeof(Nullable<System.Decimal>), false, false, false, true, (int)KentalFieldIndex.BedragEuroMin, 0, 4, 19);
			this.AddElementFieldInfo("KentalEntity", "BedragEenheidMin", typeof(System.String), false, false, false, true, (int)KentalFieldIndex.BedragEenheidMin, 50, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "BedragAantalMin", typeof(Nullable<System.Single>), false, false, false, true, (int)KentalFieldIndex.BedragAantalMin, 0, 0, 24);
			this.AddElementFieldInfo("KentalEntity", "StartjaarTypeMax", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.StartjaarTypeMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "StartjaarMax", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalFieldIndex.StartjaarMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "EindJaarTypeMax", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.EindJaarTypeMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "EindjaarMax", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalFieldIndex.EindjaarMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "FreqTypeMax", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.FreqTypeMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "FreqValueMax", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalFieldIndex.FreqValueMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "BedragTypeMax", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.BedragTypeMax, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "BedragEuroMax", typeof(Nullable<System.Decimal>), false, false, false, true, (int)KentalFieldIndex.BedragEuroMax, 0, 4, 19);
			this.AddElementFieldInfo("KentalEntity", "BedragEenheidMax", typeof(System.String), false, false, false, true, (int)KentalFieldIndex.BedragEenheidMax, 50, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "BedragAantalMax", typeof(Nullable<System.Single>), false, false, false, true, (int)KentalFieldIndex.BedragAantalMax, 0, 0, 24);
			this.AddElementFieldInfo("KentalEntity", "Naam", typeof(System.String), false, false, false, false, (int)KentalFieldIndex.Naam, 100, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "Opmerking", typeof(System.String), false, false, false, true, (int)KentalFieldIndex.Opmerking, 1073741823, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "SortNr", typeof(System.Int32), false, false, false, false, (int)KentalFieldIndex.SortNr, 0, 0, 10);
			this.AddElementFieldInfo("KentalEntity", "HasFrequentieMin", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasFrequentieMin, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasFrequentieMax", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasFrequentieMax, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasKostenPerKeerMin", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasKostenPerKeerMin, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasKostenPerKeerMax", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasKostenPerKeerMax, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasStartjaarMin", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasStartjaarMin, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasStartjaarMax", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasStartjaarMax, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasEindjaarMin", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasEindjaarMin, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "HasEindjaarMax", typeof(System.Boolean), false, false, false, false, (int)KentalFieldIndex.HasEindjaarMax, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "Saved", typeof(System.DateTime), false, false, false, false, (int)KentalFieldIndex.Saved, 0, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "Omstandigheden", typeof(System.String), false, false, false, true, (int)KentalFieldIndex.Omstandigheden, 1073741823, 0, 0);
			this.AddElementFieldInfo("KentalEntity", "Bron", typeof(System.String), false, false, false, true, (int)KentalFieldIndex.Bron, 50, 0, 0);
		}

		/// <summary>Inits KentalGroepEntity's FieldInfo objects</summary>
		private void InitKentalGroepEntityInfos()
		{
			this.AddElementFieldInfo("KentalGroepEntity", "KentalGroepId", typeof(System.Guid), true, false, false, false, (int)KentalGroepFieldIndex.KentalGroepId, 0, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "Naam", typeof(System.String), false, false, false, false, (int)KentalGroepFieldIndex.Naam, 100, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "IsProject", typeof(System.Boolean), false, false, false, false, (int)KentalGroepFieldIndex.IsProject, 0, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "KentalGroepParentId", typeof(Nullable<System.Guid>), false, true, false, true, (int)KentalGroepFieldIndex.KentalGroepParentId, 0, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "SortNr", typeof(System.Int32), false, false, false, false, (int)KentalGroepFieldIndex.SortNr, 0, 0, 10);
			this.AddElementFieldInfo("KentalGroepEntity", "Opmerking", typeof(System.String), false, false, false, true, (int)KentalGroepFieldIndex.Opmerking, 1073741823, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "Saved", typeof(System.DateTime), false, false, false, false, (int)KentalGroepFieldIndex.Saved, 0, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "JaarPrijspeil", typeof(Nullable<System.Int32>), false, false, false, true, (int)KentalGroepFieldIndex.JaarPrijspeil, 0, 0, 10);
			this.AddElementFieldInfo("KentalGroepEntity", "Bron", typeof(System.String), false, false, false, true, (int)KentalGroepFieldIndex.Bron, 50, 0, 0);
			this.AddElementFieldInfo("KentalGroepEntity", "PasswordHash", typeof(System.String), false, false, false, true, (int)KentalGroepFieldIndex.PasswordHash, 50, 0, 0);
		}

		/// <summary>Inits RnBsettingEntity's FieldInfo objects</summary>
		private void InitRnBsettingEntityInfos()
		{
			this.AddElementFieldInfo("RnBsettingEntity", "RnBkey", typeof(System.String), true, false, false, false, (int)RnBsettingFieldIndex.RnBkey, 50, 0, 0);
			this.AddElementFieldInfo("RnBsettingEntity", "RnBvalue", typeof(System.String), false, false, false, false, (int)RnBsettingFieldIndex.RnBvalue, 50, 0, 0);
		}
	}
}
