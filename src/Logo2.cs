/*
 * Shows a splash screen: OnGUI stretches the Fade component's texture over the screen, while Start
 * runs two coroutines side by side, one fading out after secondsFadeOut and one loading scene 0
 * after secondsLevelEnd.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Logo2 : MonoBehaviour
{
    public float secondsFadeInLogo = 0.716f;
    public float secondsFadeOut = 3.816f;
    public float secondsLevelEnd = 3f;


    public void Start ()
    {
        StartCoroutine(FadeOut());
        StartCoroutine(LevelEnd());
    }


    public IEnumerator LevelEnd()
    {
        // http://unitygems.com/startcoroutine1/

        yield return new WaitForSeconds(secondsLevelEnd);

        // Polls once per frame until scene 0 can be loaded, so LoadLevel waits for streaming to
        // finish.
        for(; ; ) //makeshift while true ... schleife
        {
            if(Application.CanStreamedLevelBeLoaded(0))
                break;
            yield return null;
        }

        Application.LoadLevel(0);
    }



    public IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(secondsFadeOut);

        //load the fade from Camera and call methods of it
        Fade scr = (Fade)Camera.main.GetComponent("Fade");
        scr.fadeOutTexture = (Texture2D)Resources.Load("texBlackFadeScences");
        scr.fadeOut();
    }


    public IEnumerator FadeInLogo()
    {
        yield return new WaitForSeconds(secondsFadeInLogo);

        //load the fade from Camera and call methods of it
        Fade scr = (Fade)Camera.main.GetComponent("Fade");
        // Sets the same fadeOutTexture field that OnGUI draws, so the logo replaces the previous
        // texture.
        scr.fadeOutTexture = (Texture2D)Resources.Load("X-Physic");
        scr.fadeIn();
    }


    public void OnGUI()
    {
        // Needs a Fade component on Camera.main, which is read on every GUI event.
        Fade scr = (Fade)Camera.main.GetComponent("Fade");
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), scr.fadeOutTexture);
    }
}
