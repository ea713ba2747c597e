/*
 * A one-way WPF binding converter that turns a language number into the matching flag bitmap.
 */
using System;
using System.Windows.Data;
using Renneno.RnB.Common;
using Renneno.RnB.Tasks;

namespace Renneno.RnB.WpfGui.UserControls.DetailControls
{
    public class TaalnrToFlagimageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed byte, since any other boxed type fails this cast. A number
            // with no named enmTaalIso member prints as digits, giving a path like "flags/7.png".
            return TaskImageBroker.GetBitmapImage("flags/" + Enum.ToObject(typeof(enmTaalIso), (byte)value).ToString() + ".png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
