using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using SD.LLBLGen ;
using Renneno .RnB .Common ;
using Renneno.RnB.Common.Interfaces;
using Renneno .RnB .OrmRaming .EntityClasses ;
using Renneno .RnB .OrmRaming .HelperClasses ;
using Renneno .RnB .OrmRaming .Interfaces ;
using Renneno .RnB .Common .Interfaces ;
using SD.LLBLGen.Pro.ORMSupportClasses ;
using Renneno .RnB .OrmRaming .CollectionClasses;
using Renneno.RnB.Common ;

namespace Renneno.RnB.OrmRaming.Datataal
{
  /// <summary>
  /// Adds per-language texts to an entity, loaded lazily on first use, marking the owner dirty on
  /// change, and saved or deleted with it.
  /// </summary>
  public class MultilingualExtender
  {
    //deze property is _niet_ public (transparant)
    private readonly IMultilingualEntity _baseMLEntity;

    /// <summary>
    /// Set only while NormalizeVertalingen adds filler texts, so that filling gaps does not mark
    /// the owning entity dirty.
    /// </summary>
    private bool _suppressDirtifyingBaseEntity;

    //kan vanuit DAL gezet worden, hence the 'internal'
    internal IMlTekstCollection _mlTeksten { get; set; }

    public MultilingualExtender(IMultilingualEntity baseMlEntity)
    {
      _baseMLEntity = baseMlEntity;
      RegisterBaseclassListeners();
    }

    /// <summary>
    /// Use in UnitTests if you don't use a freshly created databaseco
    /// </summary>
    public void ReInit()
    {
      // Clears the cache so the next access reloads from the database; the ListChanged handler
      // stays on the old collection.
      _mlTeksten = null;
    }

    #region public properties Naam, Eenheid, Opmerking, Voeg nieuwe toe indien nodig
    /// <summary>
    /// Retrieves or sets a text with the NaamVeldId TekstTypeId. Supports auto-refresh.
    /// </summary>
    public string Naam
    {
      get { return TekstGet((enmMLTekstVeldId)enmMLTekstVeldId.Naam); }
      set { this.TekstSet((enmMLTekstVeldId)enmMLTekstVeldId.Naam, value); }
    }

    public string Opmerking
    {
      get { return TekstGet((enmMLTekstVeldId)enmMLTekstVeldId.Opmerkingen); }
      set { this.TekstSet((enmMLTekstVeldId)enmMLTekstVeldId.Opmerkingen, value); }
    }

    public string Eenheid
    {
      get { return this.TekstGet((enmMLTekstVeldId)enmMLTekstVeldId.BedragEenheid); }
      set { this.TekstSet((enmMLTekstVeldId)enmMLTekstVeldId.BedragEenheid, value); }
    }


    #endregion

    #region text getters

    public string TekstGet(enmMLTekstVeldId multilingualTekstprop)
    {
      return TekstGet(multilingualTekstprop, _baseMLEntity.CurrentTaal, false);
    }

    public string TekstGet(enmMLTekstVeldId multilingualTekstprop, bool fallbackToAnyLanguage)
    {
      return TekstGet(multilingualTekstprop, _baseMLEntity.CurrentTaal, fallbackToAnyLanguage);
    }

    public string TekstGet(enmMLTekstVeldId tekstVeldId, enmTaalIso taalIsoId, bool fallbackToAnyLanguage)
    {
      EnsureMLTeksten();
      // SingleOrDefault throws if two texts share one field and language, so that pair must stay
      // unique.
      IMltekstEntity tekst = _mlTeksten.SingleOrDefault(x => x.VeldId == (int)tekstVeldId && x.TaalId == (int)taalIsoId);

      if (tekst == null)
      {
        //zo niet: Pak eerste de beste taal 
        if (fallbackToAnyLanguage)
        {
          var firstMlTekst = _mlTeksten.FirstOrDefault(x => x.VeldId == (int)tekstVeldId);
          if (firstMlTekst != null)
          {
            // The fallback text is tagged with its language in upper case, e.g. "Kosten" from NL
            // becomes "Kosten [NL]".
            return
              string.Concat(firstMlTekst.Tekst,
                            string.Format(" [{0}]",
                                          ((enmTaalIso)firstMlTekst.TaalId).ToString().ToUpper()));
          }
        }

        //nix: return default tekst
        if (_mlTeksten.Any(x => x.VeldId == (int)tekstVeldId))
        { // >0 items met dit veldId teruggeven
          return string.Empty;
        }
        else
        {
          return tekstVeldId == enmMLTekstVeldId.Naam ? MUI.NaamIsVerplicht : string.Empty;
        }
      }
      else
      {
        return tekst.Tekst;
      }
    }

