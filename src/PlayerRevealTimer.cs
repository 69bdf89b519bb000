/*
 * Keeps the player object hidden for 5.7 seconds after start, then shows it and destroys this
 * object so the timer runs once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerRevealTimer : MonoBehaviour
{
	public GameObject player;
	public IEnumerator Start ()
	{
		player.SetActive(false);
		yield return new WaitForSeconds(5.7f);
		player.SetActive(true);
		Destroy(gameObject);
	}
	public void Update ()
	{
	}
}
