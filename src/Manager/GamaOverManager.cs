/*
 * Each frame, activates the game-over face and UI when timeCount exceeds 180 or the shared
 * statePoint exceeds 1500; the checks are independent, so either one alone triggers it.
 */
using UnityEngine;

namespace Manager
{
    public class GamaOverManager : MonoBehaviour
    {
        [SerializeField] GameObject GameOverFaceObj = default;
        [SerializeField] GameObject GameOverUI;
        /// <summary>
        /// Compared with TimeCounter.timeCount, seconds counted after the start countdown.
        /// </summary>
        const float TIME_UP = 180;
        void Update()
        {
            GameOver();
        }
        void GameOver()
        {
            if (TimeCounter.timeCount > TIME_UP)
            {
                Debug.Log("ゲームオーバー!!!");
                GameOverFaceObj.gameObject.SetActive(true);
                GameOverUI.gameObject.SetActive(true);
            }
            if (SelectObject.SelectManager.statePoint > 1500)
            {
                Debug.Log("ゲームオーバー!!!!");
                GameOverFaceObj.gameObject.SetActive(true);
                GameOverUI.gameObject.SetActive(true);
            }
        }
    }
}
