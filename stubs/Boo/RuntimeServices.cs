// Plain stand-in for the Boo runtime (Boo.Lang, Boo.Lang.Runtime), written for this project from its callers in src/.
using System;
using System.Globalization;

namespace Boo.Lang
{
    // The namespace only has to exist: files say `using Boo.Lang;` next to System.Collections.Generic,
    // so it deliberately defines no List, Hash or other clashing names.
}

namespace Boo.Lang.Runtime
{
    /// <summary>The helpers that compiled UnityScript/Boo code calls.</summary>
    public static class RuntimeServices
    {
        /// <summary>String concatenation; null counts as "".</summary>
        public static string op_Addition(string left, string right)
        {
            return (left ?? "") + (right ?? "");
        }

        public static string op_Addition(string left, object right)
        {
            return (left ?? "") + Text(right);
        }

        public static string op_Addition(object left, string right)
        {
            return Text(left) + (right ?? "");
        }

        /// <summary>Returns the value as the given type: as it is when it already fits, else converted (invariant culture).</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType == null || toType.IsInstanceOfType(value))
                return value;
            return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
        }

        /// <summary>Numbers compare by value across numeric types; anything else by Equals.</summary>
        public static bool EqualityOperator(object left, object right)
        {
            if (left == null || right == null)
                return left == null && right == null;
            if (IsNumber(left) && IsNumber(right))
            {
                if (left is decimal || right is decimal)
                    return Convert.ToDecimal(left, CultureInfo.InvariantCulture) == Convert.ToDecimal(right, CultureInfo.InvariantCulture);
                return Convert.ToDouble(left, CultureInfo.InvariantCulture) == Convert.ToDouble(right, CultureInfo.InvariantCulture);
            }
            return left.Equals(right);
        }

        private static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        private static string Text(object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
