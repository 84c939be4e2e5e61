/*
 * Runs a staged cooking screen: OnFunctionalButton tells buttons apart by the name of the pressed
 * UI object and swaps panels in the order part1, part2, part3, and from breakfast to eating. Each
 * of those steps plays a click sound and requests an interstitial. Every frame, Update watches
 * five pieces and shows the final button once all of them are hidden. That button saves a
 * PlayerPrefs flag and returns to character selection.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class BiryaniMaking : MonoBehaviour
{

    /// <summary>
    /// Cached result of the Instance lookup. It stays null until Instance first finds a
    /// BiryaniMaking in the loaded scenes.
    /// </summary>
    private static BiryaniMaking _instance;


    public GameObject Baby;
    public GameObject breakfast;
    public GameObject eating;
    public GameObject NextButton;
    public GameObject part1;
    public GameObject part2;
    public GameObject part3;

    public GameObject[] pieces;
   
    /// <summary>
    /// The first call searches the scene and marks the found object to survive scene loads. The
    /// inner Instance read returns the field it has just cached, so it does not search again.
    /// </summary>
    public static BiryaniMaking Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<BiryaniMaking>();
                if (_instance != null)
                    DontDestroyOnLoad(Instance.gameObject);
            }
            return _instance;
        }
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Indexes 0 to 4 directly, so pieces needs at least five assigned entries. Once all five
        // are inactive in the hierarchy, the button is shown again on every frame.
        if (pieces[0].activeInHierarchy || pieces[1].activeInHierarchy || pieces[2].activeInHierarchy || pieces[3].activeInHierarchy || pieces[4].activeInHierarchy)
        {

        }
        else
        {
            NextButton.SetActive(true);
            // Moves the button to the end of its parent's children, so UI draws it over its
            // siblings.
            NextButton.transform.SetAsLastSibling();
        }

    }


    void ScaleToFunction(GameObject obj, float speed, float time, float scaleLevel, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        Hashtable param = new Hashtable();
        param.Add("scale", new Vector3(scaleLevel, scaleLevel, 0));
        param.Add("speed", speed);
        param.Add("looptype", loopType);
        param.Add("easetype", easeType);
        param.Add("time", time);
        iTween.ScaleTo(obj, param);
    }
    void MoveToFunction(GameObject obj, Vector3 position, float speed, float time, iTween.EaseType easeType)
    {
        Hashtable param = new Hashtable();
        param.Add("x", position.x);
        param.Add("y", position.y);
        param.Add("speed", speed);
        param.Add("time", time);
        param.Add("easetype", easeType);
        iTween.MoveTo(obj, param);
    }
    /// <summary>
    /// iTween RotateBy treats z as a fraction of a full turn, so a rotation of 0.25 turns the
    /// object 90 degrees.
    /// </summary>
    void RotateByFunction(GameObject obj, float rotation, float time, iTween.EaseType easeType, iTween.LoopType loop)
    {
        Hashtable param = new Hashtable();
        param.Add("z", rotation);
        param.Add("time", time);
        param.Add("easetype", easeType);
        param.Add("looptype", loop);
        iTween.RotateBy(obj, param);
    }
    /// <summary>
    /// The oncomplete name is sent as a message to obj, so FuncName must name a method on one of
    /// obj's components.
    /// </summary>
    void RotateToFunction(GameObject obj, float rotation, float speed, iTween.EaseType easeType, iTween.LoopType loop, string FuncName)
    {
        Hashtable param = new Hashtable();
        param.Add("z", rotation);
        param.Add("speed", speed);
        param.Add("easetype", easeType);
        param.Add("looptype", loop);
        param.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, param);
    }

    public void OnFunctionalButton()
    {
        // Expects a selected object when it runs, as after a Button click. Names must match
        // exactly, so nextButton and NextButton go to separate branches.
        if (EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {
            breakfast.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);

        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextbirayniButton")
        {
            part2.SetActive(false);
            part3.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextStoveButton")
        {
            part1.SetActive(false);
            part2.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            PlayerPrefs.SetInt("pizza", 1);
            NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(3);

        }

    }
    
}
