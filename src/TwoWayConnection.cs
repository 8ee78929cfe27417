/*
 * Models an undirected link between two spaces, reachable from either end, whose equality ignores
 * which space came first. The constructor registers the link with the first space only, and attach
 * and detach notifications are ignored.
 */
using MeEngine;
using System;

namespace EvlaTix.BoardGameToolkit
{
    public class TwoWayConnection : ISpaceConnection
    {
        public Space SpaceA
        {
            get;
            private set;
        }
        public Space SpaceB
        {
            get;
            private set;
        }

        public TwoWayConnection(Space spaceA, Space spaceB)
        {
            SpaceA = spaceA;
            SpaceB = spaceB;
            SpaceA.AddConnection(this);
        }

        public Space OppositeSpace(Space startingSpace)
        {
            // Any space other than the two ends logs an error and yields null, so callers should
            // check the result.
            if (startingSpace == SpaceA) return SpaceB;
            if (startingSpace == SpaceB) return SpaceA;
            MeDebug.Error("The startingSpace provided is not one of the two spaces in this connection.");
            return null;
        }

        public void OnAttach(Space attachedSpace)
        { }

        public void OnDetach(Space detachedSpace)
        { }

        public override bool Equals(object obj)
        {
            return Equals(obj as TwoWayConnection);
        }
        public bool Equals(TwoWayConnection otherConnection)
        {
            // Matches swapped ends too, so a link built as (A, B) equals one built as (B, A).
            return ReferenceEquals(this, otherConnection) || (otherConnection != null && ((otherConnection.SpaceA == SpaceA && otherConnection.SpaceB == SpaceB) || (otherConnection.SpaceB == SpaceA && otherConnection.SpaceA == SpaceB)));
        }

        public static bool operator ==(TwoWayConnection lhs, TwoWayConnection rhs)
        {
            // Pattern matching avoids re-entering this operator, and two nulls compare equal.
            if(lhs is null)
            {
                return rhs is null;
            }
            return lhs.Equals(rhs);
        }

        public static bool operator !=(TwoWayConnection lhs, TwoWayConnection rhs)
        {
            return !(lhs == rhs);
        }

        public override int GetHashCode()
        {
            // Multiplication is order-independent, which keeps the hashes of swapped links equal,
            // as Equals requires.
            return GetType().GetHashCode() * SpaceA.GetHashCode() * SpaceB.GetHashCode();
        }
    }
}
