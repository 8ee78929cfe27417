/*
 * A region that maps keys, usually coordinates, to its spaces. Lookup throws an ArgumentException
 * naming the key when it is missing. Clearing the region destroys every mapped space, which also
 * detaches their connections from one another, and then empties the map.
 */
using System;
using System.Collections.Generic;

namespace EvlaTix.BoardGameToolkit
{
    public class SpaceRegion<TSpaceKey, TSpace> : BaseSpaceRegion where TSpace : Space
    {
        protected readonly Dictionary<TSpaceKey, TSpace> SpaceMap = new Dictionary<TSpaceKey, TSpace>();

        public virtual TSpace GetSpace(TSpaceKey coords)
        {
            if (!SpaceMap.TryGetValue(coords, out var space))
            {
                throw new ArgumentException("SpaceRegion does not contain a space at the coordinates " + coords);
            }

            return space;
        }

        public void RemoveSpaces()
        {
            // DestroySpace doesn't modify SpaceMap, so enumeration can continue while each space
            // is destroyed.
            foreach (var space in SpaceMap.Values)
            {
                space.DestroySpace();
            }

            // Cleared only after the loop, because clearing during enumeration would throw.
            SpaceMap.Clear();
        }
    }
}
