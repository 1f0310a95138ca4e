// Stand-in for Small Basic's Primitive (its runtime library is built on WPF and served by no
// registry): a value kept as text, read as a decimal number where the text is one.
using System;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// Holds only text, so this stub does not support the arrays that Small Basic's Primitive can
    /// hold and read through its indexer.
    /// </summary>
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        internal bool IsNumber => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

        internal decimal Number => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : 0;

        public static implicit operator Primitive(int value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));

        public static implicit operator Primitive(string value) => new Primitive(value);

        private static Primitive FromNumber(decimal value) => new Primitive(value.ToString(CultureInfo.InvariantCulture));

        private static Primitive FromBoolean(bool value) => new Primitive(value ? "True" : "False");

        public static bool ConvertToBoolean(Primitive primitive) => string.Equals(primitive.text, "true", StringComparison.OrdinalIgnoreCase);

        public static Primitive operator +(Primitive left, Primitive right) =>
            left.IsNumber && right.IsNumber ? FromNumber(left.Number + right.Number) : new Primitive(left.text + right.text);

        public static Primitive operator -(Primitive left, Primitive right) => FromNumber(left.Number - right.Number);

        public static Primitive operator *(Primitive left, Primitive right) => FromNumber(left.Number * right.Number);

        public static Primitive operator /(Primitive left, Primitive right) => FromNumber(left.Number / right.Number);

        public static Primitive operator -(Primitive primitive) => FromNumber(-primitive.Number);

        public static Primitive operator <(Primitive left, Primitive right) => FromBoolean(left.Number < right.Number);

        public static Primitive operator >(Primitive left, Primitive right) => FromBoolean(left.Number > right.Number);

        public static Primitive operator <=(Primitive left, Primitive right) => FromBoolean(left.Number <= right.Number);

        public static Primitive operator >=(Primitive left, Primitive right) => FromBoolean(left.Number >= right.Number);

        public static Primitive operator ==(Primitive left, Primitive right) => FromBoolean(left.IsNumber && right.IsNumber
            ? left.Number == right.Number : string.Equals(left.text, right.text, StringComparison.OrdinalIgnoreCase));

        public static Primitive operator !=(Primitive left, Primitive right) => FromBoolean(!ConvertToBoolean(left == right));

        public override string ToString() => text ?? "";
    }
}
