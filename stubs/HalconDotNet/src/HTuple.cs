// Stand-in for HALCON's HalconDotNet.HTuple: a tuple of integer, long, double, string or handle
// elements with HALCON's element-wise arithmetic (a one-element operand is spread over the other),
// lexicographic comparison and conversions.
using System;
using System.Globalization;
using System.Linq;

namespace HalconDotNet
{
    public class HTuple
    {
        internal object[] items;

        public HTuple() { items = new object[0]; }
        public HTuple(int value) { items = new object[] { value }; }
        public HTuple(long value) { items = new object[] { value }; }
        public HTuple(double value) { items = new object[] { value }; }
        public HTuple(string value) { items = new object[] { value }; }
        public HTuple(string[] values) { items = values.Cast<object>().ToArray(); }
        public HTuple(HTuple tuple) { items = (object[])tuple.items.Clone(); }

        internal static HTuple Of(params object[] values)
        {
            return new HTuple { items = values };
        }

        public static implicit operator HTuple(int value) { return new HTuple(value); }
        public static implicit operator HTuple(long value) { return new HTuple(value); }
        public static implicit operator HTuple(double value) { return new HTuple(value); }
        public static implicit operator HTuple(string value) { return new HTuple(value); }
        public static explicit operator int(HTuple tuple) { return tuple.I; }
        public static explicit operator string(HTuple tuple) { return tuple.S; }

        public int Length { get { return items.Length; } }

        public HTupleElements this[int index]
        {
            get
            {
                if (index < 0 || index >= items.Length)
                    throw new HalconException(1402, "Index " + index + " out of range of tuple of length " + items.Length);
                return new HTupleElements(Of(items[index]));
            }
        }

        public HTupleType Type
        {
            get
            {
                if (items.Length == 0) return HTupleType.EMPTY;
                if (items.All(o => o is int)) return HTupleType.INTEGER;
                if (items.All(o => o is int || o is long)) return HTupleType.LONG;
                if (items.All(o => o is double)) return HTupleType.DOUBLE;
                if (items.All(o => o is string)) return HTupleType.STRING;
                if (items.All(o => o is HFramegrabber)) return HTupleType.HANDLE;
                return HTupleType.MIXED;
            }
        }

        object First
        {
            get
            {
                if (items.Length == 0)
                    throw new HalconException(1402, "Empty tuple has no value");
                return items[0];
            }
        }

        public double D { get { return Number(First); } }

        public long L
        {
            get
            {
                object o = First;
                if (o is int || o is long) return Convert.ToInt64(o);
                throw new HalconException(1402, "Tuple element is not an integer: " + Text(o));
            }
        }

        public int I { get { return checked((int)L); } }

        public string S
        {
            get
            {
                string s = First as string;
                if (s == null) throw new HalconException(1402, "Tuple element is not a string: " + Text(First));
                return s;
            }
        }

        public string[] ToSArr() { return items.Select(Text).ToArray(); }
        public object[] ToOArr() { return (object[])items.Clone(); }
        public HTuple Clone() { return new HTuple(this); }

        public override string ToString()
        {
            if (items.Length == 1)
                return Text(items[0]);
            return "[" + string.Join(", ", items.Select(o => o is string ? "\"" + o + "\"" : Text(o))) + "]";
        }

        // Loop test of a HALCON for loop: true while this has not passed end in the direction of step.
        public bool Continue(HTuple end, HTuple step)
        {
            return step.D >= 0 ? D <= end.D : D >= end.D;
        }

        public HTuple TupleAdd(HTuple other) { return this + other; }
        public HTuple TupleLess(HTuple other) { return Compare(this, other) < 0 ? 1 : 0; }
        public HTuple TupleConcat(HTuple other) { return Of(items.Concat(other.items).ToArray()); }

        public HTuple TuplePow(HTuple exponent)
        {
            return Map(this, exponent, (a, b) => Math.Pow(Number(a), Number(b)));
        }

        public HTuple TupleRound()
        {
            return Of(items.Select(o => (object)(long)Math.Round(Number(o), MidpointRounding.AwayFromZero)).ToArray());
        }

        public static HTuple operator +(HTuple a, HTuple b) { return Map(a, b, (x, y) => Arith(x, y, '+')); }
        public static HTuple operator -(HTuple a, HTuple b) { return Map(a, b, (x, y) => Arith(x, y, '-')); }
        public static HTuple operator *(HTuple a, HTuple b) { return Map(a, b, (x, y) => Arith(x, y, '*')); }
        public static HTuple operator /(HTuple a, HTuple b) { return Map(a, b, (x, y) => Arith(x, y, '/')); }
        public static bool operator <(HTuple a, HTuple b) { return Compare(a, b) < 0; }
        public static bool operator >(HTuple a, HTuple b) { return Compare(a, b) > 0; }

        static HTuple Map(HTuple a, HTuple b, Func<object, object, object> f)
        {
            int n = a.Length == 1 ? b.Length : b.Length == 1 ? a.Length : a.Length;
            if (a.Length != b.Length && a.Length != 1 && b.Length != 1)
                throw new HalconException(1301, "Tuples of different length " + a.Length + " and " + b.Length);
            object[] r = new object[n];
            for (int i = 0; i < n; i++)
                r[i] = f(a.items[a.Length == 1 ? 0 : i], b.items[b.Length == 1 ? 0 : i]);
            return Of(r);
        }

        static object Arith(object a, object b, char op)
        {
            if (a is string || b is string)
            {
                if (op == '+') return Text(a) + Text(b);
                throw new HalconException(1301, "Wrong type of tuple element for '" + op + "'");
            }
            if (a is double || b is double)
            {
                double x = Number(a), y = Number(b);
                return op == '+' ? x + y : op == '-' ? x - y : op == '*' ? x * y : x / y;
            }
            long p = Convert.ToInt64(a), q = Convert.ToInt64(b);
            if (op == '/' && q == 0)
                throw new HalconException(1301, "Division by zero");
            long r = op == '+' ? p + q : op == '-' ? p - q : op == '*' ? p * q : p / q;
            if (a is int && b is int && r >= int.MinValue && r <= int.MaxValue)
                return (int)r;
            return r;
        }

        static int Compare(HTuple a, HTuple b)
        {
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
            {
                object x = a.items[i], y = b.items[i];
                int c;
                if (x is string || y is string)
                    c = x is string && y is string ? string.CompareOrdinal((string)x, (string)y) : x is string ? 1 : -1;
                else
                    c = Number(x).CompareTo(Number(y));
                if (c != 0) return c;
            }
            return a.Length.CompareTo(b.Length);
        }

        static double Number(object o)
        {
            if (o is int || o is long || o is double)
                return Convert.ToDouble(o);
            throw new HalconException(1301, "Tuple element is not a number: " + Text(o));
        }

        static string Text(object o)
        {
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }
    }
}
