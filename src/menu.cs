/*
 * Scene-flow scripts: click buttons either quit the application or load a fixed scene, timers load
 * the next scene after a set delay, and triggers load a level when an object tagged Player enters.
 * Triggers turn their collider off before any wait, so the load is requested only once. Timers
 * start counting when their object starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class QuitOrFollowButton : MonoBehaviour
{
	public bool isQuit = false;
	public void OnMouseEnter ()
	{
	}
	public void OnMouseExit ()
	{
	}
	/// <summary>
	/// Runs when a mouse press on this object's collider is released; isQuit, set in the inspector,
	/// chooses quitting over loading following.
	/// </summary>
	public void OnMouseUp ()
	{
		if (isQuit)
		{
			Application.Quit();
		}
		else
		{
			Application.LoadLevel("following");
		}
	}
	public void Update ()
	{
	}
}
[System.Serializable]
public class StoryLoader : MonoBehaviour
{
	/// <summary>
	/// Waits 3 s after start, then loads story.
	/// </summary>
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("story");
	}
}
[System.Serializable]
public class LoreButton : MonoBehaviour
{
	public bool isQuit = false;
	public void OnMouseEnter ()
	{
	}
	public void OnMouseExit ()
	{
	}
	public void OnMouseUp ()
	{
		if (isQuit)
		{
			Application.Quit();
		}
		else
		{
			Application.LoadLevel("lore");
		}
	}
	public void Update ()
	{
	}
}
/// <summary>
/// Same behaviour as LoreButton: it quits when isQuit is set, otherwise it loads lore.
/// </summary>
[System.Serializable]
public class LoreButtonAlt : MonoBehaviour
{
	public bool isQuit = false;
	public void OnMouseEnter ()
	{
	}
	public void OnMouseExit ()
	{
	}
	public void OnMouseUp ()
	{
		if (isQuit)
		{
			Application.Quit();
		}
		else
		{
			Application.LoadLevel("lore");
		}
	}
	public void Update ()
	{
	}
}
[System.Serializable]
public class Level1Trigger : MonoBehaviour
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
			// text1 shows during the 0.6 s before lv1 loads.
			this.text1.SetActive(true);
			collider.enabled = false;
			yield return new WaitForSeconds(0.6f);
			Application.LoadLevel("lv1");
		}
	}
}
[System.Serializable]
public class MenuDelayLoader : MonoBehaviour
{
	/// <summary>
	/// Loads Menu 3 s after this object starts.
	/// </summary>
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Menu");
	}
}
[System.Serializable]
public class Level3Trigger : MonoBehaviour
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
			// text1 is visible for only 0.3 s before lv3 loads.
			this.text1.SetActive(true);
			collider.enabled = false;
			yield return new WaitForSeconds(0.3f);
			Application.LoadLevel("lv3");
		}
	}
}
[System.Serializable]
public class ExitTrigger : MonoBehaviour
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
			// Loads exit in the same frame as entry, with no delay.
			collider.enabled = false;
			Application.LoadLevel("exit");
		}
	}
}
[System.Serializable]
public class FinalSceneTimer : MonoBehaviour
{
	public IEnumerator Start ()
	{
		// Loads final 53 s after this object starts.
		yield return new WaitForSeconds(53);
		Application.LoadLevel("final");
	}
}
[System.Serializable]
public class CreditButton : MonoBehaviour
{
	public bool isQuit = false;
	public void OnMouseEnter ()
	{
	}
	public void OnMouseExit ()
	{
	}
	/// <summary>
	/// Loads credit unless isQuit is set.
	/// </summary>
	public void OnMouseUp ()
	{
		if (isQuit)
		{
			Application.Quit();
		}
		else
		{
			Application.LoadLevel("credit");
		}
	}
	public void Update ()
	{
	}
}
