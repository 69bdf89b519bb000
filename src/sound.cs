/*
 * Trigger and start scripts that play this object's audio source when an object tagged Player
 * enters, some after a delay and some stopping it after a set time; sound5 plays as soon as it
 * starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sound : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// The collider stays on, so re-entering within 1.6 s restarts the clip, and the
			// earlier wait still stops it.
			audio.Play();
			yield return new WaitForSeconds(1.6f);
			audio.Stop();
		}
	}
}
[System.Serializable]
public class sound1 : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Playback starts 1.6 s after entry and is never stopped here.
			yield return new WaitForSeconds(1.6f);
			audio.Play();
		}
	}
}
[System.Serializable]
public class sound2 : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Disabled so the clip plays only on the first entry.
			collider.enabled = false;
			audio.Play();
		}
	}
}
[System.Serializable]
public class sound3 : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			yield return new WaitForSeconds(1);
			audio.Play();
		}
	}
}
[System.Serializable]
public class sound4 : MonoBehaviour
{
	public void Start ()
	{
	}
	public void Update ()
	{
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			audio.Play();
			// Playback is cut off after 2.5 s.
			yield return new WaitForSeconds(2.5f);
			audio.Stop();
		}
	}
}
[System.Serializable]
public class sound5 : MonoBehaviour
{
	public void Start ()
	{
		audio.Play();
	}
	public void Update ()
	{
	}
}
