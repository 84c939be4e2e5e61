/*
 * Holds one persistent sound player. A separate background source has settable volume and pitch,
 * and short effects play one-shot through the AudioSource on this same object. Callers reach it
 * through instance, and each effect method does nothing when its clip is not assigned.
 */
using UnityEngine;
using UnityEngine.Advertisements;

//SoundManager class is used to manager the sound
/// <summary>
/// This script handle all the sounds in the game
/// </summary>

public class SoundManager : MonoBehaviour 
{
    public bool isTesting;
	public AudioSource backgroundLoop;

	public AudioClip opendoor;
	public AudioClip closedoor;
	public AudioClip ovenwork;
    public AudioClip buttonClick;

    // for main menu
    public AudioClip play;
    public AudioClip coin;

    //for food game

    public AudioClip eating;

    //for level complete
    public AudioClip levelComplete;

	// this flag is checking for debug logs
	public bool showDebugLogs = false;

	/// <summary>
	/// Set by the first Awake, or found in the scene on first access through instance.
	/// </summary>
	private static SoundManager _instance;

	// instance of Sound Manager
	public static SoundManager instance
	{
		get
		{
			if(_instance == null)
			{
				
				_instance = GameObject.FindObjectOfType<SoundManager>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			
			return _instance;
		}
	}

	/// <summary>
	/// Later copies destroy their game object, so only the first object's assigned clips are used.
	/// </summary>
	private void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad (this);
		}
		else
		{
			if (this != _instance)
				Destroy (this.gameObject);
		}
	}

	// Use this for initialization
	void Start () {
    }

    // Update is called once per frame
    void Update () 
	{
		
	}

	public void SetBackgroundMusicVolume(float value)
	{
		// Unity keeps AudioSource volume between 0 and 1; the main menu lowers it to 0.2 when play
		// is pressed.
		backgroundLoop.volume = value;
	}

	public void SetBackgroundMusicPitch(float value)
	{
		backgroundLoop.pitch = value;
	}

    public void PlayButtonClickSound()
    {
        // An unassigned clip reads as false here, so the call is skipped.
        if (buttonClick)
        {
            // PlayOneShot lets effects overlap on the one source without cutting each other off.
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(buttonClick);
        }
    }

    public void PlaybtnSound()
    {
        if (play)
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(play);
        }
    }

    public void PlayCoinSoud()
    {
        if (coin)
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(coin);
        }
    }

    public void PlayEatingSound()
    {
        if (eating)
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(eating);
        }
    }

    public void PlayLevelCompleteSound()
    {
        if (levelComplete)
        {
            this.gameObject.GetComponent<AudioSource>().PlayOneShot(levelComplete);
        }
    }


    public void PlayOpenOvenDoorSound()
	{
		if (opendoor)
		{
			this.gameObject.GetComponent <AudioSource>().PlayOneShot(opendoor);
		}
	}

	public void PlayCloseOvenDoorSound()
	{
		if (closedoor)
		{
			this.gameObject.GetComponent <AudioSource>().PlayOneShot(closedoor);
		}
	}

	public void PlayOvenProcessSound()
	{
		if (ovenwork)
		{
			this.gameObject.GetComponent <AudioSource>().PlayOneShot(ovenwork);
		}
	}



}
