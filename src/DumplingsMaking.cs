/*
 * Runs a three-part dumpling screen. Five roti buttons each turn one dough into a dumpling, a
 * machine button starts the dumpling machine animation, and panel buttons advance part1 to part3
 * and breakfast to eating. Update refreshes the coin label from PlayerPrefs on every frame and
 * shows the coin panel and final button once five pieces are hidden. Coins tapped individually add
 * one each. The final button adds one coin per child under the coin panel's first child, then
 * saves a flag and loads the selection scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class DumplingsMaking : MonoBehaviour
{
   
    /// <summary>
    /// Cached result of the Instance lookup. It is null until a search succeeds.
    /// </summary>
    private static DumplingsMaking _instance;
    public GameObject[] dough;
    public GameObject[] dumpling;

    public GameObject dumplingMachine;
    public GameObject powerOn;
    public GameObject hand;
    public GameObject doughhand;
    public GameObject pastehand;


    public GameObject Baby;
    public GameObject breakfast;
    public GameObject eating;

    public GameObject part1;
  public  GameObject part2;
    public GameObject part3;


    public GameObject[] pieces;
    public GameObject NextButton;
    public GameObject CoinsWinnig;
    /// <summary>
    /// Rewritten on every frame with the stored coin total.
    /// </summary>
    public Text CoinText;
    /// <summary>
    /// The first call finds the object and keeps it across scene loads. Later calls return the
    /// cached field.
    /// </summary>
    public static DumplingsMaking Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<DumplingsMaking>();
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
        // GetInt returns 0 when the Coins key has never been written, so the label starts at 0.
        CoinText.text = PlayerPrefs.GetInt("Coins").ToString();
        // Indexes 0 to 4 directly, so pieces needs five assigned entries. The reveal repeats on
        // every frame once all five are hidden.
        if (pieces [0].activeInHierarchy||pieces[1].activeInHierarchy || pieces[2].activeInHierarchy || pieces [3]. activeInHierarchy || pieces [4]. activeInHierarchy)
        {
         
        }
        else
        {
            NextButton.SetActive(true);
            CoinsWinnig.SetActive(true);
            // NextButton is made last after CoinsWinnig, so the button draws above the coin panel.
            CoinsWinnig.transform.SetAsLastSibling();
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
        param.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, param);
    }


    public void OnFunctionalButton()
    {
       
      
        // Unlike the other panel steps, this one plays no sound and requests no ad.
        if(EventSystem.current.currentSelectedGameObject.name== "nextdumplingfillingButton")
        {

            part1.SetActive(false);
            part2.SetActive(true);
          
        }

        // Each roti button hides its own dough and shows the dumpling at the mirrored index: dough
        // i pairs with dumpling 4 − i, so roti (1) shows dumpling[3]. Only this first button
        // leaves pastehand hidden.
        if (EventSystem.current.currentSelectedGameObject.name == "roti")
        {
            dough[0].SetActive(false);
            dumpling[4].SetActive(true);
            doughhand.SetActive(false);
         
          
        }
        if (EventSystem.current.currentSelectedGameObject.name == "roti (1)")
        {
            dough[1].SetActive(false);
            dumpling[3].SetActive(true);
             doughhand.SetActive(false);
            pastehand.SetActive(true);
           
    
        }
        if (EventSystem.current.currentSelectedGameObject.name == "roti (2)")
        {
            dough[2].SetActive(false);
            dumpling[2].SetActive(true);
             doughhand.SetActive(false);
            pastehand.SetActive(true);

        }
        if (EventSystem.current.currentSelectedGameObject.name == "roti (3)")
        {
            dough[3].SetActive(false);
            dumpling[1].SetActive(true);
            doughhand.SetActive(false);
            pastehand.SetActive(true);
           
        
        }
        if (EventSystem.current.currentSelectedGameObject.name == "roti (4)")
        {
            dough[4].SetActive(false);
            dumpling[0].SetActive(true);
            doughhand.SetActive(false);
            pastehand.SetActive(true);
         
        }
       
        if (EventSystem.current.currentSelectedGameObject.name == "machineButton")
        {
            powerOn.SetActive(true);
            hand.SetActive(false);
            // Enabling the Animator starts the machine animation.
            dumplingMachine.GetComponent<Animator>().enabled = true;
            
            SoundManager.instance.PlayButtonClickSound();
        }
        if (EventSystem.current.currentSelectedGameObject.name == "nextStoveButton")
        {
            part2.SetActive(false);
            part3.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
        }
       
        if (EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {
            breakfast.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);

        }


        if (EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            PlayerPrefs.SetInt("schoolTime", 1);
            NavigationManager.instance.ReplaceScene(GameScene.SELECTION);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(3);
            // Adds one coin per child still under CoinsWinnig's first child: three remaining
            // children add 3. Coins destroyed earlier through OnCoinsButton are gone by then and
            // do not count, if they sit under that child.
            foreach (Transform child in CoinsWinnig.transform.GetChild(0).transform)
            {
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1);

            }

        }
    }

    public void OnCoinsButton()
    {
        // Destroys the clicked coin, which takes effect at the end of the frame, then adds one to
        // the stored total.
        Destroy(EventSystem.current.currentSelectedGameObject);
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1);
        SoundManager.instance.PlayCoinSoud();
    }

}
