/*
 * Drives one cooking scene through the oven, mincer and step panels, and finishes it once every
 * piece object is gone. Buttons in the scene all call OnFunctionalButton, which picks a branch by
 * the name of the clicked object. Each branch toggles objects, enables components for the next
 * step and plays a sound. Update polls the pieces array each frame and reveals the final
 * NextButton. That button stores a PlayerPrefs flag and loads character selection.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class KababMaking : MonoBehaviour {

	/// <summary>
	/// Cached scene instance behind Instance; it stays null until the getter first finds a
	/// KababMaking in the scene.
	/// </summary>
	private static KababMaking _instance;
	public static KababMaking Instance 
	{
		get {
			if (_instance == null) {
                // The lookup runs only while the cache is empty, and it returns null if no
                // KababMaking is loaded. The object is then marked to survive scene loads. The
                // nested Instance call just returns the cached value, because _instance is already
                // set.
                _instance = FindObjectOfType<KababMaking> ();
                if(_instance != null)
				    DontDestroyOnLoad (Instance.gameObject);
			}
			return _instance;
		}
	}

    public GameObject opendoor, closedoor, doorbtn, powerbtn, ovenhand, trayhand, powerhand, doorhand, light, tray, cakehand, bakedKabab, timer;
    public RectTransform timerEndPoint;
	public GameObject Baby, breakfast, eating, mincer, hand, NextButton, part1, part2, part3, part4;

	/// <summary>
	/// Update reads indices 0 to 9, so this array needs at least ten entries or indexing throws
	/// each frame.
	/// </summary>
	public GameObject[] pieces;

	void Start () 
	{
	}

	
	
	void Update () 
	{
			// The condition holds only when all ten pieces are inactive, counting pieces hidden
			// through an inactive parent. Once true it stays true, so the button is re-activated
			// and moved again every frame.
			if (pieces [0].activeInHierarchy == false && pieces [1].activeInHierarchy == false && pieces [2].activeInHierarchy == false && pieces [3].activeInHierarchy == false && pieces [4].activeInHierarchy == false && pieces [5].activeInHierarchy == false && pieces [6].activeInHierarchy == false && pieces [7].activeInHierarchy == false && pieces [8].activeInHierarchy == false && pieces [9].activeInHierarchy == false) {
				NextButton.SetActive (true);
				// Moving NextButton to the last sibling makes the UI draw it above the other
				// children of its parent.
				NextButton.transform.SetAsLastSibling ();
			}
	}

    private void ScaleToFunction(GameObject obj, float speed, float time, float scaleLevel, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        Hashtable hash = new Hashtable();
        // The z scale is fixed at 0, so the target scales only x and y by scaleLevel.
        hash.Add("scale", new Vector3(scaleLevel, scaleLevel, 0.0f));
        hash.Add("speed", speed);
        hash.Add("looptype", loopType);
        hash.Add("easetype", easeType);
        hash.Add("time", time);

        iTween.ScaleTo(obj, hash);
    }

    /// <summary>
    /// Only x and y are passed, so iTween leaves the z position as it is.
    /// </summary>
    private void MoveToFunction(GameObject obj, Vector3 position, float speed, float time, iTween.EaseType easeType)
    {
        Hashtable hash = new Hashtable();
        hash.Add("x", position.x);
        hash.Add("y", position.y);
        hash.Add("speed", speed);
        hash.Add("time", time);
        hash.Add("easetype", easeType);

        iTween.MoveTo(obj, hash);
    }

    private void RotateByFunction(GameObject obj, float rotation, float time, iTween.EaseType easeType, iTween.LoopType loop)
    {
        Hashtable rotate = new Hashtable();
        rotate.Add("z", rotation);
        rotate.Add("time", time);
        rotate.Add("easetype", easeType);
        rotate.Add("looptype", loop);
        iTween.RotateBy(obj, rotate);
    }

    /// <summary>
    /// FuncName is passed as the oncomplete callback name, which iTween calls when the rotation
    /// ends.
    /// </summary>
    private void RotateToFunction(GameObject obj, float rotation, float speed, iTween.EaseType easeType, iTween.LoopType loop,string FuncName)
    {
        Hashtable rotate = new Hashtable();
        rotate.Add("z", rotation);
        rotate.Add("speed", speed);
        rotate.Add("easetype", easeType);
        rotate.Add("looptype", loop);
        rotate.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, rotate);
    }

    /// <summary>
    /// The target comes from pos.position, the world position of the RectTransform, not its
    /// anchored position.
    /// </summary>
    void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
    {
        Hashtable hash = new Hashtable();
        hash.Add("x", pos.position.x);
        hash.Add("y", pos.position.y);
        hash.Add("time", time);
        hash.Add("easetype", actionType);
        iTween.MoveTo(obj, hash);
    }

    /// <summary>
    /// The branches are separate ifs keyed on the clicked object's name. Each click runs only the
    /// one whose string matches exactly, and matching is case-sensitive, so "nextButton" and
    /// "NextButton" are different branches. This needs EventSystem.current to have a selected
    /// object when it is called.
    /// </summary>
    public void OnFunctionalButton()
    {
        // The oven runs in this order: "door" opens it, "opendoor" closes it, "ovenbutton" starts
        // baking, and "doorbtn" opens it again. Each branch enables the control the next step
        // needs.
        if (EventSystem.current.currentSelectedGameObject.name == "door")
        {

            closedoor.SetActive(false);
            opendoor.SetActive(true);
            ovenhand.SetActive(false);
            trayhand.SetActive(true);

            // Enabling the tray's ApplicatorListener here makes the tray usable only after the
            // door has been opened.
            tray.GetComponent<ApplicatorListener>().enabled = true;
            SoundManager.instance.PlayOpenOvenDoorSound();
        }
        if (EventSystem.current.currentSelectedGameObject.name == "opendoor")
        {
            opendoor.SetActive(false);
            closedoor.SetActive(true);
            doorhand.SetActive(false);
            // The close-door Button is disabled so that the closed door is not treated as a
            // clickable door again. The power button is enabled in its place.
            closedoor.GetComponent<Button>().enabled = false;
            powerhand.SetActive(true);

            powerbtn.GetComponent<Button>().enabled = true;
            SoundManager.instance.PlayCloseOvenDoorSound();
        }

        if (EventSystem.current.currentSelectedGameObject.name == "ovenbutton")
        {

            powerbtn.GetComponent<Animator>().enabled = true;
            powerhand.SetActive(false);
            light.SetActive(true);
            timer.SetActive(true);
            bakedKabab.GetComponent<Animator>().enabled = true;
            // A time of 0.1 seconds makes the timer jump almost at once to timerEndPoint.
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
            SoundManager.instance.PlayOvenProcessSound();
        }

        if (EventSystem.current.currentSelectedGameObject.name == "doorbtn")
        {

            closedoor.SetActive(false);
            opendoor.SetActive(true);
            doorbtn.SetActive(false);
            bakedKabab.GetComponent<ApplicatorListener>().enabled = true;
            cakehand.SetActive(true);
            SoundManager.instance.PlayOpenOvenDoorSound();
        }

        if (EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {

            breakfast.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            // The interstitial call uses 2 for step transitions and 3 for the final NextButton;
            // the same values appear in the other cooking classes.
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "powerButton")
        {
            
            mincer.GetComponent<Animator>().enabled = true;
            hand.SetActive(false);

        }

        if (EventSystem.current.currentSelectedGameObject.name == "nextIngredientButton")
        {

            // The step panels advance one way only: nextIngredientButton goes from part1 to part2,
            // nextStoveButton from part2 to part3, and nextburgerButton from part3 to part4.
            part1.SetActive(false);
            part2.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextStoveButton")
        {

            part2.SetActive(false);
            part3.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }


        if (EventSystem.current.currentSelectedGameObject.name == "nextburgerButton")
        {

            part3.SetActive(false);
            part4.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }


        if (EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            // The flag is written before the scene is replaced, so character selection can read it
            // after loading.
            PlayerPrefs.SetInt("soup", 1);
            NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(3);
        }


    }




}
