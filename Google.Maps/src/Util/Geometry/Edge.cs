using System;
using System.Collections.Generic;

namespace Google.Maps.Util.Geometry
{
    /// <summary>
    /// A directed edge from Tail to Head. Direction matters: an edge equals another only if both
    /// ends match, so an edge and its <see cref="Reverse"/> are different.
    /// </summary>
    internal struct Edge<T> : IEquatable<Edge<T>>
    {
        public readonly T Tail;
        public readonly T Head;

        public Edge(T tail, T head)
        {
            Tail = tail;
            Head = head;
        }

        public Edge<T> Reverse()
        {
            return new Edge<T>(Head, Tail);
        }

        public bool Equals(Edge<T> other)
        {
            return EqualityComparer<T>.Default.Equals(Tail, other.Tail)
                && EqualityComparer<T>.Default.Equals(Head, other.Head);
        }

        public override bool Equals(object obj)
        {
            return obj is Edge<T> && Equals((Edge<T>)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (EqualityComparer<T>.Default.GetHashCode(Tail) * 397)
                    ^ EqualityComparer<T>.Default.GetHashCode(Head);
            }
        }
    }
}
