/*
 * Blank form with no controls or handlers. Construction only creates the component container,
 * which Dispose later releases, and sets scaling and the caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public class IlkAyar : Form
    {
        public IlkAyar()
        {
            InitializeComponent();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "IlkAyar";
        }
    }
}
