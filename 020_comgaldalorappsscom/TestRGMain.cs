// Entry point of the console command TestRG: C# needs a Main, and TestRG.main (Java's entry point) does the work.
namespace com.galdalor.apps.scom
{
    internal static class TestRGMain
    {
        private static void Main(string[] args)
        {
            TestRG.main(args);
        }
    }
}
