/*
 * Loops background music across scene loads and handles Escape as a two-press quit. Start sets
 * volume from SOUND_ON; the first copy, finding no BGMusic object, takes that name and replays its
 * clip forever. A first Escape fades out the dialog and arms quitting for three seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class music : MonoBehaviour
{
	private int quit;

	public GameObject dialog;

	private GameObject i_dialog;

	public virtual IEnumerator Start()
	{
		// Every copy makes its own dialog; only BGMusic's is kept alive across scene loads.
		this.i_dialog = (GameObject)UnityEngine.Object.Instantiate(this.dialog);
		if (PlayerPrefs.GetInt("SOUND_ON") == 0)
		{
			this.gameObject.audio.volume = 0;
		}
		else
		{
			this.gameObject.audio.volume = 1;
		}
		if (!GameObject.Find("BGMusic"))
		{
			UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
			UnityEngine.Object.DontDestroyOnLoad(this.i_dialog);
			this.gameObject.name = "BGMusic";
			while (true)
			{
				this.audio.PlayOneShot(this.audio.clip);
				// Waiting 11 seconds less than the clip length starts the next shot while the
				// previous one is still playing.
				yield return new WaitForSeconds(this.audio.clip.length - 11);
			}
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (this.quit == 1)
			{
				Application.Quit();
			}
			else if (this.quit == 0)
			{
				this.i_dialog.SendMessage("fadeOut");
				this.quit++;
				this.StartCoroutine(this.quitReset());
			}
			else
			{
				this.quit = 0;
			}
		}
	}

	public virtual IEnumerator quitReset()
	{
		yield return new WaitForSeconds(3);
		this.quit = 0;
	}
}
