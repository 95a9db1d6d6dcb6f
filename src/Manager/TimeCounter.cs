/*
 * Runs a start countdown, then adds frame time into the static timeCount read by the UI and the
 * game-over check.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Manager
{
    public class TimeCounter : MonoBehaviour
    {
        public static float timeCount = 0;
        [SerializeField] Text textNum;
        [SerializeField] GameObject startObj;
        float startTime = 1;

        void Update()
        {
            // The text is set before startTime grows from 1, so it shows 1, 2, 3 and disappears at
            // 4, about three seconds in.
            textNum.text = ((int)startTime).ToString();
            startTime += Time.deltaTime;
            if(startTime >= 4)
            {
                startObj.gameObject.SetActive(false);
                textNum.gameObject.SetActive(false);
                StartGame();
            }
        }
        void StartGame()
        {
            timeCount += Time.deltaTime;
        }
    }
}
