/*
 * Title screen input: a left click fades to GameScene over one second and plays a click sound, a
 * right click toggles the info text and object, and Escape quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
public class TitleScene : MonoBehaviour
{
    [SerializeField] Text text;
    [SerializeField] GameObject obj;
    [SerializeField] AudioClip clickSE;
    AudioSource audioSource;
    int click = 0;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            FadeManager.Instance.LoadScene("GameScene", 1.0f);
            audioSource.PlayOneShot(clickSE);
            return;
        }
        else if (Input.GetMouseButtonDown(1))
        {
            click++;
            // Odd right-clicks show the info and even ones hide it: the first shows, the second
            // hides.
            if (click % 2 == 1)
            {
                Info(true);
                return;
            }
            Info(false);
            return;
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            Quit();
        }
    }
    void Quit()
    {
        Application.Quit();
    }
    void Info(bool flg)
    {
        text.gameObject.SetActive(flg);
        obj.gameObject.SetActive(flg);
    }

}
