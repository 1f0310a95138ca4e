// Stand-in for Small Basic's SmallBasicApplication. The graphics window starts its own message
// loop when it opens, so the program's start and end need nothing more here.
namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
        }
    }
}
