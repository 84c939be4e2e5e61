/*
 * Plays the intro. On start, iTween glides the character and the text to their end markers, and
 * four seconds later the whole intro object is switched off so the game underneath shows.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Este script controla la escena inicial
/// </summary>

public class StartScene : MonoBehaviour {

    public GameObject character;    // personaje 
    public GameObject text;    // texto

    public RectTransform characterEndPoint; //  punto final del personaje
    public RectTransform textEndPoint;  // punto final de texto


    public GameObject startScene;


    void Start() {
        // The character arrives almost at once (0.1 s) while the text takes a full second, so the
        // text trails in after it.
        MoveAction(character, characterEndPoint, .1f, iTween.EaseType.linear);
        MoveAction(text, textEndPoint, 1, iTween.EaseType.linear);
        StartCoroutine(wait());
    }

    void Update() {
    

    }
    //This function moves object along with the running animation on it
    private void MoveAction(GameObject obj, RectTransform pos, float time, iTween.EaseType actionType)
    {
        Hashtable iTweenProperties = new Hashtable();
        // Only the marker's world x and y are passed; z is not set here.
        iTweenProperties.Add("x", pos.position.x);
        iTweenProperties.Add("y", pos.position.y);
        iTweenProperties.Add("time", time);
        iTweenProperties.Add("easetype", actionType);
        iTween.MoveTo(obj, iTweenProperties);
    }

    IEnumerator wait()
    {
        // Four seconds covers both moves, the longest being one second, before the intro is
        // hidden.
        yield return new WaitForSeconds(4);
        startScene.SetActive(false);
    }
}
