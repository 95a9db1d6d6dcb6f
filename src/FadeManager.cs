using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fades the screen to black, loads a scene, then fades back in. Made on first use and kept
/// across scene loads.
/// </summary>
public class FadeManager : MonoBehaviour
{
    static FadeManager instance;
    float fadeAlpha = 0;
    bool isFading = false;

    public static FadeManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("FadeManager");
                DontDestroyOnLoad(obj);
                instance = obj.AddComponent<FadeManager>();
            }
            return instance;
        }
    }

    /// <summary>
    /// A call made while a fade is under way is ignored, so the scene is loaded once.
    /// </summary>
    public void LoadScene(string scene, float interval)
    {
        if (isFading)
        {
            return;
        }
        isFading = true;
        StartCoroutine(TransScene(scene, interval));
    }

    void OnGUI()
    {
        GUI.color = new Color(0, 0, 0, fadeAlpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
    }

    IEnumerator TransScene(string scene, float interval)
    {
        for (float time = 0; time < interval; time += Time.deltaTime)
        {
            fadeAlpha = time / interval;
            yield return null;
        }
        fadeAlpha = 1;
        SceneManager.LoadScene(scene);
        for (float time = interval; time > 0; time -= Time.deltaTime)
        {
            fadeAlpha = time / interval;
            yield return null;
        }
        fadeAlpha = 0;
        isFading = false;
    }
}
