using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public partial class FisYazdirYaziciSec : Form
    {
        private IContainer components = null;

        private CheckBox checkBoxYazici1;

        private CheckBox checkBoxYazici2;

        private Button buttonDegistir;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FisYazdirYaziciSec));
            checkBoxYazici1 = new CheckBox();
            checkBoxYazici2 = new CheckBox();
            buttonDegistir = new Button();
            SuspendLayout();
            checkBoxYazici1.AutoSize = true;
            checkBoxYazici1.Checked = true;
            checkBoxYazici1.CheckState = CheckState.Checked;
            checkBoxYazici1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
            checkBoxYazici1.Location = new Point(50, 20);
            checkBoxYazici1.Margin = new Padding(4, 5, 4, 5);
            checkBoxYazici1.Name = "checkBoxYazici1";
            checkBoxYazici1.Size = new Size(91, 24);
            checkBoxYazici1.TabIndex = 0;
            checkBoxYazici1.Text = "1.Yazıcı";
            checkBoxYazici1.UseVisualStyleBackColor = true;
            checkBoxYazici2.AutoSize = true;
            checkBoxYazici2.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
            checkBoxYazici2.Location = new Point(50, 71);
            checkBoxYazici2.Margin = new Padding(4, 5, 4, 5);
            checkBoxYazici2.Name = "checkBoxYazici2";
            checkBoxYazici2.Size = new Size(91, 24);
            checkBoxYazici2.TabIndex = 0;
            checkBoxYazici2.Text = "2.Yazıcı";
            checkBoxYazici2.UseVisualStyleBackColor = true;
            buttonDegistir.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            buttonDegistir.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, 162);
            buttonDegistir.Image = Properties.Resources.Ok;
            buttonDegistir.ImageAlign = ContentAlignment.MiddleLeft;
            buttonDegistir.Location = new Point(40, 116);
            buttonDegistir.Margin = new Padding(4, 4, 4, 4);
            buttonDegistir.Name = "buttonDegistir";
            buttonDegistir.Size = new Size(113, 35);
            buttonDegistir.TabIndex = 24;
            buttonDegistir.Text = "YAZDIR";
            buttonDegistir.TextAlign = ContentAlignment.MiddleRight;
            buttonDegistir.UseVisualStyleBackColor = true;
            buttonDegistir.Click += new EventHandler(buttonDegistir_Click);
            base.AcceptButton = buttonDegistir;
            base.AutoScaleDimensions = new SizeF(9f, 20f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(210, 194);
            base.Controls.Add(buttonDegistir);
            base.Controls.Add(checkBoxYazici2);
            base.Controls.Add(checkBoxYazici1);
            base.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 162);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FisYazdirYaziciSec";
            base.StartPosition = FormStartPosition.CenterScreen;
            Text = "Yazıcı Seçiniz";
            base.Load += new EventHandler(FisYazdirYaziciSec_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
