/*
 * Each physics step, reads this wheel's ground contact and, when sideways slip exceeds
 * startSlipValue, lays a skidmark segment and raises the drift score only while the game manager
 * flag is set. Otherwise it zeroes the score and ends the mark.
 */
using UnityEngine;

[System.Serializable]
public class drifter : MonoBehaviour
{
    public GameObject vehicle;
    public float startSlipValue = 5;

    Skidmarks skidmarks;
    /// <summary>
    /// -1 means there is no previous segment, so the next mark starts a new strip.
    /// </summary>
    int lastSkidmark = -1;

    WheelCollider wheel_col;
    public gamemanager GameManager;

    public void Start()
    {
        wheel_col = (WheelCollider)GetComponent(typeof(WheelCollider));
        if (FindObjectOfType(typeof(Skidmarks)))
            skidmarks = (Skidmarks)FindObjectOfType(typeof(Skidmarks));
        else
            Debug.Log("No skidmarks object found. Skidmarks will not be drawn. Drag ''SkidmarksManager'' from Prefabs folder, and drop on to your existing scene...");
    }

    public void FixedUpdate()
    {
        if (skidmarks)
        {
            WheelHit hitInfo = new WheelHit();
            wheel_col.GetGroundHit(out hitInfo);

            float sidewaysSlip = Mathf.Abs(hitInfo.sidewaysSlip);

            if (sidewaysSlip > startSlipValue)
            {
                // Shifts the mark two steps ahead, e.g. 20 m/s at a 0.02 s step gives 0.8 m.
                Vector3 markerPos = hitInfo.point + 2 * vehicle.GetComponent<Rigidbody>().velocity * Time.deltaTime;

                if (GameManager.arabaYoldami)
                {
                    GameManager.driftScore += 1;
                }
                else
                    GameManager.driftScore = 0;

                // Opacity is slip/25, and the returned index links the next segment to this one.
                lastSkidmark = skidmarks.AddSkidMark(markerPos, hitInfo.normal, sidewaysSlip / 25, lastSkidmark);
            }
            else
            {
                GameManager.driftScore = 0;
                lastSkidmark = -1;
            }
        }
    }
}
