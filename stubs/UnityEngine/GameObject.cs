// A plain stand-in for the Unity engine: only the members that src/ uses, and what a caller
// needs to set up the objects a scene would hold. It renders nothing and has no editor.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps an object's components and children, and walks them to find, copy or destroy the tree.
    /// </summary>
    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type componentType)
        {
            // No Awake is called here, unlike Unity, which calls it on an added MonoBehaviour.
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Looks through this object's own components first, then through its children's.
        /// </summary>
        public T GetComponentInChildren<T>() where T : class
        {
            foreach (var component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            foreach (var child in transform.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal override Object Copy()
        {
            // Unlike Unity, the copy's name gets no (Clone), and its components keep default
            // fields instead of copied ones.
            var copy = new GameObject(name);
            copy.transform.localPosition = transform.localPosition;
            foreach (var component in components)
            {
                copy.AddComponent(component.GetType());
            }
            foreach (var child in transform.children)
            {
                ((GameObject)child.gameObject.Copy()).transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        internal override void CallOnDestroy()
        {
            base.CallOnDestroy();
            foreach (var component in components)
            {
                component.CallOnDestroy();
            }
            foreach (var child in transform.children)
            {
                child.gameObject.CallOnDestroy();
            }
        }

        internal override void MarkDestroyed()
        {
            base.MarkDestroyed();
            transform.MarkDestroyed();
            foreach (var component in components)
            {
                component.MarkDestroyed();
            }
            foreach (var child in transform.children)
            {
                child.gameObject.MarkDestroyed();
            }
        }
    }
}
