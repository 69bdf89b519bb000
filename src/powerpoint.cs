/*
 * Shows five objects one after another when the player enters: first at 0 s, second at 6, third at
 * 12, forth at 18 and fifth at 21. Each one hides the object before it, and fifth stays visible.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerPoint : MonoBehaviour
{
	public GameObject first;
	public GameObject second;
	public GameObject third;
	public GameObject forth;
	public GameObject fifth;
	
	public void Start ()
	{
		first.SetActive(false);
		second.SetActive(false);
		third.SetActive(false);
		forth.SetActive(false);
		fifth.SetActive(false);
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Disabled first so the sequence starts only once.
			collider.enabled = false;
			first.SetActive(true);
			yield return new WaitForSeconds(6);
			first.SetActive(false);
			second.SetActive(true);
			yield return new WaitForSeconds(6);
			second.SetActive(false);
			third.SetActive(true);
			yield return new WaitForSeconds(6);
			third.SetActive(false);
			forth.SetActive(true);
			yield return new WaitForSeconds(3);
			forth.SetActive(false);
			fifth.SetActive(true);
		}
	}
}
