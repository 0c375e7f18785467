/*
 * Handles the settings page buttons, and each one plays the key sound. The sound and music buttons
 * flip their own flag and icon and notify AudioManager, and the back button returns to the main
 * page. A counter of music-off toggles, reset by the other buttons and on enable, triggers an
 * easter egg at ten.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Page_Setting : MonoBehaviour
{
    public static UI_Page_Setting instance;
    public Button _back;
    public Button _sounds;
    public Button _music;
    public Button _fBFollow;
    public Button _extension;
    public bool _soundsIsOn;
    public bool _musicIsOn;
    public Image _soundsImage;
    public Image _musicImage;
    public Sprite _on;
    public Sprite _off;
    public int _easterEgg;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        _back.onClick.AddListener(Back);
        _sounds.onClick.AddListener(Sounds);
        _music.onClick.AddListener(Music);
        _fBFollow.onClick.AddListener(FBFollow);
        _extension.onClick.AddListener(Extension);
    }

    void Update()
    {

    }

    void Back()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        UI_Page.instance.MainPage();
        UI_Page.instance.SettingEscPage();
    }

    void Sounds()
    {
        _easterEgg = 0;
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        _soundsIsOn = _soundsIsOn ? false : true;
        _soundsImage.sprite = _soundsIsOn ? _on : _off;
        AudioManager.instance.LockAudio();
    }

    void Music()
    {
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        _musicIsOn = _musicIsOn ? false : true;
        _musicImage.sprite = _musicIsOn ? _on : _off;
        AudioManager.instance.BgmPlay();

        // Only the toggles that turn music off are counted, so starting with music on it takes 19
        // clicks in a row to reach 10. The check below runs on every click, so once the counter is
        // at 10, each further music click calls EasterEgg again until the counter is reset.
        if (_musicIsOn == false)
        {
            _easterEgg++;
        }
        if (_easterEgg >= 10)
        {
            DateCacheManager.instance.EasterEgg();
        }
    }

    void FBFollow()
    {
        _easterEgg = 0;
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
        FB_Manager.instance.FllowEvent();
    }

    void Extension()
    {
        _easterEgg = 0;
        AudioManager.instance.ChangeMusic(AudioManager.Music.Key);
    }

    private void OnEnable()
    {
        _easterEgg = 0;
    }
}
