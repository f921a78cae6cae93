/*
 * Switches to the first of four tabs when clicked. It plays the click sound, blocks for 370 ms
 * with Thread.Sleep, gives button1 its "on" sprite, and leaves panel1 as the only active panel.
 */
using UnityEngine;
using System.Threading;

public class BladesPanel_Click : MonoBehaviour {

    private Audio_Manager am;

    public UIButton button1;
    public UIButton button2;
    public UIButton button3;
    public UIButton button4;

    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject panel4;

    void OnClick()
    {
        // The Audio_Manager is looked up by name on every click rather than cached.
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
        
        am.SendMessage("Click");
        Thread.Sleep(370);

        button1.normalSprite = "blades button on";
        button2.normalSprite = "backgrounds button";
        button3.normalSprite = "effects button";
        button4.normalSprite = "audio button";

        panel1.SetActive(true);
        panel2.SetActive(false);
        panel3.SetActive(false);
        panel4.SetActive(false);
    }

}
