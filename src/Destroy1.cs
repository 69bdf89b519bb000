/*
 * Hides the trash object four seconds after the player enters, disabling this trigger first so the
 * wait starts only once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Destroy1 : MonoBehaviour
{
	public GameObject trash;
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
			collider.enabled = false;
			yield return new WaitForSeconds(4);
			trash.SetActive(false);
		}
	}
}
