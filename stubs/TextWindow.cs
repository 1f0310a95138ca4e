// Stand-in for Small Basic's TextWindow: the console.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        public static void Clear() => Console.Clear();

        public static void WriteLine(Primitive data) => Console.WriteLine(data.ToString());

        /// <summary>
        /// Always pauses; Small Basic pauses only when visible.
        /// </summary>
        public static void PauseIfVisible()
        {
            Console.WriteLine("Press any key to continue...");
            Console.ReadKey(true);
        }
    }
}
