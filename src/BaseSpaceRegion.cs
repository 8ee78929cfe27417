/*
 * Gives a space region a child GameObject named "Spaces", created the first time SpaceHolder is
 * read. Later reads return its transform, and a new child is made if the old one has been
 * destroyed, since Unity's null check is used. SetParent with false keeps its local position
 * relative to the region.
 */
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class BaseSpaceRegion : PlayArea
    {
        private GameObject _spaceHolder;
        public Transform SpaceHolder
        {
            get
            {
                if (_spaceHolder == null)
                {
                    _spaceHolder = new GameObject("Spaces");
                    _spaceHolder.transform.SetParent(transform, false);
                }

                return _spaceHolder.transform;
            }
        }
    }
}
