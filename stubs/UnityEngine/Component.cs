// A plain stand-in for the Unity engine: only the members that src/ uses, and what a caller
// needs to set up the objects a scene would hold. It renders nothing and has no editor.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        /// <summary>
        /// Calls the most derived OnDestroy that the component's type or a base class declares,
        /// private or not.
        /// </summary>
        internal override void CallOnDestroy()
        {
            base.CallOnDestroy();
            for (var type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                var onDestroy = type.GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (onDestroy != null)
                {
                    onDestroy.Invoke(this, null);
                    return;
                }
            }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>
    /// Positions only: there is no rotation or scale.
    /// </summary>
    public class Transform : Component
    {
        Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 position => parent == null ? localPosition : parent.position + localPosition;

        public Vector3 up => Vector3.up;

        public Vector3 lossyScale => Vector3.one;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                localPosition = newParent == null ? worldPosition : worldPosition + newParent.position * -1;
            }
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return direction;
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            return position + point;
        }
    }
}
