/*
 * Each frame, once the shared statePoint is zero or less, logs and activates the clear face and
 * clear UI, and keeps doing so every frame after that.
 */
using UnityEngine;
using UI;

namespace Manager
{
    public class GamaClearManager : MonoBehaviour
    {
        [SerializeField] GameObject clearFaceObj = default;
        [SerializeField] GameObject clearUI;
        void Update()
        {
            GameClear();
        }
        void GameClear()
        {
            if (SelectObject.SelectManager.statePoint <= 0)
            {
                Debug.Log("クリア!!!!");
                clearFaceObj.gameObject.SetActive(true);
                clearUI.gameObject.SetActive(true);
            }
        }
    }
}
