/*
 * A WPF combo box that lists one flag-image item per enmTaalIso name, each item's Tag holding the
 * enum value. SelectedTaalIso reads and writes the selection through those Tags, and EnableItems
 * hides the items not in a given list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Renneno.RnB.Common;
using Renneno.RnB.Tasks;


namespace Renneno.RnB.WpfGui.DataentryControls
{
    public class ComboBoxTalen : ComboBox
    {
        protected override void OnInitialized(EventArgs e)
        {

            base.OnInitialized(e);
            ComboBoxItem cbi;

            // Items are built after base initialization, in the enum's declaration order, and each
            // shows the image loaded from "flags/<name>.png".
            foreach (string s in  Enum.GetNames(typeof(enmTaalIso)))
            {
                cbi = new ComboBoxItem();
                cbi.Margin = new Thickness(0, 2, 0, 0);
                cbi.Name = "cbi" + s;

                cbi.Content = TaskImageBroker.GetImage2("flags/" + s + ".png");
                cbi.Tag = Enum.Parse(typeof(enmTaalIso), s);
                this.Items.Add(cbi);
            }
        }



        public enmTaalIso SelectedTaalIso
        {
            get
            {
                // Needs a selected item, because a null SelectedItem has no Tag to read.
                return (enmTaalIso)((ComboBoxItem)this.SelectedItem).Tag;
            }
            set
            {
                // Single throws when no item, or more than one, carries the given value.
                this.Items.Cast<ComboBoxItem>().Single(x => (enmTaalIso)x.Tag == value).IsSelected = true;                
            }
        }

        public void EnableItems(List<enmTaalIso> enabledItems)
        {
            foreach (ComboBoxItem cbi in this.Items)
            {
                // Hidden items are only collapsed, so the current selection stays as it is.
                cbi.Visibility = enabledItems.Contains((enmTaalIso)cbi.Tag) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

    }
}
