/*
 * Adds an AudioSource to a button's object and plays the assigned clip once on every click of that
 * button. The object is kept alive across scene loads.
 */
using UnityEngine;

using UnityEngine.UI;
[RequireComponent(typeof(Button))]

public class ClickSound : MonoBehaviour {

	public AudioClip sound;
	/// <summary>
	/// Both properties call GetComponent on each access, so source finds the AudioSource that Start
	/// adds.
	/// </summary>
	Button button{ get { return GetComponent<Button>(); }}
	AudioSource source{ get { return GetComponent<AudioSource>(); }}


	// Use this for initialization
	void Start () {
		
		gameObject.AddComponent<AudioSource>();
		source.clip = sound;
		source.playOnAwake = false;

		button.onClick.AddListener(()=>

		{
			PlaySound();
		});
	}

	void Awake()
	{
		DontDestroyOnLoad (gameObject);
	}

	void PlaySound()
	{
		source.PlayOneShot (sound);

	}	
		
}
