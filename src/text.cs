/*
 * Three triggers that show a text object when an object tagged Player enters, disable their
 * collider so this happens once, and hide the text again after a delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class text : MonoBehaviour
{
	public GameObject text1;
	public void Start ()
	{
		this.text1.SetActive(false);
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Disabled before the wait so re-entry cannot start an overlapping show.
			collider.enabled = false;
			this.text1.SetActive(true);
			yield return new WaitForSeconds(3);
			this.text1.SetActive(false);
		}
	}
}
[System.Serializable]
public class text1 : MonoBehaviour
{
	public GameObject Dialogue;
	public void Start ()
	{
		Dialogue.SetActive(false);
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			collider.enabled = false;
			// Dialogue is visible from 0.6 s to 2.2 s after entry.
			yield return new WaitForSeconds(0.6f);
			Dialogue.SetActive(true);
			yield return new WaitForSeconds(1.6f);
			Dialogue.SetActive(false);
		}
	}
}
[System.Serializable]
public class text2 : MonoBehaviour
{
	public GameObject text1;
	public void Start ()
	{
		this.text1.SetActive(false);
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			collider.enabled = false;
			this.text1.SetActive(true);
			// Held for 6 s, twice as long as in text.
			yield return new WaitForSeconds(6);
			this.text1.SetActive(false);
		}
	}
}
