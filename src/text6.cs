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
		if (( (Component)other).gameObject.tag == "Player")
		{
			( (Component)this).audio.Play();
			yield return new WaitForSeconds(1.6f);
			( (Component)this).audio.Stop();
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
		if (( (Component)other).gameObject.tag == "Player")
		{
			// Starts playback 1.6 seconds after entry, and on every entry.
			yield return new WaitForSeconds(1.6f);
			( (Component)this).audio.Play();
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
		if (( (Component)other).gameObject.tag == "Player")
		{
			( (Component)this).collider.enabled= false;
			( (Component)this).audio.Play();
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
		if (( (Component)other).gameObject.tag == "Player")
		{
			// One second delay before playback; it repeats on later entries.
			yield return new WaitForSeconds(1);
			( (Component)this).audio.Play();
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
		if (( (Component)other).gameObject.tag == "Player")
		{
			( (Component)this).audio.Play();
			// Plays for 2.5 seconds and then stops.
			yield return new WaitForSeconds(2.5f);
			( (Component)this).audio.Stop();
		}
	}
}
[System.Serializable]
public class sound5 : MonoBehaviour
{
	/// <summary>
	/// Plays the attached AudioSource as soon as the object starts.
	/// </summary>
	public void Start ()
	{
		( (Component)this).audio.Play();
	}
	public void Update ()
	{
	}
}
