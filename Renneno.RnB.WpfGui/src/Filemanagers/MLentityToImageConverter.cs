/*
 * A WPF value converter that turns a KostenGroepEntity into one bitmap showing its language flags
 * side by side, for display in an image. In the designer it returns a single fixed flag image. A
 * KentalGroepEntity yields null. Any other value, and every ConvertBack call, throws
 * NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Renneno.RnB.Common;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.Tasks;
using Renneno.RnB.OrmKentallen.EntityClasses;

namespace Renneno.RnB.WpfGui.Filemanagers
{
    public class MLentityToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The designer overrides this property's default to true, so reading the default tells
            // design time apart from run time without touching real entities.
            bool isInDesignMode = (bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue;
            if (isInDesignMode) return TaskImageBroker.GetImage1("flags/en.png");
            if (value is KostenGroepEntity)
            {
               IEnumerable<Image> images;
               // Each language string from GetTalenAlsList becomes the resource path "flags/" +
               // code + ".png". The LINQ query is deferred, so images are fetched only when it is
               // enumerated.
               images = from x in (value as KostenGroepEntity).GetTalenAlsList() select TaskImageBroker.GetImage1("flags/" + x + ".png");
               var comp =(TaskImageBroker.CombineHorizontally(images, 4, System.Drawing.Color.White));
               var bm = TaskImageBroker.GetWpfBitmap(comp);
               return bm;        
            }
            if (value is KentalGroepEntity)
            {
                return null;
            }
            throw new NotImplementedException();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

     }
}
