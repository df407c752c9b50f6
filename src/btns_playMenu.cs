/*
 * Handles one button of the play menu. The three mode buttons set static flags on animationp and
 * move_ball and then load scene 0. The "menu" button and Escape both switch back to the main menu
 * window. reset lets another object restore this button's normal image through SendMessage. Mouse
 * callbacks drive the button off Android, and the touch loop drives it on Android.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_playMenu : MonoBehaviour
{
    /// <summary>
    /// The handled values are "freestyle", "callout", "timebase" and "menu".
    /// </summary>
    public string btnType;

    [NonSerialized]
    public static string ClickOnButtns;

    /// <summary>
    /// Index 0 is the normal image and index 1 the pressed one.
    /// </summary>
    public Texture2D[] btns_texture;

    public GUITexture btns_gui;

    public AudioClip ButtonClickSound;

    public GameObject mainmenu_window;

    public GameObject playmenu_window;

    public GameObject free_style_playgame;

    public virtual void OnMouseEnter()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            audio.PlayOneShot(ButtonClickSound);
        }
        if (!IsMobile())
        {
            btns_gui.guiTexture.texture = btns_texture[1];
        }
    }

    public virtual void OnMouseExit()
    {
        if (!IsMobile())
        {
            btns_gui.guiTexture.texture = btns_texture[0];
        }
    }

    public virtual void OnMouseUp()
    {
        if (!IsMobile())
        {
            btn_action();
        }
    }

    public virtual void Start()
    {
        // The first-run key is shared with btns_freestyleoption and btns_sound, so sound is turned
        // on only once across all of them.
        if (PlayerPrefs.GetInt("is_first_time_game_star") == 0)
        {
            PlayerPrefs.SetInt("is_first_time_game_star", 1);
            PlayerPrefs.SetInt("sound", 1);
        }
    }

    public virtual void btn_action()
    {
        if (btnType == "freestyle")
        {
            Debug.Log("freestyle");
            animationp.is_game_start = true;
            // All three modes set is_timebase_game to true, so only GameStatus tells them apart
            // after the load.
            move_ball.is_timebase_game = true;
            move_ball.GameStatus = Game_status.Free_Style;
            // The static fields set above keep their values across the scene load, so the loaded
            // scene can read the chosen mode.
            Application.LoadLevel(0);
        }
        else
        {
            if (btnType == "callout")
            {
                animationp.is_game_start = true;
                move_ball.is_timebase_game = true;
                move_ball.GameStatus = Game_status.Callout;
                Application.LoadLevel(0);
            }
            else
            {
                if (btnType == "timebase")
                {
                    animationp.is_game_start = true;
                    move_ball.is_timebase_game = true;
                    move_ball.GameStatus = Game_status.Timer;
                    Application.LoadLevel(0);
                }
                else
                {
                    if (btnType == "menu")
                    {
                        mainmenu_window.SetActiveRecursively(true);
                        playmenu_window.SetActiveRecursively(false);
                    }
                }
            }
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // A touch that begins on the button highlights it. A touch that ends restores the
                // normal image, and it runs btn_action only if it ended inside the button.
                if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
                {
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        audio.PlayOneShot(ButtonClickSound);
                    }
                    btns_gui.guiTexture.texture = btns_texture[1];
                }
                if (touch.phase == TouchPhase.Ended)
                {
                    if (guiTexture.HitTest(touch.position))
                    {
                        btn_action();
                    }
                    btns_gui.guiTexture.texture = btns_texture[0];
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            mainmenu_window.SetActiveRecursively(true);
            playmenu_window.SetActiveRecursively(false);
        }
    }

    // Sent by the callout popup when it closes.
    public virtual void reset()
    {
        // Restores the unpressed image that the touch branch in Update swaps out.
        btns_gui.guiTexture.texture = btns_texture[0];
    }

    public virtual bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android;
    }
}
