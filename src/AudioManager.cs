/*
 * Routes all game sound through one shared instance: a single music source carries the in-game
 * track, the environment loop, or the victory or defeat clip, while callers hand their own effect
 * sources to the Play and Stop overloads. Awake loads the isMusic and isSoundFX flags from the
 * saved profile, and the Turn methods save each change back. When music is off but effects are on,
 * the music source plays the environment loop instead of going silent. Looping effect sources are
 * recorded with their starting volume so LoopSounds can mute them and later restore them.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{  
    public static AudioManager instance;
	
	public bool isMusic;
	public bool isSoundFX;
    
    public AudioClip ingameMusic;
	public AudioClip environmentSound;
	
	public AudioClip victoryMusic;
	public AudioClip defeatMusic;

	public AudioSource selfSource;

	public AudioSource musicSource;
    
    private Transform audioListener;


    public float dopplerLevel = 1.0f;
    public float minDistance = 3.0f;
    public float maxDistance = 22.0f;
    
    //keeping track of currently looping sounds
    private System.Collections.Generic.Dictionary<AudioSource, float> sourcesPlaying =
        new System.Collections.Generic.Dictionary<AudioSource, float>();
    
    //original musicSource.volume
	private float originalMusicVolume;


    void OnDestroy()
    {
        // Clears the static reference only when this object owns it, so destroying a duplicate
        // leaves the live instance in place.
        if (instance == this)
            instance = null;
    }
    //ON AWAKE SET UP REFERENCE SCRIPT, SET MUSIC
    public void Awake()
	{
        //REFERENCE SET UP
		if (instance == null)
        {
			instance = this;
        }
        else
        {
			Destroy(gameObject);
        }
        
        // Captured before the Turn calls below, because TurnOffMusic sets the volume to zero and
        // the later restores read this stored level.
        originalMusicVolume = musicSource.volume;

		// Change music
		musicSource.clip = ingameMusic;


        // Sound ON/OFF "bool" setup
        if (Profile.instance.RestoreInt(SaveKey.CONFIG_SOUNDFX_OFF) == 1)
		{
            TurnOffSoundFX();
        }
		else
		{
            TurnOnSoundFX();
        }
        
        // A saved 1 means off. Effects are applied first, so TurnOffMusic already sees the final
        // isSoundFX value when it decides whether to start the environment loop.
        if (Profile.instance.RestoreInt(SaveKey.CONFIG_MUSIC_OFF) == 1)
		{
            TurnOffMusic();
        }
		else
		{
            TurnOnMusic();
        }

        // Without this object, audioListener stays null and Play skips its distance check.
        if (GameObject.Find("AudioListener") != null)
            audioListener = GameObject.Find("AudioListener").transform;

    }
    
    ///<Summary>
    /// default call for music
    /// </Summary>
    public void PlayMusic()
    {
        musicSource.loop = true;
        musicSource.clip = ingameMusic;
        musicSource.Play();

        // With music off, the in-game track keeps playing at zero volume unless effects are on and
        // an environment clip exists, in which case that clip replaces the track at the stored
        // volume.
        if (!isMusic)
		{
            musicSource.volume = 0.0f;
            if (environmentSound != null && isSoundFX)
            {
                musicSource.loop = true;
                musicSource.clip = environmentSound;
                musicSource.volume = originalMusicVolume;
                musicSource.Play();
            }
        }
    }

    /// <summary>
    /// Plays the chosen clip once on the music source without checking isMusic, so it keeps
    /// whatever volume earlier calls left there.
    /// </summary>
    public void PlayVictory(bool victory)
    {
        StopMusic();
        musicSource.loop = false;
        if ( victory)
            musicSource.clip = victoryMusic;
        else
            musicSource.clip = defeatMusic;
        musicSource.Play();
    }

    public void StopMusic()
    {
        musicSource.Stop();
    }

    #region PLAY
    //WITHOUT FADE

    public void Play(AudioSource source, bool isLoop, bool ignoreDistance)
    {
        Play(source, source.clip, isLoop, ignoreDistance);
    }

    public void Play(AudioClip clip)
    {
        Play(this.selfSource , clip, false, true);
    }

    public void Play(AudioSource source, bool ignoreDistance)
    {
        Play(source, null, false, ignoreDistance);
    }

    public void Play(AudioSource source)
    {
        Play(source, null, false);
    }

    public void Play(AudioSource source, AudioClip clip, bool isLoop)
    {
        Play(source, clip, isLoop, false);
    }

    /// <summary>
    /// All the overloads end here. Nothing plays while effects are off, and a null source is
    /// ignored. Unless ignoreDistance is set, a source more than 5 units from the listener is
    /// skipped, so one at distance 6 returns early. A null clip keeps the clip already on the
    /// source.
    /// </summary>
    public void Play(AudioSource source, AudioClip clip, bool isLoop, bool ignoreDistance)
    {
        if (!isSoundFX)
        {
            return;
        }
        if (source != null)
        {
            if (!ignoreDistance && audioListener != null && Vector3.Distance(audioListener.position, source.transform.position) > 5)
            {
                return;
            }
            // Volume is recorded only on the first looping play, and LoopSounds restores that
            // value later.
            if (isLoop && !sourcesPlaying.ContainsKey(source))
            {
                sourcesPlaying.Add(source, source.volume);
            }

            if (clip != null)
            {
                source.clip = clip;
            }
            source.loop = isLoop;
            source.Play();
        }
    }

    public void SetVolume(AudioSource source, float volume)
    {
        source.volume = volume;
    }

    void StopForceClear(AudioSource source)
    {
        Stop(source, true);
    }

    /// <summary>
    /// The source leaves the loop record even when it is silent. Its clip is cleared only if it was
    /// still playing.
    /// </summary>
    public void Stop(AudioSource source, bool clearClip)
    {
        if (source == null)
        {
            return;
        }

        if (sourcesPlaying.ContainsKey(source))
        {
            sourcesPlaying.Remove(source);
        }

        if (!source.isPlaying)
        {
            return;
        }

        source.Stop();

        if (clearClip)
        {
            source.clip = null;
        }
    }

    //WITH FADE
    public void Stop(AudioSource source, bool clearClip, bool fade)
    {
        if (!fade)
        {
            Stop(source, clearClip);
            return;
        }

        // The tween drives the volume to zero, so the current level travels in the struct and
        // StopFade puts it back after stopping, letting the source replay at its old level.
        FadeStruct info = new FadeStruct();

        info.clearClip = clearClip;
        info.source = source;
        info.volume = source.volume;

        // A silent source gets no tween, so StopFade never runs for it.
        if (source.isPlaying)
            iTween.AudioTo(gameObject, iTween.Hash("audiosource", source,
                                               "volume", 0.00f,
                                               "time", 0.3f, "oncomplete", "StopFade", "oncompleteparams", info,
                                               "easetype", iTween.EaseType.linear));

    }

    public void Stop(AudioSource source, bool clearClip, bool fade, float fadeTime)
    {

        if (!fade)
        {
            Stop(source, clearClip);
            return;
        }

        FadeStruct info = new FadeStruct();

        info.clearClip = clearClip;
        info.source = source;
        info.volume = source.volume;

        if (source.isPlaying)
            iTween.AudioTo(gameObject, iTween.Hash("audiosource", source,
                                               "volume", 0.00f,
                                               "time", fadeTime, "oncomplete", "StopFade", "oncompleteparams", info,
                                               "easetype", iTween.EaseType.linear));

    }
    /// <summary>
    /// iTween calls this by name when the fade ends and passes in the struct given as
    /// oncompleteparams.
    /// </summary>
    void StopFade(FadeStruct info)
	{
		info.source.volume = (info.volume);
		Stop (info.source, info.clearClip);
	}

    public void FadeOutSource(AudioSource source)
    {
        Stop(source, true);
    }

    // Mute/restore looping sounds
    public void LoopSounds(bool turnOn)
    {

        // Muting sets the volume to 0 instead of stopping, so each loop keeps its position. A
        // restore while effects are off mutes again.
        foreach (var source in sourcesPlaying.Keys)
        {
            if (turnOn && isSoundFX)
            {
                source.volume = sourcesPlaying[source];
            }
            else
            {
                source.volume = 0;
            }
        }
    }
    #endregion

    public void TurnOnSoundFX()
    {
        Profile.instance.Save(SaveKey.CONFIG_SOUNDFX_OFF, 0, true);
        isSoundFX = true;

        // With music off, the environment loop takes over the music source at twice the stored
        // level, so a stored 0.2 becomes 0.4.
        if (environmentSound != null && !isMusic)
        {
            musicSource.loop = true;
            musicSource.clip = environmentSound;
            musicSource.Play();
            musicSource.volume = originalMusicVolume * 2.0f;
        }
    }

    public void TurnOffSoundFX()
    {
        Profile.instance.Save(SaveKey.CONFIG_SOUNDFX_OFF, 1, true);
        isSoundFX = false;
        if (environmentSound != null && musicSource.clip == environmentSound)
        {
            musicSource.volume = 0;
        }
    }

    public void TurnOnMusic()
    {
        Profile.instance.Save(SaveKey.CONFIG_MUSIC_OFF, 0, true);

        isMusic = true;
        musicSource.volume = originalMusicVolume;

        // If the environment loop was standing in for music, the source switches back to the
        // in-game track.
        if (musicSource.isPlaying && musicSource.clip == environmentSound)
        {
            musicSource.clip = ingameMusic;
            musicSource.Play();
        }
    }

    public void TurnOffMusic()
    {
        Profile.instance.Save(SaveKey.CONFIG_MUSIC_OFF, 1, true);

        isMusic = false;
        musicSource.volume = 0;
       
        if (environmentSound != null && isSoundFX)
        {
            musicSource.loop = true;
            musicSource.clip = environmentSound;
            musicSource.volume = originalMusicVolume;
            musicSource.Play();
        }

    }

    #region STRUCT

    /// <summary>
    /// Carries a source, its pre-fade volume and its clear flag through iTween to StopFade.
    /// </summary>
    public struct FadeStruct
    {
        public AudioSource source;
        public float volume;
        public bool clearClip;
    }
    #endregion
}
