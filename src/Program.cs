using System;
using System.Windows.Forms;
using System.Threading;

namespace MusteriYonetimi
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool createdNew; //Uygulamanın daha önce çalışmış olmadığı durumlarda giren bool değişkeni
            // Named system-wide, so any other process already holding "MusteriYonetimi" makes
            // createdNew false.
            Mutex myMutex = new Mutex(true, "MusteriYonetimi", out createdNew); //Tek bir uygulamayı uyarmak amacıyla new Mutex () kullanıyoruz
            if (createdNew == false) //Uygulamanın daha önce çalışmış olduğunda giren kod bloğu
            {
                MessageBox.Show("Program zaten çalışıyor. (Görev yöneticisinden programı kapatınız)"); //Uygulamayı çalıştıramıyor
                return;
            }
            Application.Run(new Giris());
            // Keeps the mutex reachable until Run returns; otherwise it could be collected
            // mid-session, releasing the name and letting a second copy start.
            GC.KeepAlive(myMutex);
        }
    }
}
