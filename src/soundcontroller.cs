/*
 * Plays menu and gameplay sound effects through a single AudioSource. Each method swaps in its
 * clip and calls Play, so starting one sound cuts off the one playing.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour {
	
	
	
	public AudioClip menumiddle;
	public AudioClip levelcompletesound;
	public AudioClip levelfailsound;
	
	public AudioClip bowpullsound;
	public AudioClip bowreleasesound;
	public AudioClip arrowhitsound;
	public AudioClip bottleblastsound;
	public AudioClip potblast;
	
	
	/// <summary>
	/// Static, so every instance shares it. bowpull sounds only once until bowreleasee sets the
	/// flag back to true.
	/// </summary>
	public static bool bowBool = true;
	
	
	
	
	
	public void levelcompletesoundd()
	{
		audio.clip = levelcompletesound;
		audio.Play();	
	}
	
	public void levelfailsoundd()
	{
		audio.clip = levelfailsound;
		audio.Play();	
	}
	
	
	
	public void bowpull()
	{
		if(bowBool)
		{
		bowBool = false;
		audio.clip = bowpullsound;
		audio.Play();
		}
	}
	
	public void bowreleasee()
	{
		audio.clip = bowreleasesound;
		audio.Play();
		bowBool = true;
	}
	
	public void playArrowHitSound() {
		audio.clip = arrowhitsound;
		audio.Play();
	}
	
	public void playBottleBlastSound() {
		audio.clip = bottleblastsound;
		audio.Play();
	}
	
	public void playPotBlastSound() {
		audio.clip = potblast;
		audio.Play();
	}
}
