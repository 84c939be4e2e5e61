/*
 * Runs a shorter two-panel cooking scene with the same layout as the other cooking classes.
 * Buttons call OnFunctionalButton, which branches on the clicked object's name. Update shows
 * NextButton once all four pieces are inactive. That button stores the "biryani" PlayerPrefs flag
 * and loads character selection.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OmleteMaking : MonoBehaviour {

    private static OmleteMaking _instance;
    public static OmleteMaking Instance
    {
        get
        {
            if (_instance == null)
            {
                // This finds the scene's OmleteMaking on first access, which is null if none is
                // loaded, and keeps it across scene loads.
                _instance = FindObjectOfType<OmleteMaking>();
                if (_instance != null)
                    DontDestroyOnLoad(Instance.gameObject);
            }
            return _instance;
        }
    }

    public GameObject Baby, breakfast, eating, NextButton, part1, part2;

    /// <summary>
    /// Update indexes 0 to 3, so at least four entries are needed.
    /// </summary>
    public GameObject[] pieces;

    void Start()
    {
    }



    void Update()
    {
        // This is checked every frame. With all four pieces inactive, NextButton is shown and kept
        // on top of its siblings from then on.
        if (pieces[0].activeInHierarchy == false && pieces[1].activeInHierarchy == false && pieces[2].activeInHierarchy == false && pieces[3].activeInHierarchy == false)
        {
            NextButton.SetActive(true);
            NextButton.transform.SetAsLastSibling();
        }
    }

    private void ScaleToFunction(GameObject obj, float speed, float time, float scaleLevel, iTween.EaseType easeType, iTween.LoopType loopType)
    {
        Hashtable hash = new Hashtable();
        // The z component is 0, so only x and y are scaled.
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

    private void RotateToFunction(GameObject obj, float rotation, float speed, iTween.EaseType easeType, iTween.LoopType loop, string FuncName)
    {
        Hashtable rotate = new Hashtable();
        rotate.Add("z", rotation);
        rotate.Add("speed", speed);
        rotate.Add("easetype", easeType);
        rotate.Add("looptype", loop);
        // iTween invokes the method named by FuncName when the rotation completes.
        rotate.Add("oncomplete", FuncName);
        iTween.RotateTo(obj, rotate);
    }
 


    /// <summary>
    /// The name comparisons are case-sensitive. "nextButton" switches breakfast to eating, while
    /// "NextButton", shown by Update, ends the scene.
    /// </summary>
    public void OnFunctionalButton()
    {
        if (EventSystem.current.currentSelectedGameObject.name == "nextButton")
        {

            breakfast.SetActive(false);
            eating.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }

        if (EventSystem.current.currentSelectedGameObject.name == "nextStoveButton")
        {

            // nextStoveButton advances from part1 to part2. There is no branch that leaves part2.
            part1.SetActive(false);
            part2.SetActive(true);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(2);
        }





        if (EventSystem.current.currentSelectedGameObject.name == "NextButton")
        {
            // The key is set to 1 before the scene is replaced, so the next scene can read it.
            PlayerPrefs.SetInt ("biryani",1);
            NavigationManager.instance.ReplaceScene(GameScene.CHARACTERSELECTION);
            SoundManager.instance.PlayButtonClickSound();
            ConsoliAds.Instance.ShowInterstitial(3);
        }


    }
}
