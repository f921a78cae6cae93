/*
 * Keeps five theme buttons in step with one-hot stored choices, the integer keys "TTS1" to "TTS5".
 * A click on one of the five item objects writes 1 to that theme's key and 0 to the others. Every
 * frame, Update runs GlobalManager, which reads those keys, mirrors the chosen index into "CB"
 * when isMac is set, and then calls ButtonState to repaint the sprites from the keys. The stored
 * keys, not the fields, decide what is shown, so any sprite a click handler sets directly is
 * redrawn from the keys on the next frame. The buy_state flags, read once from "CB1" to "CB5" in
 * Start, decide whether a click on a Mac build also repaints at once.
 */
using UnityEngine;

public class B_Category_Click : MonoBehaviour {

    /// <summary>
    /// Audio_Manager found in Start on the object named "AudioEffects". Every click handler sends
    /// it "Click" through SendMessage. If that object is missing, Start stops with a
    /// NullReferenceException before any click listener is attached.
    /// </summary>
    private Audio_Manager am;

    /// <summary>
    /// Inspector switch. When true, Start lays down the unselected sprites, each click on an
    /// unbought theme repaints all five buttons at once, and GlobalManager writes the "CB" key.
    /// When false, only the keys and the per-frame ButtonState redraw change anything.
    /// </summary>
    public bool isMac;

    /// <summary>
    /// The five visible theme buttons, in the same order as the keys "TTS1" to "TTS5". Their
    /// normal, hover, pressed and disabled sprites are reassigned by sprite name throughout this
    /// class.
    /// </summary>
    public UIButton button1;
    public UIButton button2;
    public UIButton button3;
    public UIButton button4;
    public UIButton button5;

    /// <summary>
    /// Objects that receive the clicks. Start attaches Bitem1_click to item1 and so on, so item n
    /// selects theme n while button n shows it.
    /// </summary>
    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
    public GameObject item4;
    public GameObject item5;

    public GameObject panel2;



    /// <summary>
    /// Set in Start from the keys "CB1" to "CB5", true only when the stored value is exactly 1.
    /// Nothing here changes them afterwards, so a value written to those keys later is seen only
    /// when Start runs again.
    /// </summary>
    private bool buy_state1;
    private bool buy_state2;
    private bool buy_state3;
    private bool buy_state4;
    private bool buy_state5;

    private bool tmp_sel1;
    private bool tmp_sel2;
    private bool tmp_sel3;
    private bool tmp_sel4;
    private bool tmp_sel5;

    void Start()
    {
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();

        // ButtonState, called next, runs MacButtons itself, so the first frame looks the same
        // whether isMac is true or false.
        if (isMac) {
            MacButtons();
        }

        ButtonState();

        buy_state1 = false;
        buy_state2 = false;
        buy_state3 = false;
        buy_state4 = false;
        buy_state5 = false;

        tmp_sel1 = false;
        tmp_sel2 = false;
        tmp_sel3 = false;
        tmp_sel4 = false;
        tmp_sel5 = false;
        
        // UIEventListener.Get returns the item's listener component, adding one if it has none.
        // Each handler is passed the clicked GameObject, which the handlers do not use.
        UIEventListener.Get(item1).onClick += Bitem1_click; 
        UIEventListener.Get(item2).onClick += Bitem2_click;
        UIEventListener.Get(item3).onClick += Bitem3_click;
        UIEventListener.Get(item4).onClick += Bitem4_click;
        UIEventListener.Get(item5).onClick += Bitem5_click;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a missing key and a stored 0 both
        // leave the flag false.
        if (PlayerPrefs.HasKey("CB1") && PlayerPrefs.GetInt("CB1") == 1)
        {
            buy_state1 = true;
        }
        if (PlayerPrefs.HasKey("CB2") && PlayerPrefs.GetInt("CB2") == 1)
        {
            buy_state2 = true;
        }
        if (PlayerPrefs.HasKey("CB3") && PlayerPrefs.GetInt("CB3") == 1)
        {
            buy_state3 = true;
        }
        if (PlayerPrefs.HasKey("CB4") && PlayerPrefs.GetInt("CB4") == 1)
        {
            buy_state4 = true;
        }
        if (PlayerPrefs.HasKey("CB5") && PlayerPrefs.GetInt("CB5") == 1)
        {
            buy_state5 = true;
        }
    }

