/*
 * Plays music and sound effects from a pool of AudioSources on one object, which starts with four
 * sources and an AudioListener. Awake loads every clip by resource path before calling the base
 * Awake. Each Play method takes an idle source from GetSource, sets its clip, looping and usually
 * its volume, then starts it. A looping theme keeps its source until StopAll, so later effects use
 * other sources or grow the pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SoundManager : Singleton<SoundManager> {
	public AudioClip gameEnd;
	public AudioClip theme;
	public AudioClip menu;
	public AudioClip falling1;
	public AudioClip falling2;
	public List<AudioClip> pops;
	public AudioClip yay;
	public AudioClip yay2;
	public AudioClip partyBlower;
	public AudioClip applause1;
	public AudioClip applause2;
	public AudioClip grunt;

	/// <summary>
	/// The pool only grows: GetSource appends a new source whenever every existing one is playing,
	/// and nothing removes entries.
	/// </summary>
	protected List<AudioSource> sources;
	protected AudioListener listener;

	void Awake() {
		sources = new List<AudioSource>();

		for(int i = 0; i < 4; i++) {
			AudioSource source = gameObject.AddComponent<AudioSource>();
			sources.Add(source);
		}

		listener = gameObject.AddComponent<AudioListener>();

		falling1 = ResourceTools.Instantiate<AudioClip>("Audio/falling1");
		falling2 = ResourceTools.Instantiate<AudioClip>("Audio/falling2");
		theme = ResourceTools.Instantiate<AudioClip>("Audio/theme_music");
		menu = ResourceTools.Instantiate<AudioClip>("Audio/menu");
		gameEnd = ResourceTools.Instantiate<AudioClip>("Audio/game_end");

		pops = new List<AudioClip>();
		pops.Add(ResourceTools.Instantiate<AudioClip>("Effects/pop1"));
		pops.Add(ResourceTools.Instantiate<AudioClip>("Effects/pop2"));
		pops.Add(ResourceTools.Instantiate<AudioClip>("Effects/pop3"));
		pops.Add(ResourceTools.Instantiate<AudioClip>("Effects/pop4"));
		pops.Add(ResourceTools.Instantiate<AudioClip>("Effects/pop5"));
		pops.Add(ResourceTools.Instantiate<AudioClip>("Effects/pop6"));

		yay = ResourceTools.Instantiate<AudioClip>("Effects/yay");
		yay2 = ResourceTools.Instantiate<AudioClip>("Effects/yay2");

		partyBlower = ResourceTools.Instantiate<AudioClip>("Effects/party_blower");

		applause1 = ResourceTools.Instantiate<AudioClip>("Effects/applause1");
		applause2 = ResourceTools.Instantiate<AudioClip>("Effects/applause2");

		grunt = ResourceTools.Instantiate<AudioClip>("Effects/grunt");

		base.Awake();
	}

	public void PlayMenuTheme() {
		AudioSource source = GetSource();
		source.clip = menu;
		source.loop = true;
		source.volume = .15f;
		source.Play();
	}

	public void PlayGameTheme() {
		AudioSource source = GetSource();
		source.clip = theme;
		source.loop = true;
		source.volume = .1f;
		source.Play();
	}

	public void PlayFalling() {
		AudioSource source = GetSource();
		// Volume is not set here or in PlayEnding, so the clip plays at whatever volume the reused
		// source last had, or the default volume of a new source.
		source.clip = (UnityEngine.Random.value <  .5f) ? falling1 : falling2;
		source.loop = false;
		source.Play();
	}

	public void PlayPop(int i) {
		AudioSource source = GetSource();
		// The modulo wraps the index over the six loaded pops, so i = 7 selects pops[1]. The
		// argument i must be non-negative.
		source.clip = pops[i % pops.Count];
		source.loop = false;
		source.volume = .2f;
		source.Play();
	}

	public void PlayYay() {
		AudioSource source = GetSource();
		source.clip = (UnityEngine.Random.value <  .5f) ? yay : yay2;
		source.loop = false;
		source.volume = .1f;
		source.Play();
	}

	public void PlayPartyBlower() {
		AudioSource source = GetSource();
		source.clip = partyBlower;
		source.loop = false;
		source.volume = .15f;
		source.Play();
	}

	public void PlayApplause() {
		AudioSource source = GetSource();
		source.clip = (UnityEngine.Random.value <  .5f) ? applause1 : applause2;
		source.loop = false;
		source.volume = .15f;
		source.Play();
	}

	public void PlayEnding() {
		AudioSource source = GetSource();
		source.clip = gameEnd;
		source.loop = false;
		source.Play();
	}

	public void PlayGrunt() {
		AudioSource source = GetSource();
		source.clip = grunt;
		source.loop = false;
		// Pitch varies with each grunt, and GetSource resets pitch to 1 when the source is next
		// reused, so the change does not carry over to other sounds.
		source.pitch = UnityEngine.Random.Range(.6f, 1.6f);
		source.volume = .1f;
		source.Play();
	}

	/// <summary>
	/// Looping themes are stopped as well, which frees every source for reuse.
	/// </summary>
	public void StopAll() {
		for(int i = 0; i < sources.Count; i++) {
			sources[i].Stop();
		}
	}

	/// <summary>
	/// Picks the first idle source in list order, and if all of them are busy it adds a new
	/// AudioSource to the pool.
	/// </summary>
	private AudioSource GetSource() {
		AudioSource found = null;

		for(int i = 0; i < sources.Count; i++) {
			if(sources[i].isPlaying) continue;

			found = sources[i];
			break;
		}

		if(found == null) {
			found = gameObject.AddComponent<AudioSource>();
			sources.Add(found);
		}

		found.pitch = 1f;

		return found;
	}
}
