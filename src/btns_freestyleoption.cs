/*
 * Handles one button of the free-style submenu. The "pointsbase" and "jugglerbase" buttons hide
 * the submenu, set animationp.is_game_start, load scene 0 and record a game-type string in
 * move_ball's static field. The "help" button opens the help window. Mouse callbacks drive the
 * button on platforms other than Android, and the touch loop in Update drives it on Android. Start
 * turns sound on the first time the game runs.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_freestyleoption : MonoBehaviour
{
    /// <summary>
    /// The handled values are "pointsbase", "jugglerbase" and "help". Any other value does nothing
    /// when pressed.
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

    public GameObject freestyle_window;

    public GameObject mainmenu_window;

    public GameObject help_window;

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
            btns_action();
        }
    }

    public virtual void btns_action()
    {
        if (btnType == "pointsbase")
        {
            Debug.Log("pointsbase");
            freestyle_window.SetActiveRecursively(false);
            animationp.is_game_start = true;
            // animationp.is_game_start and move_ball.gameType are static, so they keep their
            // values across the scene load and the loaded scene can read them.
            Application.LoadLevel(0);
            move_ball.gameType = "free_style Points";
        }
        else
        {
            if (btnType == "jugglerbase")
            {
                freestyle_window.SetActiveRecursively(false);
                animationp.is_game_start = true;
                Application.LoadLevel(0);
                // The two modes differ only in this string, "free_style Points" or "free_style
                // Juggler".
                move_ball.gameType = "free_style Juggler";
            }
            else
            {
                if (btnType == "help")
                {
                    // Only opens the help window. The free-style window stays active underneath.
                    help_window.SetActiveRecursively(true);
                    Debug.Log("help");
                }
            }
        }
    }

    public virtual void Start()
    {
        // The first-run key is shared with btns_playMenu and btns_sound, so whichever Start runs
        // first turns sound on. Later launches keep the player's setting.
        if (PlayerPrefs.GetInt("is_first_time_game_star") == 0)
        {
            PlayerPrefs.SetInt("is_first_time_game_star", 1);
            PlayerPrefs.SetInt("sound", 1);
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // When a touch begins on this button, it highlights the button and plays the
                // click. When any touch ends, the normal image comes back, and the action runs
                // only if the touch ended inside the button.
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
                        btns_action();
                    }
                    btns_gui.guiTexture.texture = btns_texture[0];
                }
            }
        }
        // Escape closes help and returns to the main menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            help_window.SetActiveRecursively(false);
            freestyle_window.SetActiveRecursively(false);
            mainmenu_window.SetActiveRecursively(true);
        }
    }

    /// <summary>
    /// True only on Android, which switches input from the mouse callbacks to the touch loop.
    /// </summary>
    public virtual bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android;
    }
}
