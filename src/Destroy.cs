/*
 * Hides the trash object whenever an object tagged Player enters this trigger; nothing else
 * happens.
 */
using UnityEngine;

[System.Serializable]
public class Destroy : MonoBehaviour
{
	public GameObject trash;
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
			trash.SetActive(false);
		}
	}
}
