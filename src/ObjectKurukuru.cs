/*
 * Rotates its object one degree about Z per frame, so the spin speed follows the frame rate.
 */
using UnityEngine;

public class ObjectKurukuru : MonoBehaviour
{

    void Start()
    {
        
    }

    void Update()
    {
        transform.Rotate(new Vector3(0, 0, 1));
    }
}
