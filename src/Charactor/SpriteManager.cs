/*
 * Tints seven face parts and swaps the face and background sprites in response to SelectManager's
 * calls through ISentName. Each call first picks sprites by comparing the shared
 * SelectManager.statePoint with six inspector thresholds, and every fifth call flashes a pain face
 * for 0.2 seconds. A true flag deepens the named part's red tint; a false flag clears all seven
 * parts at once, whatever name is passed.
 */
using Bridge;
using System.Collections;
using UnityEngine;

namespace Charactor
{
    public class SpriteManager : MonoBehaviour, ISentName
    {
        [SerializeField] GameObject foreheadObj = default;
        [SerializeField] GameObject eye_LeftObj = default;
        [SerializeField] GameObject eye_Right = default;
        [SerializeField] GameObject noseObj = default;
        [SerializeField] GameObject cheek_LeftObj = default;
        [SerializeField] GameObject cheek_RightObj = default;
        [SerializeField] GameObject mouthObj = default;
        [SerializeField] GameObject faceSprite = default;
        [SerializeField] GameObject backSprite;
        [SerializeField] GameObject painFace;
        [SerializeField] Sprite face_2 = default;
        [SerializeField] Sprite face_3 = default;
        [SerializeField] Sprite face_4 = default;
        [SerializeField] Sprite face_5 = default;
        [SerializeField] Sprite face_6 = default;
        [SerializeField] Sprite face_7 = default;
        SpriteRenderer foreheadObj_sr;
        SpriteRenderer eye_LeftObj_sr;
        SpriteRenderer eye_Right_sr;
        SpriteRenderer noseObj_sr;
        SpriteRenderer cheek_LeftObj_sr;
        SpriteRenderer cheek_RightObj_sr;
        SpriteRenderer mouthObj_sr;
        SpriteRenderer face_sr;
        SpriteRenderer back_sr;
        /// <summary>
        /// Each threshold pairs with the sprites one step higher: face_1Num selects face_2 and
        /// back_2, up to face_6Num selecting face_7 and back_7.
        /// </summary>
        [SerializeField] int face_1Num;
        [SerializeField] int face_2Num;
        [SerializeField] int face_3Num;
        [SerializeField] int face_4Num;
        [SerializeField] int face_5Num;
        [SerializeField] int face_6Num;
        [SerializeField] Sprite back_2;
        [SerializeField] Sprite back_3;
        [SerializeField] Sprite back_4;
        [SerializeField] Sprite back_5;
        [SerializeField] Sprite back_6;
        [SerializeField] Sprite back_7;
        /// <summary>
        /// Counts every SentObj call, clearing calls included, so one redemption in SelectManager,
        /// which sends seven false calls, advances it by seven.
        /// </summary>
        int counter = 0;

        void Start()
        {
            // Renderers are cached once here and SentObj uses them, so each part object needs a
            // SpriteRenderer.
            foreheadObj_sr = foreheadObj.GetComponent<SpriteRenderer>();
            eye_LeftObj_sr = eye_LeftObj.GetComponent<SpriteRenderer>();
            eye_Right_sr = eye_Right.GetComponent<SpriteRenderer>();
            noseObj_sr = noseObj.GetComponent<SpriteRenderer>();
            cheek_LeftObj_sr = cheek_LeftObj.GetComponent<SpriteRenderer>();
            cheek_RightObj_sr = cheek_RightObj.GetComponent<SpriteRenderer>();
            mouthObj_sr = mouthObj.GetComponent<SpriteRenderer>();
            face_sr = faceSprite.GetComponent<SpriteRenderer>();
            back_sr = backSprite.GetComponent<SpriteRenderer>();
        }

        public void SentObj(string name, bool flg)
        {
            // Sprites are refreshed only inside SentObj, so a statePoint change from a UFO click,
            // which never calls SentObj, shows on the face only at the next part or redemption
            // call.
            SpriteChange();
            counter++;
            // Resetting to zero on the fifth call makes the pain face flash once per five calls.
            if(counter >= 5)
            {
            // Started by name, so the string has to match the FaceChange method name.
            StartCoroutine("FaceChange");
            counter = 0;
            }
            if(flg)
            {
                switch (name)
                {
                    case "Forehead":
                        // Color addition works per component, so alpha rises by 0.03 per call;
                        // from a cleared alpha of 0, 34 calls take it past 1.
                        foreheadObj_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                    case "Eye_Left":
                        eye_LeftObj_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                    case "Eye_Right":
                        eye_Right_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                    case "Nose":
                        noseObj_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                    case "Cheek_Left":
                        cheek_LeftObj_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                    case "Cheek_Right":
                        cheek_RightObj_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                    case "Mouth":
                        mouthObj_sr.color += new Color(1, 0, 0, 0.03f);
                        break;
                }
            }
            else 
            {
                // Clearing sets alpha to 0 and red to 1, so later additions start again from a
                // transparent red.
                foreheadObj_sr.color = new Color(1, 0, 0, 0);
                eye_LeftObj_sr.color = new Color(1, 0, 0, 0);
                eye_Right_sr.color = new Color(1, 0, 0, 0);
                noseObj_sr.color = new Color(1, 0, 0, 0);
                cheek_LeftObj_sr.color = new Color(1, 0, 0, 0);
                cheek_RightObj_sr.color = new Color(1, 0, 0, 0);
                mouthObj_sr.color = new Color(1, 0, 0, 0);
            }
        }

        void SpriteChange()
        {
            // The checks run in order and each later match overwrites the earlier one, so with
            // descending thresholds the lowest one passed wins: with 900, 750, 600, 450, 300, 150
            // and statePoint 400, face_5 and back_5 are shown. At or above face_1Num nothing is
            // assigned and the current sprites stay.
            if (SelectObject.SelectManager.statePoint < face_1Num)
            {
                face_sr.sprite = face_2;
                back_sr.sprite = back_2;
            }
            if (SelectObject.SelectManager.statePoint < face_2Num)
            {
                face_sr.sprite = face_3;
                back_sr.sprite = back_3;
            }
            if (SelectObject.SelectManager.statePoint < face_3Num)
            {
                face_sr.sprite = face_4;
                back_sr.sprite = back_4;
            }
            if (SelectObject.SelectManager.statePoint < face_4Num)
            {
                face_sr.sprite = face_5;
                back_sr.sprite = back_5;
            }
            if (SelectObject.SelectManager.statePoint < face_5Num)
            {
                face_sr.sprite = face_6;
                back_sr.sprite = back_6;
            }
            if (SelectObject.SelectManager.statePoint < face_6Num)
            {
                face_sr.sprite = face_7;
                back_sr.sprite = back_7;
            }
        }

        IEnumerator FaceChange()
        {
            // Hidden again 0.2 seconds of scaled time later.
            painFace.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            painFace.gameObject.SetActive(false);
            yield break;
        }
    }
}
