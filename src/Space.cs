/*
 * A board space as a Unity component. It holds the set of connections touching it and keeps both
 * ends of each connection in step. Adding or removing a connection at one space makes that space
 * call the same method on the connection's other end, and the membership check ends the mirror
 * call, so callers only need to touch one end. Queries walk the set and ask each connection for
 * the space opposite this one. Destroying a space, either through DestroySpace or Unity's
 * OnDestroy, first detaches every connection from both ends and then removes the GameObject.
 */
using System.Collections.Generic;
using System.Linq;
using MeEngine;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public class Space : PlayArea
    {
        /// <summary>
        /// A HashSet, so adding the same connection twice stores it once; iteration order is not
        /// defined.
        /// </summary>
        readonly HashSet<ISpaceConnection> Connections = new HashSet<ISpaceConnection>();

        /// <summary>
        /// Set by OnDestroy, while Unity is already destroying the GameObject.
        /// </summary>
        bool BeingDestroyed;

        void OnDestroy()
        {
            BeingDestroyed = true;
            DestroySpace();
        }

        public virtual void DestroySpace()
        {
            // Unity's overloaded null check; false once the object has been destroyed. It is still
            // true inside OnDestroy, so BeingDestroyed keeps the GameObject from being destroyed twice.
            if (this != null)
            {
                // Removing while enumerating would throw, so the loop takes whichever connection
                // is first each time. RemoveConnection shrinks this set and the neighbour's until
                // the set is empty.
                while (Connections.Count > 0)
                {
                    ISpaceConnection connection = Connections.First();
                    RemoveConnection(connection);
                }

                if (gameObject != null && !BeingDestroyed)
                {
                    DestroyImmediate(gameObject);
                }
            }
        }

        public void AddConnection(ISpaceConnection newConnection)
        {
            // The check stops the mirror call. For A.AddConnection(c): A stores c, and
            // OppositeSpace gives B. B stores c and calls back into A, which already holds c, so
            // the chain ends with each end attached once.
            if (!Connections.Contains(newConnection))
            {
                Connections.Add(newConnection);
                newConnection.OnAttach(this);
                newConnection.OppositeSpace(this).AddConnection(newConnection);
            }
        }

        public void RemoveConnection(ISpaceConnection oldConnection)
        {
            if (Connections.Contains(oldConnection))
            {
                Connections.Remove(oldConnection);
                oldConnection.OnDetach(this);
                // Mirrors the removal to the other end the same way; a connection that is not in
                // the set is ignored, which ends the chain.
                oldConnection.OppositeSpace(this).RemoveConnection(oldConnection);
            }
        }

        public Space TraverseConnection(ISpaceConnection connection)
        {
            return connection.OppositeSpace(this);
        }

        public bool IsConnectedToSpace(Space otherSpace)
        {
            // Stops at the first connection whose other end is otherSpace.
            bool connected = false;

            foreach (var connection in Connections)
            {
                if (connection.OppositeSpace(this) == otherSpace)
                {
                    connected = true;
                    break;
                }
            }

            return connected;
        }

        public List<TConnection> GetConnectionsWhere<TConnection>(System.Func<TConnection, bool> condition)
            where TConnection : class, ISpaceConnection
        {
            List<TConnection> returnedConnections = new List<TConnection>();

            foreach (ISpaceConnection connection in Connections)
            {
                // The type test runs first, and && short-circuits, so condition only receives
                // connections of type TConnection.
                if (typeof(TConnection).IsAssignableFrom(connection.GetType()) && condition(connection as TConnection))
                {
                    returnedConnections.Add(connection as TConnection);
                }
            }

            return returnedConnections;
        }

        public List<TSpace> GetConnectedSpacesWhere<TSpace>(System.Func<TSpace, bool> condition) where TSpace : Space
        {
            List<TSpace> returnedSpaces = new List<TSpace>();

            foreach (ISpaceConnection connection in Connections)
            {
                Space space = connection.OppositeSpace(this);

                // As with connections, condition is only called with spaces that are already of
                // type TSpace.
                if (typeof(TSpace).IsAssignableFrom(space.GetType()) && condition(space as TSpace))
                {
                    returnedSpaces.Add(space as TSpace);
                }
            }

            return returnedSpaces;
        }

        /// <summary>
        /// Can return several entries, for example a two-way and a one-way connection to the same
        /// neighbour.
        /// </summary>
        public List<ISpaceConnection> GetConnectionsToSpace(Space otherSpace)
        {
            List<ISpaceConnection> connections = new List<ISpaceConnection>();

            foreach (var connection in Connections)
            {
                if (connection.OppositeSpace(this) == otherSpace)
                {
                    connections.Add(connection);
                }
            }

            return connections;
        }

        protected override void DrawGizmos()
        {
            base.DrawGizmos();
            Gizmos.color = Color.yellow;
            // Draws each connection as an arc of 5 straight segments that rises up to 1 unit above
            // the straight line.
            int resolution = 5;
            Vector3 height = Vector3.up;

            //For each connection
            foreach (var connection in Connections)
            {
                //Draw line from this space to other space over a sine wave.
                var myPosition = transform.position;
                var otherPosition = connection.OppositeSpace(this).transform.position;
                for (int i = 0; i < resolution; i++)
                {
                    float t0 = (float) i / resolution;
                    float t1 = (float) (i + 1) / resolution;

                    // The sine offset is 0 at both ends, so each arc starts and ends at the space
                    // positions. With 5 segments, the highest sampled points are at t = 0.4 and
                    // 0.6, where sin(0.4π) is about 0.95.
                    Gizmos.DrawLine(Vector3.Lerp(myPosition, otherPosition, t0) + Mathf.Sin(t0 * Mathf.PI) * height,
                        Vector3.Lerp(myPosition, otherPosition, t1) + Mathf.Sin(t1 * Mathf.PI) * height);
                }
            }
        }
    }
}
