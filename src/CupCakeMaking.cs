/*
 * Runs a three-part cupcake screen whose middle stage is an oven sequence. Opening the door
 * enables the tray's ApplicatorListener, closing it arms the power button, and pressing power
 * starts the cake and timer animations and slides the timer to an end point. A door button then
 * reopens the oven for the baked cake. In decoration, five numbered buttons each show one cream
 * variant alone, while count tallies taps to reveal next on the fifth. Update shows the final
 * button once six pieces are hidden; it saves a PlayerPrefs flag and loads character selection.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class CupCakeMaking : MonoBehaviour
{
    /// <summary>
    /// Cached result of the Instance lookup. It is null until a search succeeds.
    /// </summary>
    private static CupCakeMaking _instance;
    public GameObject opendoor;
    public GameObject closedoor;
    public GameObject doorbtn;
    public GameObject powerbtn;
    public GameObject ovenhand;
    public GameObject trayhand;
    public GameObject powerhand;
    public GameObject doorhand;
    public GameObject light;
    public GameObject tray;
    public GameObject cakehand;
    public GameObject bakedCake;
    public GameObject timer;
    public GameObject cream;
    public GameObject cream1;
    public GameObject cream2;
    public GameObject cream3;
    public GameObject cream4;
    public GameObject next;
    /// <summary>
    /// The timer moves to this RectTransform's world x and y when baking starts.
    /// </summary>
    public RectTransform timerEndPoint;
    public GameObject Baby;
    public GameObject making;
    public GameObject eating;
    public GameObject NextButton;
    public GameObject part1;
    public GameObject part2;
    public GameObject part3;
    public GameObject[] pieces;
    /// <summary>
    /// Counts taps on cream buttons 1 to 5. It starts at 0, is not reset here, and counts repeated
    /// taps, so five taps in any mix reveal next.
    /// </summary>
    int count;
    /// <summary>
    /// The first call finds the object in the loaded scenes and keeps it across scene loads. Later
    /// calls return the cached field.
    /// </summary>
    public static CupCakeMaking Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<CupCakeMaking>();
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
        // Indexes 0 to 5 directly, so pieces needs six assigned entries. The button is shown on
        // every frame once all six are inactive.
        if (pieces[0].activeInHierarchy || pieces[1].activeInHierarchy || pieces[2].activeInHierarchy || pieces[3].activeInHierarchy || pieces[4].activeInHierarchy || pieces[5].activeInHierarchy)
        {

        }
        else
        {
            NextButton.SetActive(true);
            // Places the button last among its siblings so it draws on top.
            NextButton.transform.SetAsLastSibling();
        }

    }


    void ScaleToFunction(GameObject obj, float speed, float time, float scaleLevel, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        Hashtable param = new Hashtable();
        // The zero z leaves scale z at 0, whatever scaleLevel is.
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
    void RotateByFunction(GameObject obj, float rotation, float time, iTween.EaseType easeType, iTween.LoopType loop)
    {
        Hashtable param = new Hashtable();
        param.Add("z", rotation);
        param.Add("time", time);
        param.Add("easetype", easeType);
        param.Add("looptype", loop);
        iTween.RotateBy(obj, param);
    }
    void RotateToFunction(GameObject obj, float rotation, float speed, iTween.EaseType easeType, iTween.LoopType loop, string FuncName)
    {
        Hashtable param = new Hashtable();
        param.Add("z", rotation);
        param.Add("speed", speed);
        param.Add("easetype", easeType);
        param.Add("looptype", loop);
        // When the rotation finishes, FuncName is sent as a message to obj.
        param.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, param);
    }

    /// <summary>
    /// Moves obj to pos's world x and y, keeping its own z, over time seconds. Unlike
    /// MoveToFunction, it passes no speed.
    /// </summary>
    private void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
    {
        Hashtable parameters = new Hashtable();
        parameters.Add("x", pos.position.x);
        parameters.Add("y", pos.position.y);
        parameters.Add("time", time);
        parameters.Add("easetype", actionType);


        iTween.MoveTo(obj, parameters);
    }
    /// <summary>
    /// Picks a branch by the selected object's exact name. A selected object must exist when this
    /// is called.
    /// </summary>
    public void OnFunctionalButton()
    {
        // Opening the oven moves the hint from ovenhand to trayhand and enables the tray's
        // ApplicatorListener.
        if (EventSystem.current.currentSelectedGameObject.name == "door")
        {
            closedoor.SetActive(false);
            opendoor.SetActive(true);
            ovenhand.SetActive(false);
            trayhand.SetActive(true);
            tray.GetComponent<ApplicatorListener>().enabled = true;
            SoundManager.instance.PlayOpenOvenDoorSound();
        }
        if (EventSystem.current.currentSelectedGameObject.name == "opendoor")
        {
            opendoor.SetActive(false);
            closedoor.SetActive(true);
            doorhand.SetActive(false);
            // Switches off the closed door's Button, so clicking it no longer runs a branch. The
            // later reopening goes through doorbtn.
            closedoor.GetComponent<Button>().enabled = false;
            powerhand.SetActive(true);
            powerbtn.GetComponent<Button>().enabled = true;
            SoundManager.instance.PlayCloseOvenDoorSound();
        }
        if (EventSystem.current.currentSelectedGameObject.name == "ovenbutton")
        {
            // Starts the power button and cake Animators and shows the light and timer. The timer
            // then reaches timerEndPoint in 0.1 seconds.
            powerbtn.GetComponent<Animator>().enabled = true;
            powerhand.SetActive(false);
            light.SetActive(true);
            timer.SetActive(true);
            bakedCake.GetComponent<Animator>().enabled = true;
            MoveAction(timer, timerEndPoint, 0.1f, iTween.EaseType.linear);
            SoundManager.instance.PlayOvenProcessSound();
        }

        if (EventSystem.current.currentSelectedGameObject.name == "doorbtn")
        {
            closedoor.SetActive(false);
            opendoor.SetActive(true);
            doorbtn.SetActive(false);
            // Hides doorbtn so this reopening happens once, and enables the baked cake's
            // ApplicatorListener.
            bakedCake.GetComponent<ApplicatorListener>().enabled = true;
            cakehand.SetActive(true);
            SoundManager.instance.PlayOpenOvenDoorSound();
        }
       
        if (EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {
            making.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);

        }

        if (EventSystem.current.currentSelectedGameObject.name == "nextOvenButton")
        {
            part1.SetActive(false);
            part2.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextdecorationButton")
        {
            part2.SetActive(false);
            part3.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }
        if (EventSystem.current.currentSelectedGameObject.name == "1")
        {
            // Each numbered button shows its own cream object and hides the other four, so only
            // one is visible: button 3 leaves only cream2 on.
            cream.SetActive(true);
            cream1.SetActive(false);
            cream2.SetActive(false);
            cream3.SetActive(false);
            cream4.SetActive(false);
            count++;
            // Tests for equality, so next appears on the fifth tap. Later taps push count past 5
            // and skip this test, but next stays active.
            if(count == 5)
            {
                next.SetActive(true);
            }
        }
        if (EventSystem.current.currentSelectedGameObject.name == "2")
        {
            cream.SetActive(false);
            cream1.SetActive(true);
            cream2.SetActive(false);
            cream3.SetActive(false);
            cream4.SetActive(false);
            count++;
            if (count == 5)
            {
                next.SetActive(true);
            }
        }
        if (EventSystem.current.currentSelectedGameObject.name == "3")
        {
            cream.SetActive(false);
            cream1.SetActive(false);
            cream2.SetActive(true);
            cream3.SetActive(false);
            cream4.SetActive(false);
            count++;
            if (count == 5)
            {
                next.SetActive(true);
            }
        }
        if (EventSystem.current.currentSelectedGameObject.name == "4")
        {
            cream.SetActive(false);
            cream1.SetActive(false);
            cream2.SetActive(false);
            cream3.SetActive(true);
            cream4.SetActive(false);
            count++;
            if (count == 5)
            {
                next.SetActive(true);
            }
        }
        if (EventSystem.current.currentSelectedGameObject.name == "5")
        {
            cream.SetActive(false);
            cream1.SetActive(false);
            cream2.SetActive(false);
            cream3.SetActive(false);
            cream4.SetActive(true);
            count++;
            if (count == 5)
            {
                next.SetActive(true);
            }
        }

        if (EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            PlayerPrefs.SetInt("burger", 1);
            NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(3);

        }
    }
   
}
