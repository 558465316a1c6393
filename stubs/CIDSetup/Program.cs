// Stand-in for the CIDv5 caller-ID driver's setup program, which Giris_Load starts from the
// working folder when the driver is absent. The driver itself can't be installed here, so this
// program only exits.
namespace CIDSetup
{
    static class Program
    {
        static void Main()
        {
        }
    }
}
