/*
 * On click, plays the click sound, clears the Pause, Dead and Menu flags, sets Retry to 1 and
 * reloads the current scene.
 */
using UnityEngine;

public class Replay : MonoBehaviour
{
    private Audio_Manager am;
   
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnClick()
    {
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
        am.SendMessage("Click");
        System.Threading.Thread.Sleep(370);
        // These flags go into PlayerPrefs, so they are still readable after the scene reload
        // below.
        PlayerPrefs.SetInt("Pause", 0);
        PlayerPrefs.SetInt("Dead", 0);
        PlayerPrefs.SetInt("Retry", 1);
        PlayerPrefs.SetInt("Menu", 0);
        Application.LoadLevel(Application.loadedLevelName);
    }
}
