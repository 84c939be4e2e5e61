/*
 * Runs a cooking screen as a chain of panels: each named next button hides the current part and
 * shows the following one, from part1 up to part5. Update checks every frame whether all eight
 * pieces are switched off, and if so reveals NextButton on top. Tapping NextButton saves an unlock
 * flag and returns to character selection with an interstitial ad. The lower-case nextButton swaps
 * the cooking view for the eating view. The iTween helpers build property hashtables for scaling,
 * moving and rotating.
 */
using UnityEngine;
using System.Collections;


public class ChineseRiceMaking : MonoBehaviour
{
    /// <summary>
    /// Found in the scene on first access through Instance and then kept across scene loads.
    /// </summary>
    private static ChineseRiceMaking _instance;
    public GameObject Baby;
    public GameObject breakfast;
    public GameObject eating;
    public GameObject part1;
    public GameObject part2;
    public GameObject part3;
    public GameObject part4;
    public GameObject part5;
    /// <summary>
    /// Needs at least eight entries; only indexes 0 to 7 are checked.
    /// </summary>
    public GameObject[] pieces;
    public GameObject NextButton;

    public static ChineseRiceMaking Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<ChineseRiceMaking>();
                if (_instance != null)
                    DontDestroyOnLoad(ChineseRiceMaking.Instance.gameObject);
            }

            return _instance;
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
         // Once true this stays true, so the button is re-shown and moved to the end of its parent
         // every frame; SetAsLastSibling makes the UI draw it over its siblings.
         if (pieces[0].activeInHierarchy == false && pieces[1].activeInHierarchy == false && pieces[2].activeInHierarchy == false && pieces[3].activeInHierarchy == false && pieces[4].activeInHierarchy == false && pieces[5].activeInHierarchy == false && pieces[6].activeInHierarchy == false && pieces[7].activeInHierarchy == false)
        {
            NextButton.SetActive(true);
            NextButton.transform.SetAsLastSibling();
        }
    }

    //*********************************   ANIMATION  *********************************

    //These functions control the animation

    void ScaleToFunction(GameObject obj, float speed, float time, float scaleLevel, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        Hashtable iTweenProperties = new Hashtable();
        // Scale z is always set to 0, whatever scaleLevel is.
        iTweenProperties.Add("scale", new Vector3(scaleLevel, scaleLevel, 0.0f));
        iTweenProperties.Add("speed", speed);
        iTweenProperties.Add("looptype", loopType);
        iTweenProperties.Add("easetype", easeType);
        iTweenProperties.Add("time", time);
        iTween.ScaleTo(obj, iTweenProperties);
    }
    private void MoveToFunction(GameObject obj, Vector3 position, float speed, float time, iTween.EaseType easeType)
    {
        Hashtable iTweenProperties = new Hashtable();
        iTweenProperties.Add("x", position.x);
        iTweenProperties.Add("y", position.y);
        iTweenProperties.Add("speed", speed);
        iTweenProperties.Add("time", time);
        iTweenProperties.Add("easetype", easeType);
        iTween.MoveTo(obj, iTweenProperties);
    }
    private void RotateByFunction(GameObject obj, float rotation, float time, iTween.EaseType easeType, iTween.LoopType loop)
    {
        Hashtable iTweenProperties = new Hashtable();
        iTweenProperties.Add("z", rotation);
        iTweenProperties.Add("time", time);
        iTweenProperties.Add("easetype", easeType);
        iTweenProperties.Add("looptype", loop);
        iTween.RotateBy(obj, iTweenProperties);
    }
    /// <summary>
    /// Calls iTween.RotateTo, so rotation is the z angle to end at; FuncName is the
    /// method iTween calls when the tween finishes.
    /// </summary>
    private void RotateToFunction(GameObject obj, float rotation, float speed, iTween.EaseType easeType, iTween.LoopType loop, string FuncName)
    {
        Hashtable iTweenProperties = new Hashtable();
        iTweenProperties.Add("z", rotation);
        iTweenProperties.Add("speed", speed);
        iTweenProperties.Add("easetype", easeType);
        iTweenProperties.Add("looptype", loop);
        iTweenProperties.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, iTweenProperties);
    }
    /// <summary>
    /// All step buttons share this handler and are told apart by the selected object's name; the
    /// compare is case-sensitive, so nextButton and NextButton are two different buttons.
    /// </summary>
    public void OnFunctionalButton()
    {
        // The steps must come in order from part1 to part5, since each branch only hides the part
        // before it.
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "nextStoveButton")
        {
            part1.SetActive(false);
            part2.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
        }

        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "nextCuttingButton")
        {
            part2.SetActive(false);
            part3.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
        }

        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "nextStoveButton1")
        {
            part3.SetActive(false);
            part4.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
        }

        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "nextbirayniButton")
        {
            part4.SetActive(false);
            part5.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
        }

        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {
            // Leaves the cooking view for the eating view; interstitial index 2 is shown here.
            breakfast.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            //for ads 

            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            // Writes the cupCake key that SelectionScript.LockManagement reads to unlock the
            // Cupcake button.
            PlayerPrefs.SetInt("cupCake", 1);
            // The click sound plays on the persistent SoundManager, so it is not cut off when this
            // screen is destroyed.
            NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
            SoundManager.instance.PlayButtonClickSound();
            //for ads 

            ConsoliAds.Instance.ShowInterstitial(3);
        }
    }
}
