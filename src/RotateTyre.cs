/*
 * Rotates its object every frame by the rotation Euler angles, so spin speed depends on frame
 * rate.
 */
using UnityEngine;


public class RotateTyre : MonoBehaviour
{

    public Vector3 rotation;

    void Update()
    {
        transform.Rotate(rotation);
    }
}
