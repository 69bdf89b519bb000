/*
 * Hides slender and text at start; on player entry it shows both for one second, then hides the
 * text and destroys slender.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SlenderJC : MonoBehaviour
{
	public GameObject slender;
	public GameObject text;
	public void Start ()
	{
		slender.SetActive(false);
		this.text.SetActive(false);
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Turned off first so the one-second sequence runs only once.
			collider.enabled = false;
			this.text.SetActive(true);
			slender.SetActive(true);
			yield return new WaitForSeconds(1);
			this.text.SetActive(false);
			Destroy(slender);
		}
	}
}
