/*
 * Prints an order receipt to the printers ticked on this dialog. The caller must fill SiparisList
 * and SiparisTek before showing it.
 */
using MusteriYonetimi.DataAccess;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MusteriYonetimi
{
    public partial class FisYazdirYaziciSec : Form
    {
        public List<DaStok> SiparisList;

        public DaSiparisTek SiparisTek;

        public FisYazdirYaziciSec()
        {
            InitializeComponent();
        }

        private void FisYazdirYaziciSec_Load(object sender, EventArgs e)
        {
        }

        private void buttonDegistir_Click(object sender, EventArgs e)
        {
            if (checkBoxYazici1.Checked)
            {
                // Each ticked box sends a separate print job: printer 1 goes as the third argument
                // and printer 2 as the fourth. With both ticked, the receipt prints twice.
                Public.YazicidanSiparisCiktisiAl(SiparisList, SiparisTek, Public.Ayar.CokluYazici1, null);
            }
            if (checkBoxYazici2.Checked)
            {
                Public.YazicidanSiparisCiktisiAl(SiparisList, SiparisTek, null, Public.Ayar.CokluYazici2);
            }
            Close();
        }
    }
}
