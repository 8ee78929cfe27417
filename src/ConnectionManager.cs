/*
 * Creates and removes connections between spaces by working on one end only. Space.AddConnection
 * and Space.RemoveConnection pass each change on to the connection's other space, so one call
 * keeps both ends in step.
 */
using System;
using System.Reflection;

namespace EvlaTix.BoardGameToolkit
{
    public static class ConnectionManager
    {
        /// <summary>
        /// Builds a T through its (Space, Space) constructor, public or not, and attaches it to both spaces.
        /// </summary>
        public static void AddConnection<T>(Space spaceA, Space spaceB) where T : ISpaceConnection
        {
            // Reflection with NonPublic is needed because connection types such as
            // OneWayConnection have private constructors. A T without a (Space, Space) constructor
            // throws when this line runs. Only spaceA is called next; Space.AddConnection then
            // adds the connection to spaceB as well.
            var connection = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { spaceA, spaceB }, null);
            spaceA.AddConnection(connection);
        }
        
        public static void RemoveConnection(ISpaceConnection connection)
        {
            switch (connection)
            {
                case TwoWayConnection twoWay:
                    // Removing from one end is enough, because Space.RemoveConnection also
                    // detaches the opposite space. Connection types other than these two fall
                    // through with no action.
                    twoWay.SpaceA.RemoveConnection(connection);
                    break;
                case OneWayConnection oneWay:
                    oneWay.SourceSpace.RemoveConnection(connection);
                    break;
            }
        }
    }
}
