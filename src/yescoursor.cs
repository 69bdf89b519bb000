/*
 * Shows the mouse cursor once, when this object starts.
 */
using UnityEngine;

[System.Serializable]
public class yescoursor : MonoBehaviour
{
	public void Start ()
	{
		Screen.showCursor = true;
	}
	public void Update ()
	{
	}
}
