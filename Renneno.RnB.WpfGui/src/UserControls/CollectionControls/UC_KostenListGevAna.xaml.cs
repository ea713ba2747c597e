/*
 * Shows a list of cost rows in listView1, sorted so that the row with the largest
 * GevAnaToenameNCWEuroABS value comes first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Renneno.RnB.Common;
using Renneno.RnB.Tasks;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.UserControls.CollectionControls {
  /// <summary>
  /// Interaction logic for UC_KostenListGevAna.xaml
  /// </summary>
  public partial class UC_KostenListGevAna : UserControl {
    public UC_KostenListGevAna() {
      // In the designer InitializeComponent is skipped, so the XAML content is not loaded there.
      if (DesignerProperties.GetIsInDesignMode(this)) {
        // in designer
      }
      else {
        InitializeComponent();
      }
    }

    public void Display(List<KostenListRow> kostenList) {
      // sort first
      ICollectionView view = CollectionViewSource.GetDefaultView(kostenList);
      // Clearing first stops sort keys from piling up when Display is called again with the same
      // list.
      view.SortDescriptions.Clear();

      SortDescription sd;
      sd = new SortDescription("GevAnaToenameNCWEuroABS", ListSortDirection.Descending);
      view.SortDescriptions.Add(sd);

      view.Refresh();


      // ItemsSource uses the list's default view, so the sort set above applies to the shown rows.
      this.BindListview2(kostenList);
    }

    private void BindListview2(List<KostenListRow> kostenList) {
      this.listView1.ItemsSource = kostenList;
    }
  }
}
