/*
 * Keeps one persistent manager that shows each game screen. It instantiates the screen's prefab,
 * destroys the previous one and pushes the screen's enum value on a stack. Other scripts move
 * between screens through instance.ReplaceScene or ReplaceSceneWithClear. Start opens launchScene,
 * so the prefab fields and Camera.main must be ready by then. Every frame the Escape key is
 * checked, and the top of the stack decides whether the player goes one level up or the app quits
 * from the main menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// This script defines sences of the game it manages the scenes 
/// </summary>
public class NavigationManager : MonoBehaviour 
{

	public bool ShowDebugLogs;
	
	/// <summary>
	/// The first manager to wake becomes the shared instance and survives scene loads; any later
	/// copy destroys its whole game object.
	/// </summary>
	private void Awake()
	{
		Debug.Log("Awake Called");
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

	/// <summary>
	/// Grows by one on every scene change and is emptied only by the back key or
	/// ReplaceSceneWithClear; only its top is ever read.
	/// </summary>
	public Stack navigationStack;

	private Dictionary<string, Stack> navigationStacks = new Dictionary<string, Stack>();
	private static NavigationManager _instance;
	public static NavigationManager instance
	{
		get
		{
			if(_instance == null)
			{
				
				// Lazy lookup in the scene when no instance has been set yet.
				_instance = GameObject.FindObjectOfType<NavigationManager>();
				DontDestroyOnLoad(_instance.gameObject);
			}
			
			return _instance;
		}
	}

	public GameScene launchScene;
	private GameObject runningScene = null;


	//prefabs

	public  GameObject MainMenu;
	public  GameObject CharacterSelection;
	public  GameObject Selection;
	public  GameObject Burger;
	public  GameObject Biryani;
	public  GameObject Cupcake;
	public  GameObject Pasta;
	public  GameObject Pizza;
	public  GameObject Soup;
	public  GameObject Kabab;
	public GameObject Omlete;
	public GameObject Dumpling;
	public GameObject ChineseRice;
	

	// Use this for initialization
	void Start () 
	{
        #region for test
        // Forces a 1024x768 full-screen resolution on every launch.
        Screen.SetResolution(1024, 768, true);
        #endregion

        runningScene = null;

		navigationStack = new Stack ();
		SetGameScene (launchScene);
	}

	void Update()
	{
		OnBackKeyPressed ();
	}
	private void OnEnable()
	{

	}

	private void OnDisable()
	{

	}


	/// <summary>
	/// Only one screen object exists at a time: the old one is destroyed before the new prefab is
	/// instantiated.
	/// </summary>
	private void SetGameScene(GameScene scene)
	{
		if (runningScene != null)
		{
			Destroy (runningScene);
		}

		switch (scene) {
		case GameScene.MAINMENU:
			runningScene = GetGameSceneInstance (MainMenu);
			break;

		case GameScene.CHARACTERSELECTION:
			runningScene = GetGameSceneInstance (CharacterSelection);
			break;

		case GameScene.SELECTION:
			runningScene = GetGameSceneInstance (Selection);
			break;

		case GameScene.BURGER:
			runningScene = GetGameSceneInstance (Burger);
			break;

		case GameScene.BIRYANI:
			runningScene = GetGameSceneInstance (Biryani);
			break;

		case GameScene.CUPCAKE:
			runningScene = GetGameSceneInstance (Cupcake);
			break;

		case GameScene.PASTA:
			runningScene = GetGameSceneInstance (Pasta);
			break;

		case GameScene.PIZZA:
			runningScene = GetGameSceneInstance (Pizza);
			break;

		case GameScene.SOUP:
			runningScene = GetGameSceneInstance (Soup);
			break;

		case GameScene.KABAB:
			runningScene = GetGameSceneInstance (Kabab);
			break;

		case GameScene.OMLETE:
			runningScene = GetGameSceneInstance (Omlete);
			break;

		case GameScene.DUMPLING:
			runningScene = GetGameSceneInstance (Dumpling);
			break;
		case GameScene.CHINESERICE:
			runningScene = GetGameSceneInstance (ChineseRice);
			break;
		}

		// The scene is pushed even when it equals the current top, so repeated replacements stack
		// up.
		navigationStack.Push (scene);
		runningScene.SetActive (true);
	}

	private GameObject GetGameSceneInstance (GameObject prefab)
	{
		GameObject instance = (GameObject)Instantiate (prefab);
		// Unity names instances with a (Clone) suffix; copying the prefab name keeps the screen's
		// name unchanged.
		instance.name = prefab.name;
		// Every screen prefab needs a Canvas on its root, whose world camera is pointed at the
		// main camera.
		instance.GetComponent<Canvas>().worldCamera=Camera.main;

		return instance;
	}

	public void ReplaceScene (GameScene scene)
	{
		SetGameScene (scene);
	}

	/// <summary>
	/// Starts a fresh history: afterwards the stack holds only the new screen.
	/// </summary>
	public void ReplaceSceneWithClear (GameScene scene)
	{
		navigationStack.Clear ();
		SetGameScene (scene);

	}

	private void OnBackKeyPressed(){
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Example: going from main menu to character selection, then selection, then burger
			// leaves four entries. Escape clears them and opens selection, leaving one entry.
			// Pressing it again goes to character selection, then main menu, then quits.
			switch ((GameScene)navigationStack.Peek()) {
			case GameScene.MAINMENU:
				Application.Quit ();
				break;

			case GameScene.CHARACTERSELECTION:
				navigationStack.Clear ();
				ReplaceScene (GameScene.MAINMENU);
			
				break;
				
			case GameScene.SELECTION:
				navigationStack.Clear ();
				ReplaceScene (GameScene.CHARACTERSELECTION);
				
				break;
				
			case GameScene.BURGER:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
				
			case GameScene.BIRYANI:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
				
			case GameScene.CUPCAKE:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
				
			case GameScene.PASTA:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
				
			case GameScene.PIZZA:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
				
			case GameScene.SOUP:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;

			case GameScene.KABAB:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;

			case GameScene.OMLETE:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;

			case GameScene.DUMPLING:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
			case GameScene.CHINESERICE:
				navigationStack.Clear ();
				ReplaceScene (GameScene.SELECTION);
				
				break;
			}
		}
	}
}
