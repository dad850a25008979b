/// Plays audio clips or sources based upon sound being enabled in the game settings.
using UnityEngine;

/// <summary>
/// Helpers that play sound only when the game setting allows it; null clips and sources are
/// ignored.
/// </summary>
public class AudioManager 
{
	/// <summary>
	/// Plays an audio clip.
	/// </summary>
	/// <param name='clip'>
	/// Clip.
	/// </param>
	public static void PlayClip(AudioClip clip)
	{
		PlayClip(clip, Vector3.zero, 1);
	}
	
	/// <summary>
	/// Plays an audio clip at a specific location
	/// </summary>
	/// <param name='clip'>
	/// The audio clip
	/// </param>
	/// <param name='location'>
	/// The location to play the clip.
	/// </param>
	public static void PlayClip(AudioClip clip, Vector3 location) {
		PlayClip(clip, location, 1);
	}

	public static void PlayClip(AudioClip clip, float volume) {
		if(GameSettings.IsSoundOn && clip != null){
			AudioSource.PlayClipAtPoint(clip, Vector3.zero, volume);
		}
	}
	
	public static void PlayClip(AudioClip clip, Vector3 location, float volume) {
		if(GameSettings.IsSoundOn && clip != null) {
			AudioSource.PlayClipAtPoint(clip, location, volume);
		}
	}


	/// <summary>
	/// Plays an audio source.
	/// </summary>
	/// <param name='source'>
	/// Source.
	/// </param>
	public static void PlaySource(AudioSource source)
	{
		// A source that is already playing is not restarted.
		if(GameSettings.IsSoundOn && source != null && !source.isPlaying)
			source.Play();
	}
	
	/// <summary>
	/// Pauses an audio source.
	/// </summary>
	/// <param name='source'>
	/// Source.
	/// </param>
	public static void PauseSource(AudioSource source)
	{
		// Unlike the others this ignores the sound setting and does not accept null.
		source.Pause();
	}
}
