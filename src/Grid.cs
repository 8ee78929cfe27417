/*
 * Abstract grid region whose spaces are BaseGridSpace components keyed by a coordinate system. Its
 * public fields are serialized by Unity so they can be set in the Inspector. GetSpace differs from
 * the SpaceRegion lookup only in the wording of its exception.
 */
using System;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class Grid<TCoordinateSystem, TGridSpace> : SpaceRegion<TCoordinateSystem, TGridSpace> where TCoordinateSystem : ICoordinateSystem where TGridSpace : BaseGridSpace
    {
        public GridSpaceSizing SpaceSizing;
        public GameObject SpacePrefab;

        public bool ContainsCustomConnections;
        public bool ContainsCustomSpaces;

        public override TGridSpace GetSpace(TCoordinateSystem coords)
        {
            if (!SpaceMap.TryGetValue(coords, out var space))
            {
                throw new ArgumentException("Grid does not contain a space at the coordinates " + coords);
            }

            return space;
        }
    }
}
