/*
 * Loads scene lv2 two seconds after this object starts, with no input needed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Lore : MonoBehaviour
{
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel("lv2");
	}
	public void Update ()
	{
	}
}
