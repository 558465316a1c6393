// Stand-in for the CIDv5 caller-ID device's ActiveX control (AxCIDv5), which needs the device and its
// Windows driver. Instead of the phone line it watches the file CallerId.txt in the working folder:
// about once a second it raises OnCallerID for each line (a phone number) in it, then deletes the file.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Axcidv5callerid
{
    public delegate void ICIDv5Events_OnCallerIDEventHandler(object sender, ICIDv5Events_OnCallerIDEvent e);

    public class ICIDv5Events_OnCallerIDEvent
    {
        public string phoneNumber;

        public ICIDv5Events_OnCallerIDEvent(string phoneNumber)
        {
            this.phoneNumber = phoneNumber;
        }
    }

    public class AxCIDv5 : Control, ISupportInitialize
    {
        private const string Dosya = "CallerId.txt";
        private readonly Timer timer = new Timer { Interval = 1000 };

        public event ICIDv5Events_OnCallerIDEventHandler OnCallerID;

        public AxCIDv5()
        {
            timer.Tick += Timer_Tick;
        }

        public void BeginInit() { }

        // The device starts reporting calls once the form has set the control up.
        public void EndInit() { timer.Start(); }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (!File.Exists(Dosya)) return;
            string[] numaralar = File.ReadAllLines(Dosya);
            File.Delete(Dosya);
            foreach (string numara in numaralar)
            {
                if (numara.Trim() != "" && OnCallerID != null)
                    OnCallerID(this, new ICIDv5Events_OnCallerIDEvent(numara.Trim()));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
