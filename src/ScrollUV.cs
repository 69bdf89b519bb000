/*
 * Scrolls this renderer's main texture each frame by elapsed time times speed; at 4 s with speed
 * 0.5, both offsets are 2.
 */
using UnityEngine;

[System.Serializable]
public class ScrollUV : MonoBehaviour
{
	public float scrollSpeed_X  = 0.5f;
	public float scrollSpeed_Y  = 0.5f;
	public void Update ()
	{
		var offset_x  = Time.time * scrollSpeed_X;
		var offset_y  = Time.time * scrollSpeed_Y;
		renderer.material.mainTextureOffset = new Vector2(offset_x,offset_y);
	}
}
