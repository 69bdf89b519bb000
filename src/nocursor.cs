/*
 * Hides the mouse cursor once, when this object starts.
 */
using UnityEngine;

[System.Serializable]
public class nocursor : MonoBehaviour
{
	public void Start ()
	{
		Screen.showCursor = false;
	}
	public void Update ()
	{
	}
}
