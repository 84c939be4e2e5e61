/*
 * Counts from 1 to 8 on screen, one step every two seconds, then swaps the timer for the spoon.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
/// <summary>
/// ste script maneja el contador de inicio
/// </summary>
public class counter : MonoBehaviour 
{
    public Text CounterText;
    int time = 0;


    public GameObject spoon;
    public GameObject timer;

    void Start()
    {
		// The first call is immediate, so the text shows 8 at 14 seconds and the spoon appears
		// about a second later.
		InvokeRepeating("Score", 0, 2);
    }
	void Score()
	{
		if (time != 8) 
		{
			time = time + 1;
			CounterText.text = time.ToString ();
		}

        if (time == 8)
        {
			StartCoroutine (wait ());

        }
       
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1);
        spoon.SetActive(true);
        timer.SetActive(false);
    }
}
