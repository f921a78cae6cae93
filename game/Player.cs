/*
 * Moves one slicer under each pointer every frame: up to ten touches on Android, or the mouse
 * elsewhere. This object is the first slicer and f2..f10 are the rest, and only slicers that have
 * a pointer get an enabled collider. Contacts with this object's collider reach OnTriggerEnter,
 * which calls Fruit.Hit or Bomb.Hit and raises score. lives is lowered from outside, for example
 * by Fruit.Update when a heart falls off screen in GameType 0, and Update turns lives below 1 into
 * a one-way dead state. Start runs on each scene load and resets the run keys, and other code
 * reads the run through "Dead", "Life" and "ScoreTemp".
 */
using UnityEngine;

/// <summary>
/// One slicer driven by the first touch, or by the mouse off Android. The other touches drive
/// f2..f10. While alive it writes lives, score and death state to PlayerPrefs for other scenes and
/// scripts to read.
/// </summary>
public class Player : MonoBehaviour
{
    // Public
    public GameObject f2, f3, f4, f5, f6, f7, f8, f9, f10;
    public GUISkin skin;
    /// <summary>
    /// Set in the Inspector. lives below 1 ends the run. score counts fruit hits and is copied to
    /// "ScoreTemp" on each hit.
    /// </summary>
    public int score, lives;

    // Private
    private Vector3 pos;
    /// <summary>
    /// Once true, it is never cleared in this class. Only reloading the scene, which creates a
    /// fresh instance, starts a new run.
    /// </summary>
    private bool dead;
    /// <summary>
    /// Static, so it outlives a scene reload. That is why Start sets it back to zero.
    /// </summary>
    private static int Cnt;
    private Audio_Manager am;

    #region VOIDS

