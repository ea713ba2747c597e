/*
 * A WPF value converter that gives the display name of a grouping entity. KostenGroepEntity names
 * follow the application's current resourcing language. KentalGroepEntity names are returned as
 * is. Other values and ConvertBack throw.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Renneno.RnB.OrmKentallen.EntityClasses;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Filemanagers
{
    public class MLentityToNaamConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is KostenGroepEntity)
            {
                (value as KostenGroepEntity).CurrentTaal = ApplicationRnB.AppCultureController.CurrentResourcingTaalIso;
                // CurrentTaal was just set on the bound entity itself, so Naam is read in the
                // current UI language, and that language stays set on the entity afterwards.
                return (value as IMultilingualEntity).Naam;
            }
            if (value is KentalGroepEntity) return (value as KentalGroepEntity).Naam;
            throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
