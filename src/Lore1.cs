/*
 * Loads scene hour twenty seconds after this object starts; Update does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Lore1 : MonoBehaviour
{
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(20);
		Application.LoadLevel("hour");
	}
	public void Update ()
	{
	}
}