    #endregion

    #region text setters

    public void TekstSet(enmMLTekstVeldId tekstVeldId, string tekst)
    {
      TekstSet(tekstVeldId, _baseMLEntity.CurrentTaal, tekst);
    }
    
    public void TekstSet(enmMLTekstVeldId tekstVeldId, enmTaalIso taalIsoId, string tekst)
    {
      EnsureMLTeksten();
      IMltekstEntity tekstEntity = _mlTeksten.SingleOrDefault(x => x.VeldId == (int)tekstVeldId && x.TaalId == (int)taalIsoId);
      if (tekstEntity == null)
      {
        // New texts are added only when valid, so an empty name or the placeholder text never
        // creates a record and never dirties the owner.
        if (ValidateMLTekst(tekstVeldId, tekst))
        { // Het is geen update dus eerst valideren. Anders blijft dirty status ten onrechte staan.
          enmMLEntiteitTypeID entiteitTypeId = GetEntiteitTypeEnum(_baseMLEntity);

          var newMlTekst = new MltekstEntity
                           {
                             Id = Guid.NewGuid(),
                             EntiteitTypeId = (byte)entiteitTypeId,
                             EntiteitId = (Guid)_baseMLEntity.PrimaryKeyFields[0].CurrentValue,
                             VeldId = (byte)tekstVeldId,
                             TaalId = (byte)taalIsoId,
                             Tekst = tekst
                           };

	        _mlTeksten.Add(newMlTekst);
        }
      }
      else
      {
        tekstEntity.Tekst = tekst;
        // A text marked IsOningevuld is always stored as empty, whatever value was passed.
        if (tekstEntity.IsOningevuld) { tekstEntity.Tekst = string.Empty; }
      }
    }

    public void TekstSetNaamSuffix(string suffixTekst)
    {
      EnsureMLTeksten();
      foreach (var tekstRecord in _mlTeksten.Where(x => x.VeldId == (int)enmMLTekstVeldId.Naam))
      {
        tekstRecord.Tekst += suffixTekst;
      }
    }
    #endregion

    #region Lazy loader // teksten // basehooks
    public void EnsureMLTeksten()
    {
      // Loads once per instance; later changes live only in this cached collection until saved.
      if (_mlTeksten != null) return;

      byte entiteitTypeId = (byte)GetEntiteitTypeEnum(_baseMLEntity);
      _mlTeksten = DatataalDAL.FetchTeksten(entiteitTypeId, (Guid)_baseMLEntity.PrimaryKeyFields[0].CurrentValue);
      
      // With no current language the message shows the key, since reading Naam would itself need a
      // language.
      if (_baseMLEntity.CurrentTaal == default(enmTaalIso))
      {
        MessageDoorgeefluik.DispatchMessage(string.Format("{0}: '{1}'", MUI.Inlezen, _baseMLEntity.PrimaryKeyFields[0].CurrentValue));
      }
      else
      {
        MessageDoorgeefluik.DispatchMessage(string.Format("{0}: item '{1}'", MUI.Inlezen, _baseMLEntity.Naam));
      }

      // Any add, remove or edit of a text marks the owning entity dirty so it gets saved and
      // AfterSave can store the texts.
      _mlTeksten.ListChanged += delegate(object o, ListChangedEventArgs args)
                               {
                                 if (_suppressDirtifyingBaseEntity) return;
                                 
                                 if (!_baseMLEntity.IsDirty) { _baseMLEntity.IsDirty = true; }
                               };
    }

