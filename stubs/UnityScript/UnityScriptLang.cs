// Plain stand-in for UnityScript's runtime library (UnityScript.Lang), written for this project from its callers in src/.
using System;
using System.Collections;
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        /// <summary>
        /// UnityScript's parseInt: the integer at the start of the text (after leading spaces,
        /// with an optional sign), so "12ft" gives 12; 0 when there is none.
        /// </summary>
        public static int parseInt(string text)
        {
            if (text == null)
                return 0;
            string trimmed = text.TrimStart();
            int end = 0;
            if (end < trimmed.Length && (trimmed[end] == '-' || trimmed[end] == '+'))
                end++;
            while (end < trimmed.Length && trimmed[end] >= '0' && trimmed[end] <= '9')
                end++;
            int result;
            int.TryParse(trimmed.Substring(0, end), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result);
            return result;
        }
    }

    /// <summary>
    /// UnityScript's dynamic Array. Always written UnityScript.Lang.Array by the callers, since files
    /// with `using System;` would otherwise find it ambiguous with System.Array.
    /// </summary>
    public class Array : IEnumerable
    {
        private readonly ArrayList items = new ArrayList();

        public Array(IEnumerable values)
        {
            if (values != null)
                foreach (object value in values)
                    items.Add(value);
        }

        public int length
        {
            get { return items.Count; }
        }

        /// <summary>A built-in array of the given element type holding the same elements.</summary>
        public System.Array ToBuiltin(Type elementType)
        {
            System.Array result = System.Array.CreateInstance(elementType, items.Count);
            for (int i = 0; i < items.Count; i++)
                result.SetValue(items[i], i);
            return result;
        }

        /// <summary>Copies a built-in array; a null array gives an empty Array.</summary>
        public static implicit operator Array(System.Array array)
        {
            return new Array(array);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