    /// <summary>
    /// Lays down the unselected sprites, then sets "check" on the button whose flag is 1, so a
    /// button whose flag drops to 0 loses its check. Runs every frame through GlobalManager.
    /// </summary>
    void ButtonState() {
        MacButtons();
        // These are independent ifs, so if two keys were 1 at once, both buttons would show
        // "check". The click handlers and RestoreReact write all five keys together, which keeps
        // at most one of them at 1.
        if (PlayerPrefs.HasKey("TTS1") && PlayerPrefs.GetInt("TTS1") == 1)
        {
            button1.normalSprite = "postcard check";
            button1.hoverSprite = "postcard check";
            button1.pressedSprite = "postcard check";
            button1.disabledSprite = "postcard check";
        }
        if (PlayerPrefs.HasKey("TTS2") && PlayerPrefs.GetInt("TTS2") == 1)
        {
            button2.normalSprite = "curtains check";
            button2.hoverSprite = "curtains check";
            button2.pressedSprite = "curtains check";
            button2.disabledSprite = "curtains check";
        }
        if (PlayerPrefs.HasKey("TTS3") && PlayerPrefs.GetInt("TTS3") == 1)
        {
            button3.normalSprite = "hall check";
            button3.hoverSprite = "hall check";
            button3.pressedSprite = "hall check";
            button3.disabledSprite = "hall check";
        }
        if (PlayerPrefs.HasKey("TTS4") && PlayerPrefs.GetInt("TTS4") == 1)
        {
            button4.normalSprite = "violet glitters check";
            button4.hoverSprite = "violet glitters check";
            button4.pressedSprite = "violet glitters check";
            button4.disabledSprite = "violet glitters check";
        }
        if (PlayerPrefs.HasKey("TTS5") && PlayerPrefs.GetInt("TTS5") == 1)
        {
            button5.normalSprite = "brown stripes check";
            button5.hoverSprite = "brown stripes check";
            button5.pressedSprite = "brown stripes check";
            button5.disabledSprite = "brown stripes check";
        }
    }

    /// <summary>
    /// Selects theme 1. It plays the click sound, sets "Restore" to 0, then writes 1 to "TTS1" and
    /// 0 to "TTS2" through "TTS5". Writing all five keys keeps the selection one-hot, and
    /// ButtonState and GlobalManager rely on that.
    /// </summary>
    void Bitem1_click(GameObject ob)
    {
        am.SendMessage("Click");

        PlayerPrefs.SetInt("Restore", 0);

        PlayerPrefs.SetInt("TTS1", 1);
        PlayerPrefs.SetInt("TTS2", 0);
        PlayerPrefs.SetInt("TTS3", 0);
        PlayerPrefs.SetInt("TTS4", 0);
        PlayerPrefs.SetInt("TTS5", 0);

		// A bought theme skips the sprite reset here; ButtonState resets the others next frame.
		if (buy_state1) {

		} 
		else if (isMac)
		{
			// Repaints all five buttons together in the same way ButtonState will draw them from
			// the keys on the next frame: the unselected set from MacButtons, with "postcard
			// check" on button1.
			button1.normalSprite= "postcard check";
			button1.hoverSprite= "postcard check";
			button1.pressedSprite= "postcard check";
			button1.disabledSprite= "postcard check";
			
			button2.normalSprite= "curtains check select";
			button2.hoverSprite= "curtains select on";
			button2.pressedSprite= "curtains select on";
			button2.disabledSprite= "curtains select on";
			
			button3.normalSprite= "hall select";
			button3.hoverSprite= "hall select on";
			button3.pressedSprite= "hall select on";
			button3.disabledSprite= "hall select on";
			
			button4.normalSprite= "violet glitters select";
			button4.hoverSprite= "violet glitters select on";
			button4.pressedSprite= "violet glitters select on";
			button4.disabledSprite= "violet glitters select on";
			
			button5.normalSprite= "brown stripes select";
			button5.hoverSprite= "brown stripes select on";
			button5.pressedSprite= "brown stripes select on";
			button5.disabledSprite= "brown stripes select on";
			
		} else {
		}
	
	}

