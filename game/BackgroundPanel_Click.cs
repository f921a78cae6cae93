/*
 * Switches to the second of four tabs when its object is clicked. It plays the click sound, waits,
 * gives button2 its "on" sprite and the other tab buttons their plain ones, and leaves panel2 as
 * the only active panel.
 */
using UnityEngine;
using System.Threading;

public class BackgroundPanel_Click : MonoBehaviour {

    private Audio_Manager am;

    public UIButton button1;
    public UIButton button2;
    public UIButton button3;
    public UIButton button4;

    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject panel4;

    private B_Category_Click picker;

    void OnClick()
    {
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
        picker = GameObject.Find("UI Root").GetComponent<B_Category_Click>();
        
        am.SendMessage("Click");
        // Thread.Sleep blocks the thread running OnClick for 370 ms, so the sprite and panel
        // changes happen only after that pause.
        Thread.Sleep(370);

        button1.normalSprite = "blades button";
        button2.normalSprite = "backgrounds button on";
        button3.normalSprite = "effects button";
        button4.normalSprite = "audio button";

        panel1.SetActive(false);
        panel2.SetActive(true);
        panel3.SetActive(false);
        panel4.SetActive(false);
    }

}
