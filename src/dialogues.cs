/*
 * Four trigger scripts each play a short scripted scene when an object tagged Player enters: they
 * hide their objects in Start, reveal them on entry, and hide the text again after timed waits.
 * Each one disables its own collider on entry, so its scene plays once. FlashDialogue also enables
 * the collider on talk1, so whatever responds to the player on that object can fire only after
 * this trigger has.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dialouges4 : MonoBehaviour
{
	public GameObject text1;
	public GameObject talk3;
	public void Start ()
	{
		this.text1.SetActive(false);
		talk3.SetActive(false);
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			talk3.SetActive(true);
			collider.enabled = false;
			this.text1.SetActive(true);
			yield return new WaitForSeconds(3);
			this.text1.SetActive(false);
		}
	}
	public void Update ()
	{
	}
}
[System.Serializable]
public class dialouges5 : MonoBehaviour
{
	public GameObject text1;
	public GameObject talk3;
	public GameObject robe;
	public GameObject Key;
	public void Start ()
	{
		this.text1.SetActive(false);
		talk3.SetActive(false);
		Key.SetActive(false);
		robe.SetActive(false);
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// talk3, Key and robe stay on after the scene; only text1 is hidden again.
			talk3.SetActive(true);
			Key.SetActive(true);
			robe.SetActive(true);
			collider.enabled = false;
			this.text1.SetActive(true);
			yield return new WaitForSeconds(3);
			this.text1.SetActive(false);
		}
	}
	public void Update ()
	{
	}
}
[System.Serializable]
public class dialouges8 : MonoBehaviour
{
	public GameObject text1;
	public GameObject text2;
	public GameObject talk2;
	public GameObject obj;
	public GameObject obj2;
	public void Start ()
	{
		this.text1.SetActive(false);
		this.text2.SetActive(false);
		talk2.SetActive(false);
		obj2.SetActive(false);
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Timeline from entry: text1 appears at 0 s, text2 and obj2 at 3 s, and text2 is
			// hidden at 6 s; obj stays hidden.
			audio.Play();
			obj.SetActive(false);
			talk2.SetActive(true);
			collider.enabled = false;
			this.text1.SetActive(true);
			yield return new WaitForSeconds(3);
			this.text2.SetActive(true);
			obj2.SetActive(true);
			this.text1.SetActive(false);
			yield return new WaitForSeconds(3);
			this.text2.SetActive(false);
		}
	}
	public void Update ()
	{
	}
}
[System.Serializable]
public class FlashDialogue : MonoBehaviour
{
	public GameObject flash1;
	public GameObject flash2;
	public GameObject obj;
	public GameObject obj2;
	public GameObject text1;
	public GameObject talk1;
	public void Start ()
	{
		flash1.SetActive(false);
		// flash2 and obj start visible and are swapped for flash1 and obj2 once the player enters.
		flash2.SetActive(true);
		obj.SetActive(true);
		obj2.SetActive(false);
		this.text1.SetActive(false);
		// Kept off until the player reaches this trigger.
		talk1.collider.enabled= false;
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			audio.Play();
			talk1.collider.enabled= true;
			obj.SetActive(false);
			flash1.SetActive(true);
			collider.enabled = false;
			flash2.SetActive(false);
			this.text1.SetActive(true);
			yield return new WaitForSeconds(3);
			obj2.SetActive(true);
			this.text1.SetActive(false);
		}
	}
	public void Update ()
	{
	}
}
