// A plain stand-in for Unity's UnityEngine (what its serializer does for Instantiate and new components), written for this project; Unity is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

// [Serializable] and [NonSerialized] are read here as Unity reads them, not for .NET's formatters.
#pragma warning disable SYSLIB0050

namespace UnityEngine
{
    // Unity keeps a script's "serialized" fields: public or [SerializeField], not static, readonly or [NonSerialized],
    // of a type it can store (numbers, bools, enums, strings, Unity's structs, Objects, [Serializable] classes and
    // structs, and arrays or Lists of these). Instantiate copies those fields; the others keep what the
    // constructor gave them.
    internal static class Cloner
    {
        const int MaxDepth = 7;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (fieldCache.TryGetValue(type, out FieldInfo[] found)) return found;
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
                    if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                    if (!IsSerializable(f.FieldType)) continue;
                    list.Add(f);
                }
            }
            found = list.ToArray();
            fieldCache[type] = found;
            return found;
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsElement(t.GetElementType());
            if (IsList(t)) return IsElement(t.GetGenericArguments()[0]);
            return IsPlain(t);
        }

        static bool IsElement(Type t)
        {
            return !t.IsArray && !IsList(t) && IsSerializable(t);
        }

        static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        // A [Serializable] class or struct of the scripts (or one of Unity's structs).
        static bool IsPlain(Type t)
        {
            if (t.IsGenericType || t.IsAbstract || t.IsInterface || t.IsPointer) return false;
            if (typeof(Delegate).IsAssignableFrom(t) || t.Assembly == typeof(object).Assembly) return false;
            return (t.Attributes & TypeAttributes.Serializable) != 0;
        }

        static object NewInstance(Type t)
        {
            try
            {
                return Activator.CreateInstance(t, true);
            }
            catch (MissingMethodException)
            {
                return RuntimeHelpers.GetUninitializedObject(t);
            }
        }

        // A new component or [Serializable] object as Unity's serializer leaves it: null strings become "",
        // null arrays and Lists empty ones, null [Serializable] class fields new instances (a few levels deep).
        // Object references stay null; fields already set keep their value.
        internal static void FillDefaults(object target, int depth)
        {
            foreach (FieldInfo f in SerializedFields(target.GetType()))
            {
                if (f.GetValue(target) != null) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(target, "");
                else if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
                else if (IsList(t)) f.SetValue(target, Activator.CreateInstance(t));
                else if (!t.IsValueType && !typeof(Object).IsAssignableFrom(t) && depth < 3)
                {
                    object value = NewInstance(t);
                    FillDefaults(value, depth + 1);
                    f.SetValue(target, value);
                }
            }
        }

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            if (original is Component component) source = component.gameObject;
            if (source == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            GameObject root = CopyTree(source, map, pairs);
            foreach ((Component from, Component to) in pairs)
            {
                foreach (FieldInfo f in SerializedFields(from.GetType()))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map, 0));
                }
                to.AfterCopy(from);
            }

            root.name = source.name + "(Clone)";
            Transform rt = root.transform;
            rt.localPosition = position ?? source.transform.position;
            rt.localRotation = rotation ?? source.transform.rotation;
            rt.localScale = source.transform.localScale;

            // Into the scene, then Awake and OnEnable for the active copies.
            World.SetInScene(root, true);
            World.AddRoot(root);
            foreach (GameObject go in World.Subtree(root))
            {
                foreach (Component c in go.components) World.Register(c);
            }
            World.Refresh(root);
            return original is Component ? (Object)map[original] : root;
        }

        // The object's copy with its children and components (fields not yet copied), out of the scene.
        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.SetActiveSelfQuietly(source.activeSelf);
            Transform from = source.transform;
            Transform to = copy.transform;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            map[source] = copy;
            map[from] = to;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                made.gameObject = copy;
                copy.components.Add(made);
                map[c] = made;
                pairs.Add((c, made));
            }
            foreach (Transform child in from.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map, pairs);
                childCopy.transform.AttachQuietly(to);
            }
            return copy;
        }

        // A field's value for the copy: Objects inside the copied tree become their copies, arrays and Lists
        // are copied with their elements, [Serializable] objects are copied field by field.
        static object Remap(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
            Type t = value.GetType();
            if (t.IsValueType || value is string) return value;
            if (value is Array array)
            {
                Array result = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) result.SetValue(Remap(array.GetValue(i), map, depth), i);
                return result;
            }
            if (IsList(t))
            {
                IList result = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value) result.Add(Remap(item, map, depth));
                return result;
            }
            if (IsPlain(t))
            {
                if (depth >= MaxDepth) return null;
                object result = NewInstance(t);
                foreach (FieldInfo f in SerializedFields(t)) f.SetValue(result, Remap(f.GetValue(value), map, depth + 1));
                return result;
            }
            return value;
        }
    }
}
