/*
 * A self-restarting coroutine spawns a heart or bomb prefab at a random x between minX and maxX,
 * at this object's height. Each spawn gets a random tilt and a push upward and toward x = 0. Start
 * reads the game type from PlayerPrefs once. That value sets the wait before each spawn and
 * decides whether bombs can appear. Every Spawn run ends by starting a new one, so spawning
 * repeats indefinitely.
 */
using UnityEngine;
using System.Collections;
public class SpawnFruit : MonoBehaviour
{
    public Material blueMaterial;
    public Material redMaterial;
    public float upForce = 750F;
    public float leftRightForce = 200F;
    /// <summary>
    /// Spawn overwrites this before every wait in game types 0 to 2, so a value set in the
    /// Inspector is not used for timing.
    /// </summary>
    public float spawnTime;
    public GameObject RedHeart;
    public GameObject YellowHeart;
    public GameObject GreenHeart;
    public GameObject PinkHeart;
    public GameObject IceHeart;
    public GameObject bomb;
    public int R = 1;
    public float maxX;
    public float minX;
    /// <summary>
    /// This stays 0 when no GameType key is stored. Types 0 and 1 use a random wait and type 2 a
    /// fixed short wait. Only type 0 adds bombs. Any other value skips the wait entirely.
    /// </summary>
    int gType;
    void Start()
    {
        // The coroutine runs up to its first wait before this call returns, so gType is read
        // first.
        if (PlayerPrefs.HasKey("GameType"))
            gType = PlayerPrefs.GetInt("GameType");
        StartCoroutine("Spawn");
    }
    IEnumerator Spawn()
    {
        // The integer overload excludes its upper bound, so this gives 1 to 30.
        int spawnTimeChanger = Random.Range(1, 31);

        // Spawn Time Changer
        if (gType == 0 || gType == 1)
        {
            // Each band covers five values.
            if (spawnTimeChanger > 0 && spawnTimeChanger <= 5)
            {
                spawnTime = 1F;
                yield return new WaitForSeconds(spawnTime);
            }
            else if (spawnTimeChanger > 5 && spawnTimeChanger <= 10)
            {
                spawnTime = 0.8F;
                yield return new WaitForSeconds(spawnTime);
            }
            else if (spawnTimeChanger > 10 && spawnTimeChanger <= 15)
            {
                spawnTime = 0.5F;
                yield return new WaitForSeconds(spawnTime);
            }
            else if (spawnTimeChanger > 15 && spawnTimeChanger <= 20)
            {
                spawnTime = 0.3F;
                yield return new WaitForSeconds(spawnTime);
            }
            else if (spawnTimeChanger > 20 && spawnTimeChanger <= 25)
            {
                spawnTime = 0.2F;
                yield return new WaitForSeconds(spawnTime);
            }
            else if (spawnTimeChanger > 25 && spawnTimeChanger <= 30)
            {
                spawnTime = 0.1F;
                yield return new WaitForSeconds(spawnTime);
            }
        }
        else if (gType == 2)
        {
            spawnTime = 0.09F;
            yield return new WaitForSeconds(spawnTime);
        }

        // This gives 0 to 5. Both 0 and 5 fall through to RedHeart, so red comes up in 2 of 6
        // cases and each other colour in 1.
        R = Random.Range(0, 6);
        GameObject prefab;
        if (R == 1)
        {
            prefab = YellowHeart;
        }
        else if (R == 2)
        {
            prefab = GreenHeart;
        }
        else if (R == 3)
        {
            prefab = PinkHeart;
        }
        else if (R == 4)
        {
            prefab = IceHeart;
        }
        else
        {
            prefab = RedHeart;
        }
        // In game type 0, about 30 percent of spawns replace the chosen heart with the bomb. CC3
        // is checked before CC4. The trail and material are set on the bomb reference before it is
        // instantiated, so the spawned copy carries them.
        if ((gType == 0) && (Random.Range(0, 100) < 30))
        {
            if (PlayerPrefs.HasKey("CC3") && PlayerPrefs.GetInt("CC3") == 3) // blue xmark
            {
                bomb.GetComponent<TrailRenderer>().enabled = true;
                bomb.GetComponent<Renderer>().material = blueMaterial;
                prefab = bomb;
            }
            else if (PlayerPrefs.HasKey("CC4") && PlayerPrefs.GetInt("CC4") == 4) // red xmark
            {
                bomb.GetComponent<TrailRenderer>().enabled = true;
                bomb.GetComponent<Renderer>().material = redMaterial;
                prefab = bomb;
            }
            else
            {
                bomb.GetComponent<TrailRenderer>().enabled = false;
                prefab = bomb;
            }
        }
        // The float overload includes maxX, so x stays within minX to maxX. The tilt is a whole
        // number from -50 to 49 degrees.
        GameObject go = Instantiate(prefab, new Vector3(Random.Range(minX, maxX), transform.position.y, 0), Quaternion.Euler(0f, 0f, Random.Range(-50, 50))) as GameObject;

        // With the default forces, an object at x = 2 gets (-200, 750, 0) and one at x = -2 or 0
        // gets (200, 750, 0).
        if (go.transform.position.x > 0)
        {
            go.rigidbody.AddForce(new Vector3(-leftRightForce, upForce, 0F));
        }
        else
        {
            go.rigidbody.AddForce(new Vector3(leftRightForce, upForce, 0F));
        }
        // Each new run draws a fresh random wait and prefab.
        StartCoroutine("Spawn");
    }
}
