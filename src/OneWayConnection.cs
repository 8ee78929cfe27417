/*
 * A connection from a source space to a destination space. It can only be created through
 * ConnectionManager.AddConnection, because its constructor is private. Its attach and detach hooks
 * do nothing.
 */
using MeEngine;
namespace EvlaTix.BoardGameToolkit
{
    public class OneWayConnection : ISpaceConnection
    {
        public Space SourceSpace { get; private set; }
        public Space DestinationSpace { get; private set; }

        /// <summary>
        /// Private constructor: ConnectionManager.AddConnection builds instances through it.
        /// </summary>
        private OneWayConnection(Space sourceSpace, Space destinationSpace)
        {
            SourceSpace = sourceSpace;
            DestinationSpace = destinationSpace;
        }

        /// <summary>
        /// Returns the other end whichever end is passed in. That lets Space.AddConnection's mirror
        /// call reach the source again, so both spaces end up holding this connection.
        /// </summary>
        public Space OppositeSpace(Space startingSpace)
        {
            if (startingSpace == SourceSpace)
            {
                return DestinationSpace;
            }

            if (startingSpace == DestinationSpace)
            {
                return SourceSpace;
            }

            // A space that is neither end is logged as an error, and null is returned.
            MeDebug.Error("The startingSpace provided is not one of the two spaces in this connection.");
            return null;
        }

        public void OnAttach(Space attachedSpace)
        {
        }

        public void OnDetach(Space detachedSpace)
        {
        }
    }
}
