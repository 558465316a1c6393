/*
 * Shows a small borderless, topmost popup with the text in Mesaj near the bottom-right corner of
 * the screen's working area, stacking above other open copies. Load places it, sets the text,
 * starts the timer and hides it. The first tick counts the open forms named SagAltUyari, slides
 * this form upward into its slot, stops the timer and shows it. Clicking the message or the icon
 * closes it.
 */
using MusteriYonetimi.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MusteriYonetimi
{
	public class SagAltUyari : Form
	{
		public SagAltUyari()
		{
			this.InitializeComponent();
		}

		private void SagAltUyari_Load(object sender, EventArgs e)
		{
			this.workingArea = Screen.GetWorkingArea(this);
			base.Location = new Point(this.workingArea.Right - base.Size.Width - 2, this.workingArea.Bottom - base.Size.Height - 2);
			this.timer1.Start();
			this.labelMesaj.Text = this.Mesaj;
			base.Activate();
			base.Hide();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			int uyariSayisi = 0;
			FormCollection openForms = Application.OpenForms;
			for (int i = 0; i < openForms.Count; i++)
			{
				if (openForms[i].Name == "SagAltUyari")
				{
					uyariSayisi++;
				}
			}
			// With two popups open, each 59 high, the final top is the working-area bottom minus
			// 10 minus 118.
			int toplamYukseklik = base.Size.Height * uyariSayisi;
			// The form starts 200 pixels below its slot and moves up one pixel per step, redrawing
			// each time. The whole slide runs inside this single tick.
			for (int j = 200; j >= 0; j--)
			{
				base.Location = new Point(this.workingArea.Right - base.Size.Width, this.workingArea.Bottom - uyariSayisi * 5 - toplamYukseklik + j);
				base.Refresh();
			}
			// Stopping here makes the slide run only once per popup.
			this.timer1.Stop();
			base.Show();
		}

		private void labelMesaj_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.timer1 = new Timer(this.components);
			this.labelMesaj = new Label();
			this.pictureBox1 = new PictureBox();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.timer1.Interval = 10;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			this.labelMesaj.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.labelMesaj.BackColor = Color.Transparent;
			this.labelMesaj.Font = new Font("Calibri Light", 11f, FontStyle.Bold, GraphicsUnit.Point, 162);
			this.labelMesaj.ForeColor = Color.DarkSlateGray;
			this.labelMesaj.Location = new Point(0, 5);
			this.labelMesaj.Name = "labelMesaj";
			this.labelMesaj.Size = new Size(307, 54);
			this.labelMesaj.TabIndex = 3;
			this.labelMesaj.Text = "label1";
			this.labelMesaj.TextAlign = ContentAlignment.MiddleCenter;
			this.labelMesaj.Click += new EventHandler(this.labelMesaj_Click);
			this.pictureBox1.Image = Resources.Excel;
			this.pictureBox1.Location = new Point(308, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(25, 25);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(334, 59);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.labelMesaj);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SagAltUyari";
			base.Opacity = 0.9;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.Text = "Yeni Uyarı";
			base.TopMost = true;
			base.Load += new EventHandler(this.SagAltUyari_Load);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
		}

		public string Mesaj;

		private Rectangle workingArea;

		private IContainer components = null;

		private Timer timer1;

		private Label labelMesaj;

		private PictureBox pictureBox1;
	}
}
