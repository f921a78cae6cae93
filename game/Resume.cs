/*
 * On click, plays the click sound and sets the Pause, Dead, Retry and Menu flags to 0.
 */
using UnityEngine;

public class Resume : MonoBehaviour
{
    private Audio_Manager am;

    // Use this for initialization
    void Start()
    {

    }

    void OnClick()
    {
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
        am.SendMessage("Click");
        System.Threading.Thread.Sleep(370);
        // Unlike Replay, Retry stays 0 here and no scene is loaded.
        PlayerPrefs.SetInt("Pause", 0);
        PlayerPrefs.SetInt("Dead", 0);
        PlayerPrefs.SetInt("Retry", 0);
        PlayerPrefs.SetInt("Menu", 0);
    }
}
