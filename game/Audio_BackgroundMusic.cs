using System;
using UnityEngine;

/// <summary>
/// Audio background music. Ovo je da se pjesma ne prekida, jednostavno.
/// </summary>
[Serializable]
public class Audio_BackgroundMusic : MonoBehaviour
{
	/// <summary>
	/// Holds instance of this class. 
	/// </summary>
	[NonSerialized]
    private static Audio_BackgroundMusic instance;

	/// <summary>
	/// To get instance of this object. 
	/// </summary>
	/// <returns>instance of this class.</returns>
	public static Audio_BackgroundMusic GetInstance()
	{
		// Null until an instance has run Awake.
		return instance;
	}

	/// <summary>
	/// Awake this instance.
	/// </summary>
	public virtual void Awake()
    {
        // A second copy, such as one loaded again with a scene, destroys itself so the first
        // player keeps playing without a break.
        if(instance != null && instance != this) 
        {
            Destroy(this.gameObject);
        }
        else {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

	/// <summary>
	/// Script body; does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
