/*
 * Drives the dish selection screen. Every frame it turns on the dishes whose unlock flag is saved
 * as 1 in PlayerPrefs. Each dish button calls one handler that plays a click and asks
 * NavigationManager to open that dish's scene. The flags are read here under fixed keys and
 * written elsewhere; ChineseRiceMaking writes one of them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

//SelectionScript is used to control selection scene actions
/// <summary>
/// This script controls selection scene menu npc and ect....
/// </summary>

public class SelectionScript : MonoBehaviour
{
    /// <summary>
    /// Each dish transform must have a Button component and, as its first child, the object that is
    /// hidden once the dish is unlocked.
    /// </summary>
    public Transform dumpligs;
    public Transform Soup;
    public Transform Burger;
    public Transform Biryani;
    public Transform Cupcake;
    public Transform Pasta;
    public Transform Pizza;
    public Transform Kabab;
    public Transform Omlete;
    private static SelectionScript _instance;
    /// <summary>
    /// On first access the instance is found in the scene and marked to survive scene loads.
    /// </summary>
    public static SelectionScript Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<SelectionScript>();
                if (_instance != null)
                    DontDestroyOnLoad(SelectionScript.Instance.gameObject);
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
        // Polling every frame means a flag saved while this screen is open takes effect on the
        // next frame.
        LockManagement();
    }

    /// <summary>
    /// Unlocking only ever hides the first child and enables the Button; nothing here locks a dish
    /// again. A flag of 0, or any value other than 1, leaves the dish as the scene set it up.
    /// </summary>
    void LockManagement()
    {
        // PlayerPrefs.GetInt returns 0 for a key never saved, so a new player sees these dishes in
        // their initial state.
        if (PlayerPrefs.GetInt("dumpling") == 1)
        {
            dumpligs.transform.GetChild(0).gameObject.SetActive(false);
            dumpligs.GetComponent<Button> ().enabled = true;
        }
        if (PlayerPrefs.GetInt("soup") == 1)
        {
            Soup.transform.GetChild(0).gameObject.SetActive(false);
            Soup.GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetInt("burger") == 1)
        {
            Burger.transform.GetChild(0).gameObject.SetActive(false);
            Burger.GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetInt("biryani") == 1)
        {
            Biryani.transform.GetChild(0).gameObject.SetActive(false);
            Biryani.GetComponent<Button>().enabled = true;

        }
        if (PlayerPrefs.GetInt("cupCake") == 1)
        {
            Cupcake.transform.GetChild(0).gameObject.SetActive(false);
            Cupcake.GetComponent<Button>().enabled = true;

        }
        if (PlayerPrefs.GetInt("pasta") == 1)
        {
            Pasta.transform.GetChild(0).gameObject.SetActive(false);
            Pasta.GetComponent<Button>().enabled = true;

        }
        if (PlayerPrefs.GetInt("pizza") == 1)
        {
            Pizza.transform.GetChild(0).gameObject.SetActive(false);
            Pizza.GetComponent<Button>().enabled = true;
        }
        if (PlayerPrefs.GetInt("kabab") == 1)
        {
            Kabab.transform.GetChild(0).gameObject.SetActive(false);
            Kabab.GetComponent<Button>().enabled = true;
        }
        // The omelette button is driven by the friedEgg key, matching its button name in
        // OnLevelButtons.
        if (PlayerPrefs.GetInt("friedEgg") == 1)
        {
            Omlete.transform.GetChild(0).gameObject.SetActive(false);
            Omlete.GetComponent<Button>().enabled = true;
        }

    }
    /// <summary>
    /// Every dish button calls this and is matched by the selected object's exact, case-sensitive
    /// name, so renaming a button in the scene stops it from opening its dish. Only one name can
    /// match per call.
    /// </summary>
    public void OnLevelButtons()
    {
        //on burger 
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "burger")
        {
            SoundManager.instance.PlayButtonClickSound();
            // ReplaceScene destroys this selection screen and pushes the dish scene, so the back
            // key later returns here.
            NavigationManager.instance.ReplaceScene(GameScene.BURGER);
        }
        //on biryani
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "biryani")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.BIRYANI);
        }
        //on cupCake
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "cupCake")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.CUPCAKE);
        }

        // Example: a button named friedEgg opens the OMLETE scene.
        if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "friedEgg")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.OMLETE);
        }
        if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "kabab")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.KABAB);
        }
        if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "pasta")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.PASTA);
        }
        if(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "pizza")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.PIZZA);
        }
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "soup")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.SOUP);
        }
        // chineseRice has no unlock key in LockManagement, so its button's state comes only from
        // the scene setup.
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "chineseRice")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.CHINESERICE);
        }
        if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "dumpling")
        {
            SoundManager.instance.PlayButtonClickSound();
            NavigationManager.instance.ReplaceScene(GameScene.DUMPLING);
        }
    }
}