	/// <summary>
	/// Same steps as Bitem1_click for theme 2: "TTS2" is the only key set to 1.
	/// </summary>
	void Bitem2_click(GameObject ob)
	{
        am.SendMessage("Click");

        PlayerPrefs.SetInt("Restore", 0);
        
        PlayerPrefs.SetInt("TTS1", 0);
		PlayerPrefs.SetInt("TTS2", 1);
		PlayerPrefs.SetInt("TTS3", 0);
		PlayerPrefs.SetInt("TTS4", 0);
		PlayerPrefs.SetInt("TTS5", 0);

		if (buy_state2) {
		} 
		else if (isMac)
		{
			// Button2 gets "curtains check" and the other four get exactly the unselected names
			// from MacButtons, so the next-frame redraw changes nothing visible.
			button1.normalSprite= "postcard select";
			button1.hoverSprite= "postcard select on";
			button1.pressedSprite= "postcard select on";
			button1.disabledSprite= "postcard select on";
			
			button2.normalSprite= "curtains check";
			button2.hoverSprite= "curtains check";
			button2.pressedSprite= "curtains check";
			button2.disabledSprite= "curtains check";
			
			button3.normalSprite= "hall select";
			button3.hoverSprite= "hall select on";
			button3.pressedSprite= "hall select on";
			button3.disabledSprite= "hall select on";
			
			button4.normalSprite= "violet glitters select";
			button4.hoverSprite= "violet glitters select on";
			button4.pressedSprite= "violet glitters select on";
			button4.disabledSprite= "violet glitters select on";
			
			button5.normalSprite= "brown stripes select";
			button5.hoverSprite= "brown stripes select on";
			button5.pressedSprite= "brown stripes select on";
			button5.disabledSprite= "brown stripes select on";
			
		} else {

		}
	}

	/// <summary>
	/// Same steps for theme 3, with "TTS3" as the only key set to 1.
	/// </summary>
	void Bitem3_click(GameObject ob)
	{
        am.SendMessage("Click");

        PlayerPrefs.SetInt("Restore", 0);

		PlayerPrefs.SetInt ("TTS1", 0);
		PlayerPrefs.SetInt ("TTS2", 0);
		PlayerPrefs.SetInt ("TTS3", 1);
		PlayerPrefs.SetInt ("TTS4", 0);
		PlayerPrefs.SetInt ("TTS5", 0);
		// Also writes "TTS6", which Bitem1_click and Bitem2_click do not; nothing reads it.
		PlayerPrefs.SetInt ("TTS6", 0);

		if (buy_state3) {
		} 
		else if (isMac)
		{
			button1.normalSprite= "postcard select";
			button1.hoverSprite= "postcard select on";
			button1.pressedSprite= "postcard select on";
			button1.disabledSprite= "postcard select on";
			
			button2.normalSprite= "curtains check select";
			button2.hoverSprite= "curtains select on";
			button2.pressedSprite= "curtains select on";
			button2.disabledSprite= "curtains select on";
			
			// Only button3 gets the "check" sprite. The other four keep the unselected names that
			// MacButtons uses.
			button3.normalSprite= "hall check";
			button3.hoverSprite= "hall check";
			button3.pressedSprite= "hall check";
			button3.disabledSprite= "hall check";
			
			button4.normalSprite= "violet glitters select";
			button4.hoverSprite= "violet glitters select on";
			button4.pressedSprite= "violet glitters select on";
			button4.disabledSprite= "violet glitters select on";
			
			button5.normalSprite= "brown stripes select";
			button5.hoverSprite= "brown stripes select on";
			button5.pressedSprite= "brown stripes select on";
			button5.disabledSprite= "brown stripes select on";
			
		} else {
		}
	}

	/// <summary>
	/// Same steps for theme 4. Like Bitem3_click, it also writes 0 to "TTS6".
	/// </summary>
	void Bitem4_click(GameObject ob)
	{
        am.SendMessage("Click");

        PlayerPrefs.SetInt("Restore", 0);
        
        PlayerPrefs.SetInt("TTS1", 0);
		PlayerPrefs.SetInt("TTS2", 0);
		PlayerPrefs.SetInt("TTS3", 0);
		PlayerPrefs.SetInt("TTS4", 1);
		PlayerPrefs.SetInt("TTS5", 0);
		PlayerPrefs.SetInt("TTS6", 0);

		if (buy_state4) {
		} 
		else if (isMac)
		{
			button1.normalSprite= "postcard select";
			button1.hoverSprite= "postcard select on";
			button1.pressedSprite= "postcard select on";
			button1.disabledSprite= "postcard select on";
			
			button2.normalSprite= "curtains check select";
			button2.hoverSprite= "curtains select on";
			button2.pressedSprite= "curtains select on";
			button2.disabledSprite= "curtains select on";
			
			button3.normalSprite= "hall select";
			button3.hoverSprite= "hall select on";
			button3.pressedSprite= "hall select on";
			button3.disabledSprite= "hall select on";
			
			// Button4 gets "violet glitters check". This matches what ButtonState produces while
			// "TTS4" is 1.
			button4.normalSprite= "violet glitters check";
			button4.hoverSprite= "violet glitters check";
			button4.pressedSprite= "violet glitters check";
			button4.disabledSprite= "violet glitters check";
			
			button5.normalSprite= "brown stripes select";
			button5.hoverSprite= "brown stripes select on";
			button5.pressedSprite= "brown stripes select on";
			button5.disabledSprite= "brown stripes select on";
			
		} else {
		}
	}

