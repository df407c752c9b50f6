/*
 * Toggles game sound. PlayerPrefs "sound" is 1 for on and 0 for off. Image index 0 shows on and
 * index 1 shows off. Each toggle also sends "soundon" or "soundoff" to the object named Music, and
 * c defines methods with those names. Start turns sound on for the first run and then shows the
 * image that matches the saved setting.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_sound : MonoBehaviour
{
    [NonSerialized]
    public static string ClickOnButtns;

    public Texture2D[] btns_texture;

    public GUITexture btns_gui;

    public AudioClip ButtonClickSound;

    public virtual void OnMouseUp()
    {
        if (!IsMobile())
        {
            // If sound is on, it is turned off: the value is set to 0, the image switches to index
            // 1 and "soundoff" is sent. Otherwise the reverse happens.
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                PlayerPrefs.SetInt("sound", 0);
                btns_gui.guiTexture.texture = btns_texture[1];
                // GameObject.Find looks the object up by name, so the scene must contain an object
                // called Music.
                GameObject.Find("Music").SendMessage("soundoff");
            }
            else
            {
                PlayerPrefs.SetInt("sound", 1);
                btns_gui.guiTexture.texture = btns_texture[0];
                GameObject.Find("Music").SendMessage("soundon");
            }
        }
    }

    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("is_first_time_game_star") == 0)
        {
            PlayerPrefs.SetInt("is_first_time_game_star", 1);
            PlayerPrefs.SetInt("sound", 1);
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btns_gui.guiTexture.texture = btns_texture[0];
        }
        else
        {
            btns_gui.guiTexture.texture = btns_texture[1];
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // Computed once per touch, so the Began and Ended checks use the same hit result.
                bool hit = guiTexture.HitTest(touch.position);
                if (touch.phase == TouchPhase.Began && hit && PlayerPrefs.GetInt("sound") == 1)
                {
                    audio.PlayOneShot(ButtonClickSound);
                }
                if (touch.phase == TouchPhase.Ended && hit)
                {
                    // Starting with sound 1, a tap stores 0, shows btns_texture[1] and sends
                    // "soundoff". The next tap reverses all three.
                    bool soundOn = PlayerPrefs.GetInt("sound") == 1;
                    PlayerPrefs.SetInt("sound", soundOn ? 0 : 1);
                    btns_gui.guiTexture.texture = btns_texture[soundOn ? 1 : 0];
                    GameObject.Find("Music").SendMessage(soundOn ? "soundoff" : "soundon");
                }
            }
        }
    }

    public virtual bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android;
    }
}
