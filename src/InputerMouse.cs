/*
 * Mouse form of IInputer: true only on the frame the left button goes down.
 */
using Bridge;
using UnityEngine;

public class InputerMouse : MonoBehaviour, IInputer
{
    public bool LeftClick()
    {
        return Input.GetMouseButtonDown(0);
    }
}
