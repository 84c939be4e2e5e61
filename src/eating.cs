/*
 * Tapping the food hides its image and shows the eating face with a particle burst and a sound.
 * After two seconds it restores the face and removes the food.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// este script maneja la acciones de comer
/// </summary>

public class eating : MonoBehaviour {

    public GameObject eatingFace;
    public GameObject lips;

    public GameObject eatingParticle;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        if (!gameObject.GetComponent<UnityEngine.UI.Image>().enabled)
            return;
        gameObject.GetComponent<UnityEngine.UI.Image>().enabled = false;
        eatingFace.SetActive(true);
        lips.SetActive(false);
        // The particle is spawned at a fixed world point, not at the food's own position.
        showparticle(eatingParticle, new Vector2(-0.24f, -0.09f));

        StartCoroutine(wait());

        SoundManager.instance.PlayEatingSound();
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
        eatingFace.SetActive(false);
        lips.SetActive(true);
        // Deactivating the food object ends the interaction, so it can be eaten only once.
        gameObject.SetActive(false);
    }
    private void showparticle(GameObject part, Vector2 point)
    {
        Instantiate(part, point, Quaternion.identity);
    }
}
