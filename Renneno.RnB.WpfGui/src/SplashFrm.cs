/*
 * A plain Windows Forms form whose constructor runs designer-style setup, creating a component
 * container, setting font-based scaling and a caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renneno.RnB.WpfGui
{
    public class SplashFrm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public SplashFrm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "SplashFrm";
        }
    }
}
