/*
 * Keeps one background music object across scene loads: the first instance to wake becomes Current
 * and persists, later ones destroy themselves. On start it pauses playback when sound is off.
 */
using UnityEngine;

public class SingletonMusic : MonoBehaviour {
    private static SingletonMusic _Current = null;
 	
	public AudioSource MyAudioSource;
	
    public static SingletonMusic Current {
        get {
            return _Current;
        }
    } 
 
    void Awake() {
        if (_Current != null && _Current != this)   {
            Destroy(this.gameObject) ;
            return ;
        }

        _Current = this;
        DontDestroyOnLoad(this.gameObject);

    } 
	
	// Use this for initialization
	void Start () {
		Debug.Log("Car Trivia - Sound is: "+GameSettings.IsSoundOn);
		if(!GameSettings.IsSoundOn) {
			MyAudioSource.Pause();
		}
	}
}
