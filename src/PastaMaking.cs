/*
 * Runs a pasta scene: a power button opens a grid of seven numbered pasta choices, and done turns
 * the shown choice into a matching shape. That shape then picks the pasta to show on the stove
 * panel. The choice is carried between steps only by which objects are active, not by a stored
 * index: pasta to shape to pastaShape. Moving to the eating view copies a sprite from the baked
 * plate onto six eating-plate images. Update shows NextButton once all six pieces are inactive,
 * and that button saves a PlayerPrefs flag and returns to character selection.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PastaMaking : MonoBehaviour {

	private static PastaMaking _instance;
	public static PastaMaking Instance 
	{
		get {
			if (_instance == null) {
                // This finds the scene's PastaMaking on first access, which stays null if none
                // exists, and marks it to survive scene loads.
                _instance = FindObjectOfType<PastaMaking> ();
                if(_instance != null)
				    DontDestroyOnLoad (Instance.gameObject);
			}
			return _instance;
		}
	}

	/// <summary>
	/// pasta to pasta6, shape to shape6 and pastaShape to pastaShape6 are parallel sets of seven,
	/// matched by suffix. Button "1" maps to pasta, and button "7" maps to pasta6 and shape6.
	/// </summary>
	public GameObject grid, powerbtn, hand, next, pasta,pasta1,pasta2,pasta3,pasta4,pasta5,pasta6, shape,shape1,shape2,shape3,shape4,shape5,shape6, pastaShape,pastaShape1,pastaShape2,pastaShape3,pastaShape4,pastaShape5,pastaShape6,bakedplate, eatingplate, Baby, making, eating, NextButton, part1, part2,part3,part4;

	/// <summary>
	/// Update reads indices 0 to 5, so six entries are required.
	/// </summary>
	public GameObject[] pieces;

	void Start () 
	{
	}

	
	
	void Update () 
	{
		// This condition is true only when all six pieces are inactive in the hierarchy. After
		// that, NextButton is re-shown and moved to the top each frame.
		if (pieces [0].activeInHierarchy == false && pieces [1].activeInHierarchy == false && pieces [2].activeInHierarchy == false && pieces [3].activeInHierarchy == false && pieces [4].activeInHierarchy == false && pieces [5].activeInHierarchy == false ) {
			NextButton.SetActive (true);
			NextButton.transform.SetAsLastSibling ();
		}
    }

    private void ScaleToFunction(GameObject obj, float speed, float time, float scaleLevel, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        Hashtable hash = new Hashtable();
        // Only x and y take scaleLevel; z is set to 0.
        hash.Add("scale", new Vector3(scaleLevel, scaleLevel, 0.0f));
        hash.Add("speed", speed);
        hash.Add("looptype", loopType);
        hash.Add("easetype", easeType);
        hash.Add("time", time);

        iTween.ScaleTo(obj, hash);
    }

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

    private void RotateToFunction(GameObject obj, float rotation, float speed, iTween.EaseType easeType, iTween.LoopType loop,string FuncName)
    {
        Hashtable rotate = new Hashtable();
        rotate.Add("z", rotation);
        rotate.Add("speed", speed);
        rotate.Add("easetype", easeType);
        rotate.Add("looptype", loop);
        // FuncName names the method iTween calls once the rotation finishes.
        rotate.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, rotate);
    }
     
    /// <summary>
    /// Independent ifs dispatch on the clicked object's name. Names are case-sensitive, so
    /// "nextButton" moves to the eating view and "NextButton" leaves the scene.
    /// </summary>
    public void OnFunctionalButton()
    {

        if (EventSystem.current.currentSelectedGameObject.name == "powerButton")
        {


            grid.SetActive(true);
            // Disabling the Button after the first press keeps the grid step from being started
            // again.
            powerbtn.GetComponent<Button>().enabled = false;
            hand.SetActive(false);
        }


        // Each numbered button shows exactly one pasta and hides the other six, so at most one
        // pasta is active. For example, "3" leaves only pasta2 active, and done then shows shape2.
        if (EventSystem.current.currentSelectedGameObject.name == "1")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(true);
            pasta1.SetActive(false);
            pasta2.SetActive(false);
            pasta3.SetActive(false);
            pasta4.SetActive(false);
            pasta5.SetActive(false);
            pasta6.SetActive(false);

        }
        if (EventSystem.current.currentSelectedGameObject.name == "2")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(false);
            pasta1.SetActive(true);
            pasta2.SetActive(false);
            pasta3.SetActive(false);
            pasta4.SetActive(false);
            pasta5.SetActive(false);
            pasta6.SetActive(false);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "3")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(false);
            pasta1.SetActive(false);
            pasta2.SetActive(true);
            pasta3.SetActive(false);
            pasta4.SetActive(false);
            pasta5.SetActive(false);
            pasta6.SetActive(false);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "4")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(false);
            pasta1.SetActive(false);
            pasta2.SetActive(false);
            pasta3.SetActive(true);
            pasta4.SetActive(false);
            pasta5.SetActive(false);
            pasta6.SetActive(false);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "5")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(false);
            pasta1.SetActive(false);
            pasta2.SetActive(false);
            pasta3.SetActive(false);
            pasta4.SetActive(true);
            pasta5.SetActive(false);
            pasta6.SetActive(false);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "6")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(false);
            pasta1.SetActive(false);
            pasta2.SetActive(false);
            pasta3.SetActive(false);
            pasta4.SetActive(false);
            pasta5.SetActive(true);
            pasta6.SetActive(false);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "7")
        {
            SoundManager.instance.PlayButtonClickSound();
            pasta.SetActive(false);
            pasta1.SetActive(false);
            pasta2.SetActive(false);
            pasta3.SetActive(false);
            pasta4.SetActive(false);
            pasta5.SetActive(false);
            pasta6.SetActive(true);
        }
        // If no pasta has been picked, no branch matches. Only the click sound plays, and the grid
        // and next stay as they were.
        if (EventSystem.current.currentSelectedGameObject.name == "doneButton")
        {
            SoundManager.instance.PlayButtonClickSound();
            // The checks run in order. grid is hidden inside the first match, so later checks see
            // the hierarchy after that change.
            if (pasta.activeInHierarchy)
            {
                shape.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
            if (pasta1.activeInHierarchy)
            {
                shape1.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
            if (pasta2.activeInHierarchy)
            {
                shape2.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
            if (pasta3.activeInHierarchy)
            {
                shape3.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
            if (pasta4.activeInHierarchy)
            {
                shape4.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
            if (pasta5.activeInHierarchy)
            {
                shape5.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
            if (pasta6.activeInHierarchy)
            {
                shape6.SetActive(true);
                grid.SetActive(false);
                next.SetActive(true);

            }
        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {
            making.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);

            // All six lines copy the same source sprite: child 0 of bakedplate's fourth child.
            // They write it into children 0 to 5 of eatingplate's first child. The hierarchy must
            // have these children, or GetChild throws. Each target also needs an Image component.
            eatingplate.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = bakedplate.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite;
            eatingplate.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = bakedplate.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite;
            eatingplate.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().sprite = bakedplate.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite;
            eatingplate.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().sprite = bakedplate.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite;
            eatingplate.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.GetComponent<Image>().sprite = bakedplate.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite;
            eatingplate.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().sprite = bakedplate.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite;
        }

        if (EventSystem.current.currentSelectedGameObject.name == "nextDoughButton")
        {
            part1.SetActive(false);
            part2.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextShapeButton")
        {
            part2.SetActive(false);
            part3.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        // The sound and interstitial play before the shape checks. If no shape is active, the ad
        // still shows but part3 stays open.
        if (EventSystem.current.currentSelectedGameObject.name == "nextStoveButton")
        {
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);

            // The visible shape picks the matching pastaShape, for example shape4 leads to
            // pastaShape4. part3 is then swapped for part4.
            if (shape.activeInHierarchy)
            {
                pastaShape.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
            if (shape1.activeInHierarchy)
            {
                pastaShape1.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
            if (shape2.activeInHierarchy)
            {
                pastaShape2.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
            if (shape3.activeInHierarchy)
            {
                pastaShape3.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
            if (shape4.activeInHierarchy)
            {
                pastaShape4.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
            if (shape5.activeInHierarchy)
            {
                pastaShape5.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
            if (shape6.activeInHierarchy)
            {
                pastaShape6.SetActive(true);
                part3.SetActive(false);
                part4.SetActive(true);
            }
        }



        if (EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            // The "friedEgg" key is set to 1 before the scene is replaced, so the loaded scene can
            // see it.
            PlayerPrefs.SetInt ("friedEgg",1);
            NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(3);
        }


    }




}
