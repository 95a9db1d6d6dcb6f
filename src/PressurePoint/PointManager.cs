/*
 * Drives one spawned pressure point: each frame it pulses its red alpha and, as the shared
 * statePoint falls, shrinks the point and lowers beingTime, while Start schedules its destruction.
 */
using UnityEngine;

namespace PressurePoint
{
    public class PointManager : MonoBehaviour
    {
        SpriteRenderer sr;
        float alpha_sin;
        float beingTime = 6;
        void Start()
        {
            sr = GetComponent<SpriteRenderer>();
            DestroyObj();
        }
        void Update()
        {
            Blinking();
            GetSmaller();
        }
        void Blinking()
        {
            // Time.time is global, so all points pulse in step; alpha swings between -0.25 and
            // 0.75 over about 6.3 seconds.
            alpha_sin = Mathf.Sin(Time.time) / 2f + 0.25f;
            sr.color = new Color(1, 0, 0, alpha_sin);
        }
        void GetSmaller()
        {
            // Later matches overwrite earlier ones: at statePoint 600 the 900, 750 and 650 checks
            // match, leaving scale 1 and beingTime 5.7.
            if (SelectObject.SelectManager.statePoint < 900)
            {
                beingTime = 5.9f;
                transform.localScale = new Vector3(1.2f, 1.2f, 1);
            }
            if (SelectObject.SelectManager.statePoint < 750)
            {
                beingTime = 5.8f;
                transform.localScale = new Vector3(1.1f, 1.1f, 1);
            }
            if (SelectObject.SelectManager.statePoint < 650)
            {
                beingTime = 5.7f;
                transform.localScale = new Vector3(1f, 1f, 1);
            }
            if (SelectObject.SelectManager.statePoint < 500)
            {
                beingTime = 5.6f;
                transform.localScale = new Vector3(0.9f, 0.9f, 1);
            }
            if (SelectObject.SelectManager.statePoint < 350)
            {
                beingTime = 5.5f;
                transform.localScale = new Vector3(0.7f, 0.7f, 1);
            }
            if (SelectObject.SelectManager.statePoint < 150)
            {
                beingTime = 5.4f;
                transform.localScale = new Vector3(0.6f, 0.6f, 1);
            }
        }
        void DestroyObj()
        {
            // Called only from Start, so the lifetime is whatever beingTime holds at that moment.
            Destroy(gameObject, beingTime);
        }
    }
}
