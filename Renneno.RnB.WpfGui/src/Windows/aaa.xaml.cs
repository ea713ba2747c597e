/*
 * Window whose code-behind only loads its XAML; test has an empty body.
 */
using System.Windows;
using System.Windows.Controls;

namespace Renneno.RnB.WpfGui.Windows
{
    /// <summary>
    /// Interaction logic for aaa.xaml
    /// </summary>
    public partial class aaa : Window
    {
        public aaa()
        {
            InitializeComponent();
        }

        private void test()
        {
        }
    }
}
