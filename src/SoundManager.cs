using UnityEngine;

public class SoundManager : MonoBehaviour
{

	// Plays the click of a button.
	public void playSound ()
	{
		GetComponent<AudioSource>().Play();
	}
}
