// Entry point of the console command SupportBundleTranslator: C# needs a Main, and SupportBundleTranslator.main (Java's entry point) does the work.
namespace devmgr.sdksupport
{
    internal static class SupportBundleTranslatorMain
    {
        private static void Main(string[] args)
        {
            SupportBundleTranslator.main(args);
        }
    }
}
