// Plain stand-in for the Boo runtime (Boo.Lang.Runtime), written for this project from its callers in src/.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
    /// <summary>The helpers that compiled UnityScript/Boo code calls.</summary>
    public static class RuntimeServices
    {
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
    }
}
