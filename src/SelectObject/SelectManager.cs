/*
 * Turns left clicks into changes to the static statePoint, which starts at 1000 and is read by the
 * sprite, point, UI and end-of-game scripts. Each click raycasts in 2D under the mouse, then
 * scores the hit object by its name: a face part lowers the score by 2 and adds to that part's
 * tally, pressure-point clicks redeem the tallies, and a UFO lowers it by 200. Face redness is
 * driven through ISentName.
 */
using UnityEngine;
using Bridge;
namespace SelectObject
{
    public class SelectManager : MonoBehaviour
    {
        /// <summary>
        /// Both interfaces are looked up on this same GameObject in Start, so components for
        /// IInputer and ISentName must sit next to this one.
        /// </summary>
        IInputer inputer;
        ISentName sentName;
        AudioSource audioSource;
        GameObject selectObj;
        [SerializeField] AudioClip cliclSE;
        /// <summary>
        /// Static, so every script shares it and it keeps its value across scene loads; GameScene
        /// puts it back to 1000.
        /// </summary>
        public static int statePoint = 1000;
        /// <summary>
        /// Pressure-point clicks since the last redemption; the seven counters after it tally
        /// clicks per face part over the same span.
        /// </summary>
        int pointClickCount = 0;
        int foreheadClickCount = 0;
        int eye_LeftClickCount = 0;
        int eye_RightClickCount = 0;
        int noseClickCount = 0;
        int cheek_LeftClickCount = 0;
        int cheek_RightClickCount = 0;
        int MouthClickCount = 0;
        const int POINT_COUNT = 5;
        [SerializeField] int puressurePointPoint = 50;
        [SerializeField] int puressurePointBonas = 100;
        void Start()
        {
            inputer = GetComponent<IInputer>();
            sentName = GetComponent<ISentName>();
            audioSource = GetComponent<AudioSource>();
        }
        void Update()
        {
            if (inputer.LeftClick())
            {
                Select();
                PointManager();
                Debug.Log(statePoint);
            }
        }
        void Select()
        {
            // Cleared first, so a click that hits nothing leaves selectObj null and PointManager
            // ignores it.
            selectObj = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Only 2D colliders are found; the hit tests true when one was struck, and only then
            // does the click sound play.
            RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);

            if (hit)
            {
                selectObj = hit.transform.gameObject;
                Debug.Log(selectObj);
                audioSource.PlayOneShot(cliclSE);
            }
        }
        void PointManager()
        {
            // Once statePoint is 0 or below, clicks no longer change it.
            if (statePoint > 0 && selectObj != null)
            {
                // Matches GameObject names; spawned objects carry the "(Clone)" suffix Unity adds
                // on Instantiate.
                switch (selectObj.name)
                {
                    case "Forehead":
                        statePoint -= 2;
                        foreheadClickCount++;
                        Penalty(foreheadClickCount, "Forehead");
                        break;
                    case "Eye_Left":
                        statePoint -= 2;
                        eye_LeftClickCount++;
                        Penalty(eye_LeftClickCount, "Eye_Left");
                        break;
                    case "Eye_Right":
                        statePoint -= 2;
                        eye_RightClickCount++;
                        Penalty(eye_RightClickCount, "Eye_Right");
                        break;
                    case "Nose":
                        statePoint -= 2;
                        noseClickCount++;
                        Penalty(noseClickCount, "Nose");
                        break;
                    case "Cheek_Left":
                        statePoint -= 2;
                        cheek_LeftClickCount++;
                        Penalty(cheek_LeftClickCount, "Cheek_Left");
                        break;
                    case "Cheek_Right":
                        statePoint -= 2;
                        cheek_RightClickCount++;
                        Penalty(cheek_RightClickCount, "Cheek_Right");
                        break;
                    case "Mouth":
                        statePoint -= 2;
                        MouthClickCount++;
                        Penalty(MouthClickCount, "Mouth");
                        break;
                    case "PressurePoint(Clone)":
                        pointClickCount++;
                        Debug.Log(pointClickCount);
                        // The tally sum is checked before the point count, so the bonus wins even
                        // on the fifth point click: 36 part clicks followed by one point click
                        // take off the bonus (100 by default) at once.
                        if (foreheadClickCount + eye_LeftClickCount +
                            eye_RightClickCount + noseClickCount +
                            cheek_LeftClickCount + cheek_RightClickCount +
                            MouthClickCount > 35)
                        {
                            statePoint -= puressurePointBonas;
                            pointClickCount = 0;
                            foreheadClickCount = 0;
                            eye_LeftClickCount = 0;
                            eye_RightClickCount = 0;
                            noseClickCount = 0;
                            cheek_LeftClickCount = 0;
                            cheek_RightClickCount = 0;
                            MouthClickCount = 0;
                            sentName.SentObj("Forehead", false);
                            sentName.SentObj("Eye_Left", false);
                            sentName.SentObj("Eye_Right", false);
                            sentName.SentObj("Nose", false);
                            sentName.SentObj("Cheek_Left", false);
                            sentName.SentObj("Cheek_Right", false);
                            sentName.SentObj("Mouth", false);
                        }
                        else if (pointClickCount >= POINT_COUNT)
                        {
                            statePoint -= puressurePointPoint;
                            pointClickCount = 0;
                            foreheadClickCount = 0;
                            eye_LeftClickCount = 0;
                            eye_RightClickCount = 0;
                            noseClickCount = 0;
                            cheek_LeftClickCount = 0;
                            cheek_RightClickCount = 0;
                            MouthClickCount = 0;
                            sentName.SentObj("Forehead", false);
                            sentName.SentObj("Eye_Left", false);
                            sentName.SentObj("Eye_Right", false);
                            sentName.SentObj("Nose", false);
                            sentName.SentObj("Cheek_Left", false);
                            sentName.SentObj("Cheek_Right", false);
                            sentName.SentObj("Mouth", false);
                        }
                        break;
                    case "UFO(Clone)":
                        Debug.Log("Ufo触った");
                        statePoint -= 200;
                        break;
                }
            }
        }
        /// <summary>
        /// Reddens the clicked part; from that part's 20th click on, each click adds 20 back, so
        /// after the 2 already taken off it nets +18.
        /// </summary>
        void Penalty(int count,string name)
        {
            sentName.SentObj(name, true);
            if (count >= 20)
            {
                statePoint += 20;
                Debug.Log("赤くなりポイントが増える");
            }
        }
    }
}
