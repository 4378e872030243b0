/*
 * Plays the game's music and sound effects through one AudioSource and stores the mute choice in
 * PlayerPrefs. Each Play method fires its clip with PlayOneShot, so clips overlap rather than
 * replace the source's own clip. Muting the source silences all of them at once.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{
    public AudioSource mySource;
    public AudioClip LoginMusic;
    public AudioClip LobbyMusic;
    public AudioClip Click;
    public AudioClip Shuffle;
    public AudioClip Audience;
    public AudioClip CardPlay;
    public AudioClip CardFold;
    public AudioClip EndTurnWin;
    public AudioClip EndTurnLose;
    public AudioClip GameOverWin;
    public AudioClip GameOverLose;

    // Use this for initialization
    void Start()
    {

    }

    public void PlayLoginMusic()
    {
        // Login and lobby music also go through PlayOneShot, so this code plays them once and does
        // not loop them.
        mySource.PlayOneShot(LoginMusic);
    }

    public void PlayLobbyMusicMusic()
    {
        mySource.PlayOneShot(LobbyMusic);
    }

    public void PlayClickSound()
    {
        mySource.PlayOneShot(Click);
    }

    public void PlayShuffleSound()
    {
        mySource.PlayOneShot(Shuffle);
    }

    public void PlayAudienceSound()
    {
        mySource.PlayOneShot(Audience);
    }

    public void PlayCardPlaySound()
    {
        mySource.PlayOneShot(CardPlay);
    }

    public void PlayCardFoldSound()
    {
        mySource.PlayOneShot(CardFold);
    }

    public void PlayEndTurnWinSound()
    {
        mySource.PlayOneShot(EndTurnWin);
    }

    public void PlayEndTurnLoseSound()
    {
        mySource.PlayOneShot(EndTurnLose);
    }

    public void PlayGameOverWinSound()
    {
        mySource.PlayOneShot(GameOverWin);
    }

    public void PlayGameOverLoseSound()
    {
        mySource.PlayOneShot(GameOverLose);
    }

    public void MuteAudio()
    {
        // The PlayerPrefs key "Music" holds 1 while muted and 0 after ResumeAudio; this class
        // writes the key but never reads it.
        mySource.mute = true;
        PlayerPrefs.SetInt("Music", 1);
    }

    public void ResumeAudio()
    {
        mySource.mute = false;
        PlayerPrefs.SetInt("Music", 0);
    }
}