    private void RegisterBaseclassListeners()
    {
      _baseMLEntity.AfterSave += delegate(object o, EventArgs args)
                              {
                                var entity = (IMultilingualEntity) o;

                                // Texts are saved after the owner, only when something changed;
                                // texts that were never loaded have nothing to save.
                                if (entity.MultilingualExtender._mlTeksten != null &&
                                    entity.MultilingualExtender._mlTeksten.ContainsDirtyContents)
                                  DatataalDAL.SaveTeksten(entity);
                              };

      _baseMLEntity.DeleteSucceeded += delegate(object o, EventArgs args)
                                        {
                                          var entity = (IMultilingualEntity)o;
                                          DatataalDAL.DeleteTeksten(entity);
                                        };
    }

    /// <summary>
    /// Clonen van klonen duikt deze bij.
    /// Afhankelijk dus bij shallow clone van het container object en deep clone
    /// van de MultilingualExtender
    /// </summary>
    /// <param name="mainClone">The main clone.</param>
    public void AppendCloneMLTeksten(IMultilingualEntity mainClone)
    {
      EnsureMLTeksten();

      // The clone gets its own collection with cloned records pointing at the clone's key, so
      // edits to one never reach the other.
      mainClone.MultilingualExtender._mlTeksten = new MltekstCollection();
      for (int i = 0; i < _mlTeksten.Count; i++)
      {
        IMltekstEntity mlTekst = _mlTeksten[i].GetClone();
        mlTekst.EntiteitId = (Guid) mainClone.PrimaryKeyFields[0].CurrentValue;
        mainClone.MultilingualExtender._mlTeksten.Add(mlTekst);
      }

      // The clone's texts save and delete with the clone only through these handlers.
      mainClone.MultilingualExtender.RegisterBaseclassListeners();
    }

    /// <summary>
    /// Marks all mlTeksten as new (needed eg for toetslater)
    /// </summary>
    public void MarkTreeviewAsNew()
    {
      EnsureMLTeksten();

      foreach (var mltekst in _mlTeksten)
      {
        // Flags every field changed and the record new so that saving inserts each text as a fresh
        // row.
        mltekst.Fields.IsDirty = true;
        mltekst.IsDirty = true;
        mltekst.IsNew = true;
        for (int i = 0; i < mltekst.Fields.Count; i++)
        {
          mltekst.Fields[i].IsChanged = true;
        }
      }
    }
    #endregion

    #region Validateers

    internal bool ValidateMLTekst(enmMLTekstVeldId tekstVeldId, string naam)
    {
      //Nog even hardcoded. Hier kunnen we later de valideateuree aan hangen 
      if (tekstVeldId == enmMLTekstVeldId.Naam)
      {
          // Naam is invalid when empty or equal to the required-name placeholder, which TekstGet
          // hands back for a missing name.
          return !new[] { string.Empty, MUI.NaamIsVerplicht }.Contains(naam);
      }

      return true;
    }

    #endregion

    #region helpers
    private enmMLEntiteitTypeID GetEntiteitTypeEnum(IMultilingualEntity multilingualEntity)
    {
      // The LLBLGen entity name must match an enmMLEntiteitTypeID member exactly; Enum.Parse
      // throws otherwise.
      return (enmMLEntiteitTypeID)Enum.Parse(typeof(enmMLEntiteitTypeID), multilingualEntity.LLBLGenProEntityName);
    }

    /// <summary>
    /// Geef de properte-naam behorende bij de meertalige tekst.
    /// Wordt gebruikt om factories te bekrachtigen en voor MUI.
    /// </summary>
    public static string GetLLBLGenProEntityName(enmMLEntiteitTypeID typeId)
    {
      return typeId.ToString();
    }

    /// <summary>
    /// Return running translations except for current language
    /// (to be used in tooltips in deletestate)
    /// </summary>
    /// <param name="veldId">The veldId to filter teksten</param>
    /// <returns>all running translations</returns>
    public string GetOtherTranslations(enmMLTekstVeldId veldId)
    {
      var sb = new StringBuilder();
      // Reads _mlTeksten without loading it, so texts must be loaded before this call.
      var query = _mlTeksten.Where(x => x.VeldId == (byte)veldId && x.TaalId != (byte)_baseMLEntity.CurrentTaal);
      foreach (var record in query)
      {
        sb
          .Append("[").Append((enmTaalIso)record.TaalId).Append("]: ")
          .Append(record.Tekst).Append(Environment.NewLine);
      }

      return sb.ToString() ;
    }

