/*
 * Base for any area pieces can occupy. It defines a rectangular footprint of Bounds width by
 * depth, centred on the transform and lying in its local XZ plane. When the object is selected in
 * the editor it draws that rectangle in green, with a ray along the area's up direction at each
 * corner. Subclasses widen Bounds or extend DrawGizmos, as Space does.
 */
using System.Collections.Generic;
using MeEngine;
using UnityEngine;

namespace EvlaTix.BoardGameToolkit
{
    public abstract class PlayArea : GameComponent
    {
        protected List<IPlaceable> Contents;

        /// <summary>
        /// Default footprint of 1 by 1 in local units; x is the width along local X and y the depth
        /// along local Z.
        /// </summary>
        public virtual Vector2 Bounds => Vector2.one;

        /// <summary>
        /// Plane through the area's world position, facing its up direction.
        /// </summary>
        protected Plane Surface => new Plane(transform.TransformDirection(Vector3.up), transform.position);

        protected Vector3 Normal => transform.up;

        private void OnDrawGizmosSelected()
        {
            DrawGizmos();
        }

        protected virtual void DrawGizmos()
        {
            Gizmos.color = Color.green;

            float halfWidth = Bounds.x / 2;
            float halfHeight = Bounds.y / 2;

            Vector3[] points = new Vector3[4];

            // The corners are built in local space and moved into world space. Bounds (2, 4) gives
            // local corners (±1, 0, ±2).
            points[0] = transform.TransformPoint(new Vector3(halfWidth, 0, halfHeight));
            points[1] = transform.TransformPoint(new Vector3(halfWidth, 0, -halfHeight));
            points[2] = transform.TransformPoint(new Vector3(-halfWidth, 0, -halfHeight));
            points[3] = transform.TransformPoint(new Vector3(-halfWidth, 0, halfHeight));

            for (int i = 0; i < points.Length; i++)
            {
                // The modulo joins the last corner back to the first (i = 3 gives 0), which closes
                // the rectangle.
                Gizmos.DrawLine(points[i], points[(i + 1) % points.Length]);
                Gizmos.DrawRay(points[i], Normal);
            }
        }
    }
}
