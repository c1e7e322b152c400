/*
 * On awake, activates either the first two or the last two of four bottles, with even odds for
 * each pair.
 */
using UnityEngine;

public class enablebottle : MonoBehaviour {
	public int random;
	public GameObject[] bottles;
	
	public void Awake () {
		random=Random.Range(0,2);
		if(random==0)
		{
			bottles[0].SetActive(true);
			bottles[1].SetActive(true);
		}
		else
		{
			bottles[2].SetActive(true);
			bottles[3].SetActive(true);
		}
	}
}
