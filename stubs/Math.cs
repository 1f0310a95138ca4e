// Stand-in for Small Basic's Math: only the random numbers that the program draws.
namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        private static readonly System.Random random = new System.Random();

        public static Primitive GetRandomNumber(Primitive maxNumber) => random.Next(System.Math.Max(1, (int)maxNumber.Number)) + 1;
    }
}