	/// <summary>
	/// Same steps for theme 5, with "TTS5" as the only key set to 1 and "TTS6" written as 0.
	/// </summary>
	void Bitem5_click(GameObject ob)
	{
        am.SendMessage("Click");

        PlayerPrefs.SetInt("Restore", 0);
        
        PlayerPrefs.SetInt("TTS1", 0);
		PlayerPrefs.SetInt("TTS2", 0);
		PlayerPrefs.SetInt("TTS3", 0);
		PlayerPrefs.SetInt("TTS4", 0);
		PlayerPrefs.SetInt("TTS5", 1);
		PlayerPrefs.SetInt("TTS6", 0);

		if (buy_state5) {
		} 
		else if (isMac)
		{
			button1.normalSprite= "postcard select";
			button1.hoverSprite= "postcard select on";
			button1.pressedSprite= "postcard select on";
			button1.disabledSprite= "postcard select on";
			
			button2.normalSprite= "curtains check select";
			button2.hoverSprite= "curtains select on";
			button2.pressedSprite= "curtains select on";
			button2.disabledSprite= "curtains select on";
			
			button3.normalSprite= "hall select";
			button3.hoverSprite= "hall select on";
			button3.pressedSprite= "hall select on";
			button3.disabledSprite= "hall select on";
			
			button4.normalSprite= "violet glitters select";
			button4.hoverSprite= "violet glitters select on";
			button4.pressedSprite= "violet glitters select on";
			button4.disabledSprite= "violet glitters select on";
			
			// Button5 gets "brown stripes check", which matches the next-frame redraw from the
			// keys.
			button5.normalSprite= "brown stripes check";
			button5.hoverSprite= "brown stripes check";
			button5.pressedSprite= "brown stripes check";
			button5.disabledSprite= "brown stripes check";
			
		} else {
		}
	}

	/// <summary>
	/// Runs GlobalManager every frame. The keys are read and at least twenty sprite fields are
	/// reassigned on each frame, even when the selection has not changed.
	/// </summary>
	void Update()
	{
        GlobalManager();
    }

    /// <summary>
    /// Sets all five buttons to the unselected "select"/"select on" sprites; used as the baseline
    /// before stored choices are applied.
    /// </summary>
    void MacButtons()
    {
        // Changes only sprite names and leaves the keys untouched. Calling this alone shows no
        // selection until the next ButtonState puts the "check" sprite back.
        button1.normalSprite = "postcard select";
        button1.hoverSprite = "postcard select on";
        button1.pressedSprite = "postcard select on";
        button1.disabledSprite = "postcard select on";

        button2.normalSprite = "curtains check select";
        button2.hoverSprite = "curtains select on";
        button2.pressedSprite = "curtains select on";
        button2.disabledSprite = "curtains select on";

        button3.normalSprite = "hall select";
        button3.hoverSprite = "hall select on";
        button3.pressedSprite = "hall select on";
        button3.disabledSprite = "hall select on";

        button4.normalSprite = "violet glitters select";
        button4.hoverSprite = "violet glitters select on";
        button4.pressedSprite = "violet glitters select on";
        button4.disabledSprite = "violet glitters select on";

        button5.normalSprite = "brown stripes select";
        button5.hoverSprite = "brown stripes select on";
        button5.pressedSprite = "brown stripes select on";
        button5.disabledSprite = "brown stripes select on";
    }

