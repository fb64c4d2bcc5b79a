/*
 * Darkens the screen over an interval, loads the next scene at full dark, then lightens it over
 * the same interval. LoadScene only arms the fade-out. Update steps fadeTime by each frame's delta
 * through both phases, and OnGUI paints black at alpha fadeAlpha. The instance is made on first
 * use and survives loads, so its fade-in continues in the new scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeManager : MonoBehaviour
{
    static FadeManager instance;

    /// <summary>
    /// Made on first use on a GameObject of its own, and kept across scene loads.
    /// </summary>
    public static FadeManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject fadeObject = new GameObject("FadeManager");
                instance = fadeObject.AddComponent<FadeManager>();
                DontDestroyOnLoad(fadeObject);
            }
            return instance;
        }
    }

    float fadeAlpha;
    float fadeInterval;
    float fadeTime;
    string nextScene;
    bool fadeOut;
    bool fadeIn;

    /// <summary>
    /// Fades to black over interval seconds, loads sceneName, then fades back in over interval.
    /// </summary>
    public void LoadScene(string sceneName, float interval)
    {
        nextScene = sceneName;
        fadeInterval = interval;
        fadeTime = 0;
        fadeOut = true;
        fadeIn = false;
    }

    void Update()
    {
        if (fadeOut)
        {
            fadeTime += Time.deltaTime;
            // An interval of 2 and a 0.5 s frame give alpha 0.25; Min stops the last frame's
            // overshoot from going above 1.
            fadeAlpha = System.Math.Min(fadeTime / fadeInterval, 1f);
            if (fadeTime >= fadeInterval)
            {
                SceneManager.LoadScene(nextScene);
                fadeOut = false;
                fadeIn = true;
                // fadeTime is reset after the load so the fade-in starts at alpha 1.
                fadeTime = 0;
            }
        }
        else if (fadeIn)
        {
            fadeTime += Time.deltaTime;
            fadeAlpha = System.Math.Max(1f - fadeTime / fadeInterval, 0f);
            fadeIn = fadeTime < fadeInterval;
        }
    }

    void OnGUI()
    {
        if (fadeAlpha > 0)
        {
            GUI.color = new Color(0, 0, 0, fadeAlpha);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Texture2D.whiteTexture);
        }
    }
}
