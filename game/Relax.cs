/*
 * On click, plays the click sound, stores game type 1 and loads the Game scene.
 */
using UnityEngine;
using System.Threading;
public class Relax : MonoBehaviour
{
    private Audio_Manager am;
    void OnClick()
    {
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
        am.SendMessage("Click");
        // Blocks the main thread for 370 ms before the scene change.
        Thread.Sleep(370);
        PlayerPrefs.SetInt("GameType", 1);
        Application.LoadLevel("Game");
    }
}
