/*
 * Sets up a bare titled window: InitializeComponent creates the components container and sets font
 * scaling and the title, and Dispose frees that container along with the form.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    /// <summary>
    /// An empty window opened by the hidden TEST button.
    /// </summary>
    public class Test : Form
    {
        public Test()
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
            this.Text = "Test";
        }
    }
}
