/*
 * Plays the game's sound effects and background music through separate AudioSource fields, and
 * exposes itself as a static instance set in Awake. ChangeMusic picks a source by the Music value
 * and loads the matching clip from audioList. BestMusic, BreakMusic and TipsMusic replay whatever
 * clip their source already holds. The key flag, flipped by LockAudio, silences these effect
 * calls, while BgmPlay ignores it and toggles the background source between paused and playing.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioSource _gameSource;

    public AudioSource _cupSource;
    public AudioSource _brickSource;
    public AudioSource _btnSource;
    public AudioSource _bestSource;
    public AudioSource _breakSource;
    public AudioSource _tipsSource;
    public List<AudioClip> audioList;

    /// <summary>
    /// Cup, Brick and Key cast to 0, 1 and 2, and those numbers index audioList, so the list needs
    /// a clip at each index used.
    /// </summary>
    public enum Music
    {
        Cup,
        Brick,
        Key
    }

    /// <summary>
    /// Starts true in Awake, so effects are audible until LockAudio is first called.
    /// </summary>
    private bool key;

    private void Awake()
    {
        instance = this;
        key=true;
    }

    public void ChangeMusic(Music music)
    {
        if(key)
        {
            if(music==Music.Cup)
            {
                if(_cupSource!=null)
                {
                    _cupSource.clip = audioList[(int)music];
                    _cupSource.Play();
                }
            }
            else if(music==Music.Brick)
            {
                if(_brickSource!=null)
                {
                    _brickSource.clip = audioList[(int)music];
                    _brickSource.Play();
                }
            }
            else
            {
                // Key, and any value beyond Brick, plays through the button source.
                if(_btnSource!=null)
                {
                    _btnSource.clip = audioList[(int)music];
                    _btnSource.Play();
                }
            }
        }
    }

    public void BgmPlay()
    {
        if(_gameSource!=null)
        {
            if(_gameSource.isPlaying)
            {
                _gameSource.Pause();
            }
            else
            {
                _gameSource.Play();
            }
        }
    }

    public void LockAudio()
    {
        if(key)
        {
          key=false;
        }
        else
        {
            key=true;
        }
    }

    public void BestMusic()
    {
        if(key)
        {
            _bestSource.Play();
        }
    }

    public void BreakMusic()
    {
        if(key)
        {
            _breakSource.Play();
        }
    }

    public void TipsMusic()
    {
        if(key)
        {
            _tipsSource.Play();
        }
    }
}