    /// <summary>
    /// Return teksten (pre only with test use)
    /// </summary>
    /// <param name="veldId">The veldId to filter teksten</param>
    /// <returns>all teksten</returns>
    public IEnumerable<IMltekstEntity> GetMLtekstenFullyNormalized(enmMLTekstVeldId veldId)
    {
      EnsureMLTeksten();
      NormalizeVertalingen(false);
      return _mlTeksten.Where(x => x.VeldId == (byte)veldId);
    }

    public IMlTekstCollection GetMLtekstenPartiallyNormalized()
    {
      EnsureMLTeksten();
      NormalizeVertalingen(true);
      return _mlTeksten;
    }


    public IEnumerable<IMltekstEntity> GetMLtekstenUnNormalized(enmMLTekstVeldId veldId)
    {
      EnsureMLTeksten();
      return _mlTeksten.Where(x => x.VeldId == (byte)veldId);
    }

    public List<enmTaalIso> GetRamingTalen()
    {
      return
        ((IProjectGetter)_baseMLEntity).GetProject().GetTalenAlsList();
    }

    /// <summary>
    /// Maakt velden compleet met MltekstEntities obv tabel ProjectTalen.
    /// Voor recordsets opgehaald via fetchExpressions bekijken of eerst ophalen compleet is met derden
    /// </summary>
    /// <param name="partial">Filterd voor partial.</param>
    private void NormalizeVertalingen( bool partial )
    {
      List<enmTaalIso> talenRaming = GetRamingTalen();
      // Only fields that already have at least one text get filled in; fields with no text in any
      // language stay absent.
      List<byte> velden = _mlTeksten.Select(x => x.VeldId).Distinct().ToList();

      _suppressDirtifyingBaseEntity = true;

      //1. Voeg lege vertalingen toe voor als er nog geen single met die id is. Insert
      foreach (byte vldId in velden)
      {
        List<byte> presenteVertalingen = _mlTeksten.Where(v => v.VeldId == vldId)
                                                   .Select(x => x.TaalId)
                                                   .Distinct().ToList();

        // Controle op array ontbreken toegevoegd ivm fetchExpressions in taakrealisatieEntity voor factuur
        if (!partial || presenteVertalingen.Count > 0)
        {
          foreach (var taal in talenRaming.Where(taal => !presenteVertalingen.Contains((byte)taal)))
          {
            _mlTeksten.Add
              (new MltekstEntity
               {
                 Id = Guid.NewGuid(),
                 TaalId = (byte)taal,
                 VeldId = vldId,
                 EntiteitTypeId = (byte)GetEntiteitTypeEnum(_baseMLEntity),
                 EntiteitId = (Guid)_baseMLEntity.PrimaryKeyFields[0].CurrentValue,
                 Tekst = string.Empty
               });
          }
        }
      }
      // Not reset inside a finally, so an exception above leaves dirty tracking switched off for
      // this instance.
      _suppressDirtifyingBaseEntity = false;
    }

    public void DeleteVertalingen(List<enmTaalIso> talenToDelete, ITransaction trans)
    {
      //noodzakelijk om DeleteTeksten() correct te laten werken
      //deze werkt op _mlTeksten
      EnsureMLTeksten();

      // Loading first gives the DAL the current collection, which it works on.
      DatataalDAL.DeleteTeksten(talenToDelete, trans, _baseMLEntity);
    }

    public bool HasText(Guid tekstId)
    {
      return _mlTeksten.Any(x => x.Id == tekstId);
    }

    public static string Coerce(string s)
    {
      if (string.IsNullOrEmpty(s))
      {
        return MUI.GeenVertalingBeschikbaar;
      }
      return s;
    }
    #endregion
  }
}