    /// <summary>
    /// Runs on every scene load, including the reload from Replay.
    /// </summary>
    void Start()
    {
        // Needs an active object named "AudioEffects" with an Audio_Manager, or this line throws
        // and the rest of Start is skipped.
        am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();

        // Set again on every load, including a reload, so each run starts in the same landscape
        // orientation.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // Keeps the screen on during play, since touch play may leave long gaps without input.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Cnt = 0;

        // Clears the run state left in PlayerPrefs by an earlier run, because PlayerPrefs persists
        // across scene loads and app restarts.
        PlayerPrefs.SetInt("Dead", 0);
        // Starts at 0 for the new run. After this it is written only by OnTriggerEnter on a fruit
        // hit, so readers see 0 until the first hit.
        PlayerPrefs.SetInt("ScoreTemp",0 );
        PlayerPrefs.SetInt("Menu",0);
        PlayerPrefs.SetInt("Retry", 0);
}
    /// <summary>
    /// Each frame takes one of three paths: already dead, dying now, or alive with input. For
    /// example, if lives drops from 1 to 0 during a frame, the next Update that sees it sets dead,
    /// turns every collider off and writes "Life" as 0. Only the Update after that writes "Dead" as
    /// 1.
    /// </summary>
    void Update()
    {
        // Writes "Dead" and turns off the collider every frame after death, so no touch can turn
        // it back on.
        if (dead == true)
        {
            // Written again on every dead frame. Within this class only Start writes it back to 0.
            PlayerPrefs.SetInt("Dead", 1);
            // Only this object's collider is turned off here. f2..f10 were turned off on the frame
            // death was flagged, and nothing in this class turns them back on after that.
            collider.enabled = false;
        }
        else
        {
            // Death is only flagged here: every slicer is turned off and this frame's input is
            // skipped, so none slices again. "Dead" is first written on the next frame.
            if (lives < 1)
            {
                // dead is set before any collider is touched. Because it is never cleared, the
                // dead branch wins from the next frame on, even if lives is raised again.
                dead = true;
                collider.enabled = false;
                // Each of f2..f10 must be assigned, or this line throws and the rest of this
                // Update is skipped. Later frames then take the dead branch, so the slicers after
                // the missing one are never turned off here.
                f2.collider.enabled = false;
                f3.collider.enabled = false;
                f4.collider.enabled = false;
                f5.collider.enabled = false;
                f6.collider.enabled = false;
                f7.collider.enabled = false;
                f8.collider.enabled = false;
                f9.collider.enabled = false;
                f10.collider.enabled = false;
            }

            // On Android touches drive the slicers. Every other platform takes the mouse branch
            // below.
            else if (Application.platform == RuntimePlatform.Android)
            {
                // Each branch moves the first touchCount slicers and enables their colliders. It
                // disables the rest, which keep their last positions, so idle slicers cannot
                // slice. For example, with 3 touches this object, f2 and f3 follow fingers 0–2,
                // and f4..f10 are off.
                if (Input.touchCount == 1) // One Player
                {
                    // A depth of 1 places the point one unit in front of the camera. z is then
                    // forced to 0 so every slicer sits on the same plane as the fruit.
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    // Turned back on here because the no-touch branch and death are the only
                    // places that turn it off. Lifting every finger and then touching again
                    // depends on this line.
                    collider.enabled = true;

                    // Idle slicers are turned off on every frame, not only when a finger lifts, so
                    // the result never depends on the previous frame's count. For example, going
                    // from 3 touches to 1 turns f2 and f3 off on the first one-touch frame.
                    f2.collider.enabled = false;
                    f3.collider.enabled = false;
                    f4.collider.enabled = false;
                    f5.collider.enabled = false;
                    f6.collider.enabled = false;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 2) // Two Players
                {
                    // Slicer n follows touch index n-1 in this frame's order, not a fixed finger.
                    // Which finger each slicer tracks therefore depends on how Input orders the
                    // touches.
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    // pos2..pos10 are locals. Only the first touch's world point is kept between
                    // frames, in the field pos.
                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = false;
                    f4.collider.enabled = false;
                    f5.collider.enabled = false;
                    f6.collider.enabled = false;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 3) // Three Players
                {
                    // The branch for n touches repeats every placement of the n-1 branch and adds
                    // touch n-1 for one more slicer. A change to the mapping or the z plane has to
                    // be made in every branch and in the mouse branch.
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = false;
                    f5.collider.enabled = false;
                    f6.collider.enabled = false;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 4) // Four Players
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = false;
                    f6.collider.enabled = false;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 5) // Five Players
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    Vector3 pos5 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(4).position.x, Input.GetTouch(4).position.y, 1));
                    f5.transform.position = new Vector3(pos5.x, pos5.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = true;
                    f6.collider.enabled = false;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 6) // Six Players
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    Vector3 pos5 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(4).position.x, Input.GetTouch(4).position.y, 1));
                    f5.transform.position = new Vector3(pos5.x, pos5.y, 0);

                    Vector3 pos6 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(5).position.x, Input.GetTouch(5).position.y, 1));
                    f6.transform.position = new Vector3(pos6.x, pos6.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = true;
                    f6.collider.enabled = true;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 7) // Seven Players
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    Vector3 pos5 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(4).position.x, Input.GetTouch(4).position.y, 1));
                    f5.transform.position = new Vector3(pos5.x, pos5.y, 0);

                    Vector3 pos6 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(5).position.x, Input.GetTouch(5).position.y, 1));
                    f6.transform.position = new Vector3(pos6.x, pos6.y, 0);

                    Vector3 pos7 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(6).position.x, Input.GetTouch(6).position.y, 1));
                    f7.transform.position = new Vector3(pos7.x, pos7.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = true;
                    f6.collider.enabled = true;
                    f7.collider.enabled = true;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 8) // Eight Players
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    Vector3 pos5 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(4).position.x, Input.GetTouch(4).position.y, 1));
                    f5.transform.position = new Vector3(pos5.x, pos5.y, 0);

                    Vector3 pos6 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(5).position.x, Input.GetTouch(5).position.y, 1));
                    f6.transform.position = new Vector3(pos6.x, pos6.y, 0);

                    Vector3 pos7 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(6).position.x, Input.GetTouch(6).position.y, 1));
                    f7.transform.position = new Vector3(pos7.x, pos7.y, 0);

                    Vector3 pos8 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(7).position.x, Input.GetTouch(7).position.y, 1));
                    f8.transform.position = new Vector3(pos8.x, pos8.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = true;
                    f6.collider.enabled = true;
                    f7.collider.enabled = true;
                    f8.collider.enabled = true;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 9) // Nine Players
                {
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    Vector3 pos5 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(4).position.x, Input.GetTouch(4).position.y, 1));
                    f5.transform.position = new Vector3(pos5.x, pos5.y, 0);

                    Vector3 pos6 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(5).position.x, Input.GetTouch(5).position.y, 1));
                    f6.transform.position = new Vector3(pos6.x, pos6.y, 0);

                    Vector3 pos7 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(6).position.x, Input.GetTouch(6).position.y, 1));
                    f7.transform.position = new Vector3(pos7.x, pos7.y, 0);

                    Vector3 pos8 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(7).position.x, Input.GetTouch(7).position.y, 1));
                    f8.transform.position = new Vector3(pos8.x, pos8.y, 0);

                    Vector3 pos9 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(8).position.x, Input.GetTouch(8).position.y, 1));
                    f9.transform.position = new Vector3(pos9.x, pos9.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = true;
                    f6.collider.enabled = true;
                    f7.collider.enabled = true;
                    f8.collider.enabled = true;
                    f9.collider.enabled = true;
                    f10.collider.enabled = false;
                }
                else if (Input.touchCount == 10) // Ten Players
                {
                    // Ten is the largest count handled: touches 0–9 fill all ten slicers. One more
                    // touch falls to the else branch below.
                    pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 1));
                    transform.position = new Vector3(pos.x, pos.y, 0);

                    Vector3 pos2 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(1).position.x, Input.GetTouch(1).position.y, 1));
                    f2.transform.position = new Vector3(pos2.x, pos2.y, 0);

                    Vector3 pos3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(2).position.x, Input.GetTouch(2).position.y, 1));
                    f3.transform.position = new Vector3(pos3.x, pos3.y, 0);

                    Vector3 pos4 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(3).position.x, Input.GetTouch(3).position.y, 1));
                    f4.transform.position = new Vector3(pos4.x, pos4.y, 0);

                    Vector3 pos5 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(4).position.x, Input.GetTouch(4).position.y, 1));
                    f5.transform.position = new Vector3(pos5.x, pos5.y, 0);

                    Vector3 pos6 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(5).position.x, Input.GetTouch(5).position.y, 1));
                    f6.transform.position = new Vector3(pos6.x, pos6.y, 0);

                    Vector3 pos7 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(6).position.x, Input.GetTouch(6).position.y, 1));
                    f7.transform.position = new Vector3(pos7.x, pos7.y, 0);

                    Vector3 pos8 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(7).position.x, Input.GetTouch(7).position.y, 1));
                    f8.transform.position = new Vector3(pos8.x, pos8.y, 0);

                    Vector3 pos9 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(8).position.x, Input.GetTouch(8).position.y, 1));
                    f9.transform.position = new Vector3(pos9.x, pos9.y, 0);

                    Vector3 pos10 = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(9).position.x, Input.GetTouch(9).position.y, 1));
                    f10.transform.position = new Vector3(pos10.x, pos10.y, 0);

                    collider.enabled = true;
                    f2.collider.enabled = true;
                    f3.collider.enabled = true;
                    f4.collider.enabled = true;
                    f5.collider.enabled = true;
                    f6.collider.enabled = true;
                    f7.collider.enabled = true;
                    f8.collider.enabled = true;
                    f9.collider.enabled = true;
                    f10.collider.enabled = true;
                }
                else
                {
                    // Reached with no touches or with more than ten. For example, with 11 touches
                    // every slicer, this one included, is off for that frame, and no position is
                    // updated, so all slicers stay where they were.
                    collider.enabled = false;
                    f2.collider.enabled = false;
                    f3.collider.enabled = false;
                    f4.collider.enabled = false;
                    f5.collider.enabled = false;
                    f6.collider.enabled = false;
                    f7.collider.enabled = false;
                    f8.collider.enabled = false;
                    f9.collider.enabled = false;
                    f10.collider.enabled = false;
                }
            }
            else // Windows, Mac
            {
                // The depth passed here is 0, unlike the 1 used by the touch branches. The next
                // line overwrites z with 0 either way, so both paths place the slicer on the same
                // plane.
                pos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
                // No button state is read, so the slicer follows the pointer on every frame,
                // pressed or not. This branch never sets this object's own collider, so on these
                // platforms the collider keeps the state it had until death turns it off.
                transform.position = new Vector3(pos.x, pos.y, 0);

                // There is only one pointer here, so f2..f10 are turned off each frame, whatever
                // state they had.
                f2.collider.enabled = false;
                f3.collider.enabled = false;
                f4.collider.enabled = false;
                f5.collider.enabled = false;
                f6.collider.enabled = false;
                f7.collider.enabled = false;
                f8.collider.enabled = false;
                f9.collider.enabled = false;
                f10.collider.enabled = false;
            }

            // Written every frame while alive. After death it is no longer written, so the stored
            // value is the one from the frame lives dropped below 1.
            PlayerPrefs.SetInt("Life", lives);
        }
    }
    /// <summary>
    /// Needs a Rigidbody on one side of the contact for trigger events to fire. Every enabled
    /// slicer collider on this object counts toward the same score.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // An object tagged "Fruit" must also carry a Fruit component, or GetComponent returns null
        // and Hit throws.
        if (other.tag == "Fruit")
        {
            // Fruit.Hit sends the Audio_Manager a slice sound, chosen by whether the object's name
            // starts with "IceHeart", then destroys the fruit. It runs before score is raised, so
            // if Hit throws, no point is added.
            other.GetComponent<Fruit>().Hit();
            // One point per trigger entry. A fruit entered twice before Hit removes it would score
            // twice.
            score++;
            // "ScoreTemp" is written only here and in Start, so it holds score as of the last
            // fruit hit, or 0 before any hit in this run.
            PlayerPrefs.SetInt("ScoreTemp", score);
        }
        else if (other.tag == "Enemy")
        {
            // Lives are not changed here, so any loss from a bomb must come from Bomb.Hit.
            other.GetComponent<Bomb>().Hit();
        }
    }
}
#endregion
