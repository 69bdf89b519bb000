/*
 * Plays the named animation on the paper object when the player enters: the trigger sets a flag,
 * and Update plays the animation on the next frame and clears the flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PaperAnimationTrigger : MonoBehaviour
{
	public GameObject paper;
	public string paperanimation;
	public bool entertrigger;
	public void Start ()
	{
		entertrigger = false;
	}
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			entertrigger = true;
			// The collider stays live during this second, so entering again meanwhile queues
			// another play.
			yield return new WaitForSeconds(1);
			collider.enabled = false;
		}
	}
	public void Update ()
	{
		if (entertrigger)
		{
			paper.animation.Play(this.paperanimation);
			this.entertrigger = false;
		}
	}
}
