/*
 * Spins the object about its Y axis at rotateSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class rotation : MonoBehaviour
{
    public float rotateSpeed = 15f;

    public void Update()
    {
        transform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
    }
}
