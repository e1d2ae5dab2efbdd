/*
 * Runs the main menu. On start it reads saved preferences to decide whether to jump straight to
 * the level panel, restores the sound state and may load the gameplay scene. The sound state is
 * one PlayerPrefs string under "soundzz", shared by Start and both toggle handlers, which keep the
 * on/off buttons, listener volume and background music in step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class playmenu : MonoBehaviour
{
    public GameObject menu,levels,soundon,soundoff;
    public AudioSource audioo;
    public GameObject quit;
   
    void Start()
    {

        // GetInt returns 0 for a missing key, so a first launch skips this; 100 acts as a one-shot
        // flag, reset to 1 so the next Start shows the menu normally.
        if (PlayerPrefs.GetInt("x") == 100)
        {
            PlayerPrefs.SetInt("x", 1);
            play();
        }

        // Seeding "chalo" makes a first launch take the sound-on branch below.
        if (!PlayerPrefs.HasKey("soundzz"))

                {
                    
                    PlayerPrefs.SetString("soundzz", "chalo");
                  

                }

   
    // A stored value other than "chalo" or "band" matches neither branch and leaves buttons and
    // volume as set in the scene.
    if (PlayerPrefs.GetString("soundzz") == "chalo")
    {
        soundon.SetActive(true);
        soundoff.SetActive(false);
        AudioListener.volume = 1f;
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().enabled = true;
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().Play();

    }
    if (PlayerPrefs.GetString("soundzz") == "band")
    {
        soundon.SetActive(false);
        soundoff.SetActive(true);
        AudioListener.volume = 0f;
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().enabled = true;
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().Pause();

    }

        // Same one-shot pattern: resetting before loading keeps a later return to this menu from
        // reloading gameplay again.
        if (PlayerPrefs.GetInt("restartlvl") == 10)
        {
            PlayerPrefs.SetInt("restartlvl", 1);
            Application.LoadLevelAsync("GamePlay");
        }




        AdsManager.Instance.ShowSmarBannnerAtBottom();

    }

    void Update()
    {

    }
    public void play()
    {
        menu.SetActive(false);
        levels.SetActive(true);
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Pelnora+Games+Studio");
    }

    public void share()
    {
        SocialNetworks.ShareURL("Racing Car Rally 3d : ","https://play.google.com/store/apps/details?id=com.tellavia.rally.racing.cars");
    }
	
    /// <summary>
    /// Called from the "on" button, so it switches sound off.
    /// </summary>
    public void soundonn()
    {
        soundon.SetActive(false);
        soundoff.SetActive(true);
        AudioListener.volume = 0f;
        PlayerPrefs.SetString("soundzz", "band");
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().enabled = true;
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().Pause();
    }

    public void soundofff()
    {
        soundon.SetActive(true);
        soundoff.SetActive(false);
        AudioListener.volume = 1f;
        PlayerPrefs.SetString("soundzz", "chalo");
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().enabled = true;
        Bgsoundscript.Instance.gameObject.GetComponent<AudioSource>().Play();
    }
    public void quitpn()
    {
        quit.SetActive(true);
    }
    public void yes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Hides the dialog, then reloads the menu scene anyway.
    /// </summary>
    public void No()
    {
        quit.SetActive(false);
        Application.LoadLevel("menunew");
    }
    public void back()
    {
        Application.LoadLevel("menunew");
    }
}
