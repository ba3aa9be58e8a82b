/*
 * Decides whether two object graphs are structurally equal. ObjectsEqual picks a strategy by
 * checking, in order: nulls, exact runtime type, reference identity, primitives, arrays,
 * IComparable, a handler registered for the type, and finally a handler for the nearest registered
 * base type followed by a reflection walk over serializable fields. The collection handlers and
 * ArraysEqual call ObjectsEqual again for each element, value or field, so the comparison recurses
 * down the graph. Handlers live in a static registry keyed by type, and the static constructor
 * fills it with handlers for the standard collections.
 */
using System;
using System.Collections.Generic;

namespace de.syriRia.Common
{
    /// <summary>
    /// ObjectsEqual calls a handler only after it has found both arguments non-null, of the same
    /// runtime type and not the same reference.
    /// </summary>
    public delegate bool EqualityHandler(object a, object b);

    public static class Equality
    {
        #region Fields

        /// <summary>
        /// Keys are non-generic types or open generic definitions such as List&lt;&gt;. A closed
        /// type like List&lt;int&gt; used as a key would never be matched, because lookups reduce
        /// generic types to their definition first.
        /// </summary>
        private static Dictionary<Type, EqualityHandler> mEqualityHandlerRegistry;

        #endregion

        #region Properties

