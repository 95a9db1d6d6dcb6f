/*
 * Each time more than seven seconds have built up, instantiates a pressure point at a random
 * whole-number position at z -5 and restarts the timer from zero.
 */
using UnityEngine;

namespace PressurePoint
{
    public class PointSpawn : MonoBehaviour
    {
        [SerializeField] GameObject puressurePointObj = default;
        float respawnTime = 0;
        float span = 7;
        void Update()
        {
            RandomPos();
        }

        void RandomPos()
        {
            respawnTime += Time.deltaTime;
            if (respawnTime > span)
            {
                // Integer Range excludes its maximum, so x is -3 to 2 and y is -2 to 2.
                float RandomWidth = Random.Range(-3, 3);
                float RandomHeight = Random.Range(-2, 3);
                GameObject Point = Instantiate(puressurePointObj);
                Point.transform.position = new Vector3(RandomWidth, RandomHeight, -5);
                respawnTime = 0.0f;
            }
        }
    }
}
