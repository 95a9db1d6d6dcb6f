/*
 * Each frame writes timeCount truncated to whole days and the remaining statePoint, labelled as
 * lymphocytes, into the two labels.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    public class UIManager : MonoBehaviour
    {
        [SerializeField] Text timeText;
        [SerializeField] Text pointText;
        void Start()
        {
            
        }
        void Update()
        {
            timeText.text = (int)Manager.TimeCounter.timeCount + "日経過";
            pointText.text = "残り " + SelectObject.SelectManager.statePoint + "　リンパ球";
        }
    }
}
