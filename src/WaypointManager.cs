/*
 * Draws editor gizmos for every direct child of this object: a green sphere at each child and a
 * yellow line joining it to the previous child.
 */
using UnityEngine;

[System.Serializable]
public class WaypointManager : MonoBehaviour
{
    public Vector3 lastPos;

    public void OnDrawGizmos()
    {
        Transform ownTransform = (Transform)gameObject.GetComponentInChildren(typeof(Transform));
        foreach (Transform waypoint in ownTransform)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawSphere(waypoint.position, 0.5f);

            Gizmos.color = Color.yellow;
            Gizmos.DrawLine(waypoint.position, lastPos);

            // lastPos persists between calls, so the first child's line runs to the last child
            // from the previous draw.
            lastPos = waypoint.position;
        }
    }
}
