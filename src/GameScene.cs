/*
 * Any key starts a one-second fade to the title and resets the statics statePoint and timeCount,
 * which keep their values across scene loads.
 */
using UnityEngine;
using SelectObject;
using Manager;
using UI;
using Charactor;

public class GameScene : MonoBehaviour
{
    void Start() { }

    void Update()
    {
        if (Input.anyKeyDown)
        {
            FadeManager.Instance.LoadScene("TitleScene", 1.0f);
            SelectManager.statePoint = 1000;
            TimeCounter.timeCount = 0;
        }
    }
    
}