        private static Dictionary<Type, EqualityHandler> EqualityHandlerRegistry
        {
            get { return mEqualityHandlerRegistry; }
            set { mEqualityHandlerRegistry = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The language runs this once before Equality is first used, so the built-in handlers are
        /// present for every call.
        /// </summary>
        static Equality()
        {
            mEqualityHandlerRegistry = new Dictionary<Type, EqualityHandler>();

            RegisterEqualityHandler(typeof(System.Collections.Generic.List<>), new EqualityHandler(ListsEqual));
            RegisterEqualityHandler(typeof(System.Collections.ArrayList), new EqualityHandler(ListsEqual));
            RegisterEqualityHandler(typeof(System.Collections.Specialized.StringCollection), new EqualityHandler(ListsEqual));

            RegisterEqualityHandler(typeof(Dictionary<,>), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Generic.SortedDictionary<,>), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Generic.SortedList<,>), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.SortedList), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Hashtable), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Specialized.ListDictionary), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Specialized.OrderedDictionary), new EqualityHandler(DictionariesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Specialized.HybridDictionary), new EqualityHandler(DictionariesEqual));

            // These types get no count check. Their elements are compared pairwise in enumeration
            // order, so two HashSet instances holding the same items match only if they enumerate
            // them in the same sequence.
            RegisterEqualityHandler(typeof(System.Collections.Generic.HashSet<>), new EqualityHandler(EnumerablesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Generic.Stack<>), new EqualityHandler(EnumerablesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Stack), new EqualityHandler(EnumerablesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Generic.Queue<>), new EqualityHandler(EnumerablesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Queue), new EqualityHandler(EnumerablesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Generic.LinkedList<>), new EqualityHandler(EnumerablesEqual));
            RegisterEqualityHandler(typeof(System.Collections.Specialized.StringDictionary), new EqualityHandler(EnumerablesEqual));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Pass the open definition for generic types. Dictionary.Add throws ArgumentException when
        /// the type already has a handler, so this method cannot replace a handler, including the
        /// built-in ones.
        /// </summary>
        public static void RegisterEqualityHandler(Type type, EqualityHandler handler)
        {
            EqualityHandlerRegistry.Add(type, handler);
        }

        /// <summary>
        /// Type equality is exact: a derived instance never equals a base instance, and a boxed int
        /// 1 never equals a boxed long 1.
        /// </summary>
        public static bool ObjectsEqual(object a, object b)
        {
            // Starting at true matters in the last branch: when no registered base type exists,
            // the field walk still runs.
            bool equal = true;

            if (a == null && b == null)
            {
                equal = true;
            }
            else if (a == null || b == null || a.GetType() != b.GetType())
            {
                equal = false;
            }
            else if (a == b)
            {
                equal = true;
            }
            else if (a.GetType().IsPrimitive)
            {
                // Boxed primitives compare through Equals; for example, two boxed doubles of 2.0
                // give true.
                equal = a.Equals(b);
            }
            else if (a.GetType().IsArray)
            {
                equal = ArraysEqual((Array)a, (Array)b);
            }
            else if (a is IComparable)
            {
                // This test comes before the registry, so strings, enums and DateTime compare by
                // CompareTo, and so would any collection type that implements IComparable.
                equal = (((IComparable)a).CompareTo(b) == 0);
            }
            else if (IsEqualityHandlerRegistered(a.GetType()))
            {
                // A handler for the exact type, or for its generic definition, gives the final
                // answer, and no fields are inspected.
                equal = EqualObjects(GetEqualityHandler(a.GetType()), a, b);
            }
            else
            {
                // Example: for a class derived from List<int>, this returns List<int>. ListsEqual
                // compares the elements and, if they match, the field walk below compares only the
                // fields the derived class declares.
                Type registeredBaseType = GetRegisteredBaseType(a.GetType());
                if (registeredBaseType != null)
                {
                    equal = EqualObjects(GetEqualityHandler(registeredBaseType), a, b);
                }
                if (equal)
                {
                    //objects might not have IComparable or an equality handler
                    //use reflection to compare fields
                    System.Reflection.MemberInfo[] fields =
                        GetFields(a.GetType(), registeredBaseType);

                    // GetObjectData returns values in the order of fields, so position i in both
                    // arrays holds the same field. The object[] comparison then runs ObjectsEqual
                    // on each pair.
                    object[] aValues = System.Runtime.Serialization.FormatterServices.GetObjectData(a, fields);
                    object[] bValues = System.Runtime.Serialization.FormatterServices.GetObjectData(b, fields);

                    equal = ArraysEqual(aValues, bValues);
                }
            }
            return equal;
        }

        /// <summary>
        /// Both arrays must have the identical runtime type (element type and rank) and the same
        /// Length before any element is looked at. Elements are then walked with parallel
        /// enumerators, and primitive element types use Equals directly instead of dispatching
        /// through ObjectsEqual.
        /// </summary>
        public static bool ArraysEqual(Array a, Array b)
        {
            bool equal = true;

            if (a == null && b == null)
            {
                equal = true;
            }
            else if (a == null || b == null || a.GetType() != b.GetType() ||
                a.Length != b.Length)
            {
                equal = false;
            }
            else if (a == b)
            {
                equal = true;
            }
            else
            {
                bool primitiveElements =
                    a.GetType().GetElementType().IsPrimitive;

                //make use of IEnumerable to traverse potentially
                //large, multi-dimensional arrays

                System.Collections.IEnumerator ea = a.GetEnumerator();
                System.Collections.IEnumerator eb = b.GetEnumerator();
                // valid counts how many of the two enumerators produced an element. 2 means
                // compare the pair, 0 means both ended together, and 1 means one ended first so
                // the arrays differ. Two empty arrays give 0 and stay equal.
                int valid = (ea.MoveNext() ? 1 : 0) + (eb.MoveNext() ? 1 : 0);
                equal = (valid != 1); //ensure same sized arrays
                while (equal && valid == 2)
                {
                    equal = primitiveElements ?
                        ea.Current.Equals(eb.Current) :
                        ObjectsEqual(ea.Current, eb.Current);

                    if (equal)
                    {
                        valid =
                            (ea.MoveNext() ? 1 : 0) +
                            (eb.MoveNext() ? 1 : 0);
                        equal = (valid != 1); //ensure synchronous enumerators
                    }
                }
                for (int i = 1; equal && i < a.Length; i++)
                {
                    object ai = a.GetValue(i);
                    object bi = b.GetValue(i);
                    equal &= ObjectsEqual(ai, bi);
                }
            }

            return equal;
        }

        /// <summary>
        /// Walks both sequences in step with the same valid counting as ArraysEqual, so a shorter
        /// sequence yields valid 1 and false. Both arguments are cast to IEnumerable, which every
        /// type registered with this handler implements.
        /// </summary>
        private static bool EnumerablesEqual(object a, object b)
        {
            System.Collections.IEnumerable enumA = a as System.Collections.IEnumerable;
            System.Collections.IEnumerable enumB = b as System.Collections.IEnumerable;

            bool result = true;

            System.Collections.IEnumerator ea = enumA.GetEnumerator();
            System.Collections.IEnumerator eb = enumB.GetEnumerator();

            int valid = (ea.MoveNext() ? 1 : 0) + (eb.MoveNext() ? 1 : 0);
            result = valid != 1;
            while (result && valid == 2)
            {
                result = ObjectsEqual(ea.Current, eb.Current);
                if (result)
                {
                    valid = (ea.MoveNext() ? 1 : 0) + (eb.MoveNext() ? 1 : 0);
                    result = valid != 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Counts are compared first, so lists of different size fail without enumeration. Lists of
        /// equal size are then compared element by element in index order.
        /// </summary>
        private static bool ListsEqual(object a, object b)
        {
            System.Collections.IList listA = a as System.Collections.IList;
            System.Collections.IList listB = b as System.Collections.IList;

            bool result = true;

            if (listA.Count == listB.Count)
            {
                result = EnumerablesEqual(listA, listB);
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Equal counts plus every key of a found in b means both hold the same key set, since
        /// IDictionary keys are unique. Contains uses b's own key lookup, values are compared
        /// recursively, and iteration stops at the first mismatch; key order plays no part.
        /// </summary>
        private static bool DictionariesEqual(object a, object b)
        {
            bool result = true;

            System.Collections.IDictionary idA = a as System.Collections.IDictionary;
            System.Collections.IDictionary idB = b as System.Collections.IDictionary;

            if (idA.Count == idB.Count)
            {
                foreach (object key in idA.Keys)
                {
                    result &=
                        idB.Contains(key) &&
                        ObjectsEqual(idA[key], idB[key]);

                    if (!result) break; //short circuit
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        private static bool IsEqualityHandlerRegistered(Type type)
        {
            // A closed generic such as Dictionary<string,int> is reduced to Dictionary<,>, so it
            // matches the open registration.
            if (type.IsGenericType) type = type.GetGenericTypeDefinition();
            return EqualityHandlerRegistry.ContainsKey(type);
        }

        private static EqualityHandler GetEqualityHandler(Type type)
        {
            if (type.IsGenericType) type = type.GetGenericTypeDefinition();
            // Callers check IsEqualityHandlerRegistered first, because the indexer throws
            // KeyNotFoundException for an unregistered type.
            return EqualityHandlerRegistry[type];
        }

        private static bool EqualObjects(EqualityHandler handler, object a, object b)
        {
            return handler(a, b);
        }

        /// <summary>
        /// Collects the instance fields declared on type and on each base up to, but not including,
        /// excludingBaseType (or object when that is null). Fields already covered by the base
        /// type's handler are therefore not compared twice.
        /// </summary>
        private static System.Reflection.MemberInfo[] GetFields(Type type, Type excludingBaseType)
        {
            List<System.Reflection.MemberInfo> fields = new List<System.Reflection.MemberInfo>();
            SerializableAttribute serializableAttr = new SerializableAttribute();

            //go up the hierarchy ignoring inherited members, except for those
            //that are in the already compared excluded type
            while (type != typeof(object) && (excludingBaseType == null || type != excludingBaseType))
            {
                System.Reflection.MemberInfo[] members =
                    type.GetFields(
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.DeclaredOnly);

                foreach (System.Reflection.MemberInfo mi in members)
                {
                    // Fields marked [NonSerialized] carry NotSerialized and are skipped, so they
                    // never influence equality.
                    if ((((System.Reflection.FieldInfo)mi).Attributes & System.Reflection.FieldAttributes.NotSerialized)
                        != System.Reflection.FieldAttributes.NotSerialized)
                    {
                        fields.Add(mi);
                    }
                }

                type = type.BaseType;
            }

            return fields.ToArray();
        }

        /// <summary>
        /// Starts at the base type because ObjectsEqual has already checked the type itself.
        /// Returns the nearest registered ancestor, or null when the walk reaches object.
        /// </summary>
        private static Type GetRegisteredBaseType(Type type)
        {
            //if type is not in the registry, look for a handler
            //for one of its base types, preferring the nearest

            Type registeredBaseType = type.BaseType;
            while (registeredBaseType != typeof(object))
            {
                if (IsEqualityHandlerRegistered(registeredBaseType))
                {
                    break;
                }

                registeredBaseType = registeredBaseType.BaseType;
            }

            return registeredBaseType == typeof(object) ? null : registeredBaseType;
        }
        #endregion
    }
}
