/*
 * Static checks for three kinds of entity, each clearing its out error, filling it with localized
 * messages for rules that are broken, and reporting success only when the error stays empty.
 */
using System;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Renneno.RnB.OrmRaming
{
    public class ModelValidation
    {
        public static bool ValidateSettingFasering(IEntityCore entity, out string error)
        {
            error = string.Empty;
            // The cast throws InvalidCastException for any other entity type.
            var settingFaserung = (SettingFaseringEntity)entity;

            var faseringsType = (enmFaseringsType)settingFaserung.FaseringOptie;
            switch (faseringsType)
            {
                case enmFaseringsType.concreet:
                {
                    // Counts phases whose Duur is -1; any other Duur below 1 (for example 0 or -5)
                    // adds one invalid-duration message per phase, named by that phase's Naam.
                    int aantalEeuwig = 0;
                    foreach (FaseEntity fase in settingFaserung.Fase)
                    {
                        if (fase.Duur == -1)
                        {
                            aantalEeuwig++;
                        }
                        else if (fase.Duur < 1)
                        {
                            error += string.Format(MUI.TaskMuteerData_ValidatieSettingFasering_Ongeldigeduur, fase.MultilingualExtender.Naam);
                        }
                    }
                    if (aantalEeuwig > 1)
                    {
                        error += MUI.TaskMuteerData_ValidatieSettingFasering_MeerEeuwigdurendeFases;
                    }
                    else if (aantalEeuwig == 1)
                    {
                        // With exactly one Duur -1 phase, it must be the last by sort number;
                        // sorting reorders the entity's own Fase collection as a side effect.
                        settingFaserung.Fase.SortOnSortNr();
                        if (settingFaserung.Fase[settingFaserung.Fase.Count - 1].Duur != -1)
                        {
                            error += MUI.TaskMuteerData_ValidatieSettingFasering_EeuwigdurendeFaseNietLaatste;
                        }
                    }
                }
                    break;
                case enmFaseringsType.onbekend:
                    // Assigns rather than appends, so this message replaces anything already in
                    // error.
                    error = MUI.TaskMuteerData_ValidatieSettingFasering_OnbekendFaseringstypeError;
                    break;
                case enmFaseringsType.ongefaseerd:
                case enmFaseringsType.virtueel:
                    break;
                default:
                    // Any enum value not listed, such as an unlisted number cast into
                    // enmFaseringsType, throws instead of passing.
                    throw new NotImplementedException();
            }
            return (error == string.Empty);
        }

        public static bool ValidateKostenGroep(KostenGroepEntity entity, out string error)
        {
            error = string.Empty;
            // ValidateMLTekst rejects an empty name and also the NaamIsVerplicht placeholder that
            // the extender's TekstGet returns when no Naam text exists in any language.
            if (!entity.MultilingualExtender.ValidateMLTekst(enmMLTekstVeldId.Naam, entity.Naam))
            { //Bij doorvoeren op MultilingualExtender niveau leesbare exception. In regel hierna, leesbare teekst zetten.
                    error = MUI.NaamIsVerplicht;
            }
            return (error == string.Empty);
        }

        public static bool ValidateKostenpost(KostenPostEntity entity, out string error)
        {
            error = string.Empty;
            KostenPostEntity kostenpost = entity;

            //Bij doorvoeren op MultilingualExtender niveau leesbare exception. In regel hierna, leesbare teekst zetten.
            if (!entity.MultilingualExtender.ValidateMLTekst(enmMLTekstVeldId.Naam, kostenpost.Naam))
            {
                error = MUI.NaamIsVerplicht;
            }

            // Each failure here assigns error rather than appending, so only the last broken
            // rule's message survives; with two periods lacking FaseId, the later one is reported.
            if (kostenpost.IsGefaseerd)
            {
                if (kostenpost.KostenPeriode.Count == 0)
                {
                    error = String.Format(MUI.TaskMuteerData_ValidatieKostenpost_GeenFasen,
                                          kostenpost.Naam);
                }
                else
                {
                    foreach (KostenPeriodeEntity kp in kostenpost.KostenPeriode)
                    {
                        if (!kp.FaseId.HasValue)
                        {
                            error = String.Format(
                                MUI.TaskMuteerData_ValidatieKostenpost_KostenperiodeMistFaseId,
                                kostenpost.Naam, kp.Naam);
                        }
                    }
                }
            }

            return (error == string.Empty);
        }
    }
}
