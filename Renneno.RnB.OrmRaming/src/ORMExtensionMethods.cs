/*
 * Hooks for the clone and mark-as-new steps that forward to the multilingual extender when the
 * entity carries one, and do nothing otherwise.
 */
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno .RnB.Common;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno .RnB .Common .Interfaces ;
using Renneno.RnB.OrmRaming.CollectionClasses;
using Renneno .RnB .OrmRaming .Interfaces ;
using SD.LLBLGen.Pro.ORMSupportClasses ;

namespace Renneno.RnB.OrmRaming
{
  public static class ORMExtensionMethods
  {
    /// <summary>
    /// The texts are copied onto mainClone under mainClone's primary key, so that key must already
    /// be set.
    /// </summary>
    public static void DoExtraCloningWork(this IEntity original, IEntity mainClone)
    {
      if (original is IMultilingualEntity)
        ((IMultilingualEntity) original).MultilingualExtender.AppendCloneMLTeksten((IMultilingualEntity) mainClone);
    }

    public static void DoExtraMarkeerTreeAsNew(this IEntity entitymainClone)
    {
      if (entitymainClone is IMultilingualEntity)
        ((IMultilingualEntity)entitymainClone).MultilingualExtender.MarkTreeviewAsNew();
    }
  }
 }
