// A plain stand-in for the Unity engine: only the members that src/ uses, and what a caller
// needs to set up the objects a scene would hold. It renders nothing and has no editor.
using System;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool destroying;

        public string name { get; set; }

        /// <summary>
        /// Copies a GameObject with its children, each with a new instance of each of its components.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Copy();
        }

        internal virtual Object Copy()
        {
            throw new NotSupportedException("This stand-in copies GameObjects only.");
        }

        /// <summary>
        /// Calls OnDestroy first, then marks the object destroyed. An object whose destruction is
        /// already under way is left alone, so an OnDestroy that destroys it again ends.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            if (!obj.destroying)
            {
                obj.CallOnDestroy();
                obj.MarkDestroyed();
            }
        }

        internal virtual void CallOnDestroy()
        {
            destroying = true;
        }

        internal virtual void MarkDestroyed()
        {
            destroyed = true;
        }

        /// <summary>
        /// A destroyed object equals null, as in the engine.
        /// </summary>
        public static bool operator ==(Object lhs, Object rhs)
        {
            bool lhsNull = lhs is null || lhs.destroyed;
            bool rhsNull = rhs is null || rhs.destroyed;
            if (lhsNull || rhsNull)
            {
                return lhsNull && rhsNull;
            }
            return ReferenceEquals(lhs, rhs);
        }

        public static bool operator !=(Object lhs, Object rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object other)
        {
            return other is Object otherObject && this == otherObject;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class ScriptableObject : Object
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
    }
}