    /// <summary>
    /// Resets every button to unselected and clears all theme flags, setting "TTS0" to 1 instead.
    /// Nothing here calls it by name; it is for another script's SendMessage.
    /// </summary>
    void RestoreReact() {
        button1.normalSprite = "postcard select";
        button1.hoverSprite = "postcard select on";
        button1.pressedSprite = "postcard select on";
        button1.disabledSprite = "postcard select on";

        button2.normalSprite = "curtains check select";
        button2.hoverSprite = "curtains select on";
        button2.pressedSprite = "curtains select on";
        button2.disabledSprite = "curtains select on";

        button3.normalSprite = "hall select";
        button3.hoverSprite = "hall select on";
        button3.pressedSprite = "hall select on";
        button3.disabledSprite = "hall select on";

        button4.normalSprite = "violet glitters select";
        button4.hoverSprite = "violet glitters select on";
        button4.pressedSprite = "violet glitters select on";
        button4.disabledSprite = "violet glitters select on";

        button5.normalSprite = "brown stripes select";
        button5.hoverSprite = "brown stripes select on";
        button5.pressedSprite = "brown stripes select on";
        button5.disabledSprite = "brown stripes select on";

        // With "TTS1" to "TTS5" all 0, the next frame of GlobalManager finds no selected key and
        // ButtonState leaves every button unselected. "CB" is not written that frame unless
        // "Restore" is 1. "TTS0" is not read anywhere in this class.
        PlayerPrefs.SetInt("TTS0", 1);
        PlayerPrefs.SetInt("TTS1", 0);
        PlayerPrefs.SetInt("TTS2", 0);
        PlayerPrefs.SetInt("TTS3", 0);
        PlayerPrefs.SetInt("TTS4", 0);
        PlayerPrefs.SetInt("TTS5", 0);
    }

	/// <summary>
	/// Per-frame sync from the stored keys. The five tests run in order with no else, so when
	/// several keys are 1 the last one wins. For example, "TTS2"=1 and "TTS4"=1 leave tmp_sel4 true
	/// and, when isMac is set, "CB"=4.
	/// </summary>
	void GlobalManager()
	{
		if (PlayerPrefs.HasKey("TTS1") && PlayerPrefs.GetInt("TTS1") == 1)
		{
			tmp_sel1 = true;
			tmp_sel2 = false;
			tmp_sel3 = false;
			tmp_sel4 = false;
			tmp_sel5 = false;
		}
		if (PlayerPrefs.HasKey("TTS2") && PlayerPrefs.GetInt("TTS2") == 1)
		{
			tmp_sel1 = false;
			tmp_sel2 = true;
			tmp_sel3 = false;
			tmp_sel4 = false;
			tmp_sel5 = false;
		}
		if (PlayerPrefs.HasKey("TTS3") && PlayerPrefs.GetInt("TTS3") == 1)
		{
			tmp_sel1 = false;
			tmp_sel2 = false;
			tmp_sel3 = true;
			tmp_sel4 = false;
			tmp_sel5 = false;
		}
		if (PlayerPrefs.HasKey("TTS4") && PlayerPrefs.GetInt("TTS4") == 1)
		{
			tmp_sel1 = false;
			tmp_sel2 = false;
			tmp_sel3 = false;
			tmp_sel4 = true;
			tmp_sel5 = false;
		}
		if (PlayerPrefs.HasKey("TTS5") && PlayerPrefs.GetInt("TTS5") == 1)
		{
			tmp_sel1 = false;
			tmp_sel2 = false;
			tmp_sel3 = false;
			tmp_sel4 = false;
			tmp_sel5 = true;
		}

        if (isMac) {
            // "Restore" is tested first, so a selected key overrides it. With "Restore"=1 and
            // "TTS3"=1, "CB" is written as 0 and then 3 in the same frame, ending at 3. With
            // "Restore" not 1 and no key at 1, "CB" keeps its old value.
            if (PlayerPrefs.HasKey("Restore") && PlayerPrefs.GetInt("Restore") == 1)
            {
                PlayerPrefs.SetInt("CB", 0);
            }
            if (PlayerPrefs.HasKey("TTS1") && PlayerPrefs.GetInt("TTS1") == 1)
            {
                PlayerPrefs.SetInt("CB", 1);
            }
            if (PlayerPrefs.HasKey("TTS2") && PlayerPrefs.GetInt("TTS2") == 1)
            {
                PlayerPrefs.SetInt("CB", 2);
            }
            if (PlayerPrefs.HasKey("TTS3") && PlayerPrefs.GetInt("TTS3") == 1)
            {
                PlayerPrefs.SetInt("CB", 3);
            }
            if (PlayerPrefs.HasKey("TTS4") && PlayerPrefs.GetInt("TTS4") == 1)
            {
                PlayerPrefs.SetInt("CB", 4);
            }
            if (PlayerPrefs.HasKey("TTS5") && PlayerPrefs.GetInt("TTS5") == 1)
            {
                PlayerPrefs.SetInt("CB", 5);
            }
        } else {
        }

        // ButtonState runs last, so the sprites follow the keys as they stand this frame. That
        // includes writes made by clicks or RestoreReact since the previous frame.
        ButtonState();
    }
}
