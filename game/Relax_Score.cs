/*
 * On click, plays the click sound, then loads the Best Score 2 scene after a 370 ms pause.
 */
using UnityEngine;
using System.Threading;
public class Relax_Score : MonoBehaviour
{
    private Audio_Manager am;
    void OnClick()
    {

        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
        am.SendMessage("Click");
        Thread.Sleep(370);
        Application.LoadLevel("Best Score 2");
    }
}
