using UnityEngine;

[System.Serializable]
public class WaypointManager : MonoBehaviour
{
    public Vector3 lastPos;

    public void OnDrawGizmos()
    {
        // Searches self first, so this is the object's own transform, and looping over it visits
        // direct children only.
        Transform subTransform = (Transform)gameObject.GetComponentInChildren(typeof(Transform));
        foreach (Transform subtransform in subTransform)
        {
            Gizmos.color = Color.green;
            Gizmos.DrawSphere(subtransform.position, 0.5f);

            Gizmos.color = Color.yellow;
            Gizmos.DrawLine(subtransform.position, lastPos);

            lastPos = subtransform.position;
        }
    }
}
