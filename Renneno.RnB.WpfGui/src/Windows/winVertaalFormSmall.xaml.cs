/*
 * Small window that passes a set of multilingual texts to the inline form uC_InlineVertaalForm1
 * and reads them back through UItoEntity. OK hides the window rather than closing it, so the
 * window object can still be used to read UItoEntity afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Renneno.RnB.Common;
using Renneno.RnB.Common.Interfaces;
using Renneno.RnB.OrmRaming.Datataal;
using Renneno.RnB.OrmRaming.EntityClasses;
using Renneno.RnB.WpfGui.DataentryControls;
using Renneno.RnB.WpfGui.Main;

namespace Renneno.RnB.WpfGui.Windows
{
    public partial class winVertaalFormSmall : Window, IDirty 
    {
        #region ctor
        public winVertaalFormSmall()
        {
            InitializeComponent();
        }
		#endregion

		#region public
        public void EntityToUI(IEnumerable<IMltekstEntity> entity, bool isUnmutable)
        {
            uC_InlineVertaalForm1.EntityToUI(entity, isUnmutable);
        }
        public IEnumerable<IMltekstEntity> UItoEntity
        {
            get
            {
                return uC_InlineVertaalForm1.UItoEntity;
            }
        }
        #endregion
        #region private
		private void btnOK_Click(object sender, RoutedEventArgs e)
		{
            try
            {
                // If reading the texts throws, the window stays open and the error goes to
                // HandleException.
                IEnumerable<IMltekstEntity> entities = uC_InlineVertaalForm1.UItoEntity;
                this.Hide();
            }
            catch (Exception ex)
            {
                ApplicationRnB.HandleException(ex);
            }
        }
        private void uC_InlineVertaalForm1_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
		#endregion

        #region IDirty Members

        public bool IsDirty { get; set; }

        #endregion
    }
}
