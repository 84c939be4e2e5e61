/*
 * Runs the main menu. It shows ads on start and reacts to its buttons by the name of the selected
 * object, either opening store pages or, for play, waiting two seconds and moving on to character
 * selection.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// This script handle the main menu and the action which will be performed in main menu
/// </summary>
public class MainMenuManager : MonoBehaviour 
{
    public GameObject particlePrefab;
    // Use this for initialization
    void Start () 
	{
        ConsoliAds.Instance.ShowBanner(0);
        ConsoliAds.Instance.ShowInterstitial(0);
    }
	
	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// All three buttons call this one handler, which tells them apart by the EventSystem's
	/// selected object, so a button must be selected when it is called.
	/// </summary>
	public void onGUI()
	{
		
		if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "playButton")
		{
            SoundManager.instance.PlaybtnSound();
            ConsoliAds.Instance.ShowInterstitial(1);
            showparticle(particlePrefab, new Vector2(0, .75f));
            StartCoroutine(wait());


		}
		
		
		if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "rateusButton")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookinggame");
        }
		
		if (UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name == "moreAppButton")
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
        }
	}

    IEnumerator wait()
    {
        // The two-second wait gives the sound and particle time to play before the menu screen is
        // replaced and destroyed.
        yield return new WaitForSeconds(2);
        SoundManager.instance.SetBackgroundMusicVolume(0.2f);
        NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
    }

    private void showparticle(GameObject part, Vector2 point)
    {
        Instantiate(part, point, Quaternion.identity);
    }
}
