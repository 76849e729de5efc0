/*
 * Records links from each added type to its direct subtypes among the added types, and answers
 * which known types derive from or implement a given type. AddType walks base classes and
 * interfaces recursively, creates a node for every supertype it meets and links the new type under
 * each of them. GetSubTypesInUpperClosure then walks depth-first down those links from the
 * requested type and yields it and each reachable subtype once.
 */
using System;
using System.Collections.Generic;

namespace Google.Maps.Util
{
    using Type = System.Type;
    internal class SubTypeUpperClosure
    {
        private struct TypeNode
        {
            public Type Type;
            /// <summary>
            /// Contains only subtypes that were passed to AddType, not every subtype in the loaded
            /// assemblies.
            /// </summary>
            public HashSet<Type> SubTypes;

            public TypeNode(Type type)
            {
                Type = type;
                SubTypes = new HashSet<Type>();
            }
        }

        private Dictionary<Type, TypeNode> TypeNodes = new Dictionary<Type, TypeNode>();

        private IEnumerable<Type> GetDirectSuperTypes(Type type)
        {
            if (type.BaseType != null)
            {
                yield return type.BaseType;
            }

            // GetInterfaces returns inherited interfaces too, so a type is also linked directly
            // under interfaces that its base already implements; the seen set in the walk below
            // absorbs the duplicates this creates.
            foreach (var iface in type.GetInterfaces())
            {
                yield return iface;
            }
        }

        public void AddType(Type type)
        {
            if (TypeNodes.ContainsKey(type))
            {
                return;
            }

            // The node is stored before the recursion, which ends it when a supertype is reached
            // again.
            TypeNodes[type] = new TypeNode(type);

            foreach (Type superType in GetDirectSuperTypes(type))
            {
                AddType(superType);
                // TypeNode is a struct, but SubTypes is a reference to a set, so adding through
                // the dictionary's copy updates the stored node.
                TypeNodes[superType].SubTypes.Add(type);
            }
        }

        //
        // GetSubTypesInUpperClosure computes the Set
        //      {T | exists S in SuperSet . S isSuperTypeOf T}
        //
        // i.e. all types T that are type-compatible with any type S in SuperSet.
        //
        // The implementations of IEnumerable, IList and IReadOnlyList are one example
        // of that.
        //
        public IEnumerable<Type> GetSubTypesInUpperClosure(Type type)
        {
            // A type that was never added yields nothing, not even itself.
            if (!TypeNodes.ContainsKey(type))
            {
                yield break;
            }

            var seen = new HashSet<Type>();
            var todo = new List<Type>();

            todo.Add(type);
            while (todo.Count > 0)
            {
                Type currentType = todo[todo.Count - 1];
                todo.RemoveAt(todo.Count - 1);

                if (seen.Contains(currentType))
                {
                    continue;
                }

                seen.Add(currentType);
                yield return TypeNodes[currentType].Type;

                foreach (Type subtype in TypeNodes[currentType].SubTypes)
                {
                    todo.Add(subtype);
                }
            }
        }
    }
}
