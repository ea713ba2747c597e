/*
 * Validates a KentalEntity and returns false with one localized MUI message for the first rule it
 * breaks; later checks run only while error is still empty.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Renneno.RnB.Common;
using Renneno.RnB.OrmKentallen.EntityClasses;

namespace Renneno.RnB.OrmKentallen
{
	public class ModelValidation
	{
		/// <summary>
		/// Controleert een KentalEntity
		/// </summary>
		public static bool ValidateBasiskental(IEntityCore entity, out string error)
		{
			error = string.Empty;
			// Throws InvalidCastException when entity is not a KentalEntity.
			KentalEntity kental = (KentalEntity)entity;

			if (kental.Naam == string.Empty)
			{
				error = MUI.NaamIsVerplicht;
			}
			else if (kental.Omstandigheden == string.Empty)
			{
				error = MUI.TaskMuteerData_ValidatieBasiskental_ToepassingsgebiedVerplicht;
			}
			else if (kental.HasFrequentieMin == true && kental.HasFrequentieMax == true)
			{
				// Type 1 must be on both ends or on neither, so Min 1 with Max 2 fails.
				if ((kental.FreqTypeMin == 1 && kental.FreqTypeMax != 1) || (kental.FreqTypeMin != 1 && kental.FreqTypeMax == 1))
				{
					error = MUI.TaskMuteerData_ValidatieBasiskental_FrequentieEenmalig;
				}
				else if (kental.PeriodiciteitMin < kental.PeriodiciteitMax)
				{
					error = MUI.TaskMuteerData_ValidatieBasiskental_FrequentieMin;
				}
			}
			// Skipped once an earlier check has set an error; the cost type and unit must match
			// between Min and Max.
			if (error == string.Empty && kental.HasKostenPerKeerMin == true && kental.HasKostenPerKeerMax == true)
			{
				if (kental.BedragTypeMin != kental.BedragTypeMax)
				{
					error = MUI.TaskMuteerData_ValidatieBasiskental_KostenperkeerType;
				}
				else if (kental.BedragEenheidMin != kental.BedragEenheidMax)
				{
					error = MUI.TaskMuteerData_ValidatieBasiskental_KostenperkeerEenheid;
				}
			}
			// When both end years are set, their types must be equal.
			if (error == string.Empty && kental.HasEindjaarMin == true && kental.HasEindjaarMax == true && kental.EindJaarTypeMin != kental.EindJaarTypeMax)
			{
				error = MUI.TaskMuteerData_ValidatieBasiskental_Eindjaar;
			}

			return (error == string.Empty);
		}
	}
}
