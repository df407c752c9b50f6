/*
 * Runs one tab of the environment shop. Each tab's btnType picks an environment index from 0 to 3.
 * Pressing the tab publishes that index, its price and its unlock flag into btns_product's static
 * fields, which btns_product reads when the select button is pressed. It also sets the select
 * button's image to equipped, select or price, and shows only the matching environment object.
 * Unlock flags, the current selection and the point balance are kept in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_environment : MonoBehaviour
{
    /// <summary>
    /// The values "stage", "room", "home" and "outdoor" map to indices 0, 1, 2 and 3 in btn_action.
    /// Any other value only resets the title image and hides the not-enough-money window.
    /// </summary>
    public string btnType;

    [NonSerialized]
    public static string ClickOnButtns;

    /// <summary>
    /// Index 0 is the normal image and index 1 the highlighted one, so the array needs at least two
    /// entries.
    /// </summary>
    public Texture2D[] btns_texture;

    public GUITexture btns_gui;

    public Texture2D barTitle_texture;

    public GUITexture barTitle_gui;

    public AudioClip ButtonClickSound;

    private int total_points;

    public GUIText totalPoints_text;

    /// <summary>
    /// Start sets this to 0 and btn_action sets it to 0–3. set_envirnment uses it to index
    /// envirnment, and the shop uses it to build PlayerPrefs keys.
    /// </summary>
    public int current_index;

    /// <summary>
    /// Needs at least four elements, because set_envirnment visits indices 0 through 3.
    /// </summary>
    public GameObject[] envirnment;

    public int productPrice;

    public Texture2D selector_texture;

    public Texture2D equiped_texture;

    public Texture2D price_texture;

    public GUITexture busSelect_gui;

    public GameObject not_enough_money_window;

    public GameObject shop_window;

    public GameObject itsself_window;

    public virtual void Start()
    {
        not_enough_money_window.active = false;
        // Fills btns_product's statics so its select button has a price, an index and an unlock
        // flag before any tab is pressed.
        btns_product.product_price = productPrice;
        btns_product.current_product = current_index;
        btns_product.is_unlock_prodect = PlayerPrefs.GetInt("is environment unlock" + current_index);
        // GetInt returns 0 for a key that is missing. On the first launch this block therefore
        // seeds environment 0 as unlocked and selected, environments 1–3 as locked, and the
        // balance as 1500.
        if (PlayerPrefs.GetInt("is_firs") == 0)
        {
            PlayerPrefs.SetInt("is_firs", 1);
            PlayerPrefs.SetInt("environment unlock" + 0, 1);
            PlayerPrefs.SetInt("is environment unlock" + 0, 1);
            PlayerPrefs.SetInt("is environment unlock" + 1, 0);
            PlayerPrefs.SetInt("is environment unlock" + 2, 0);
            PlayerPrefs.SetInt("is environment unlock" + 3, 0);
            PlayerPrefs.SetInt("current environment selected", 0);
            PlayerPrefs.SetInt("total_points", 1500);
        }
        // From here on the select button reflects environment 0.
        current_index = 0;
        // If index 0 is unlocked and selected, the button shows equiped_texture. If it is unlocked
        // but another environment is selected, it shows selector_texture. If it is locked, it
        // shows price_texture.
        if (PlayerPrefs.GetInt("is environment unlock" + current_index) == 1)
        {
            if (PlayerPrefs.GetInt("current environment selected") == current_index)
            {
                busSelect_gui.guiTexture.texture = equiped_texture;
            }
            else
            {
                busSelect_gui.guiTexture.texture = selector_texture;
            }
        }
        else
        {
            busSelect_gui.guiTexture.texture = price_texture;
        }
        total_points = PlayerPrefs.GetInt("total_points");
        // On a first launch this displays ": 1500".
        totalPoints_text.text = ": " + total_points;
    }

    public virtual void OnMouseEnter()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            audio.PlayOneShot(ButtonClickSound);
        }
        // On Android there is no hover highlight. Highlighting is done by the touch loop in
        // Update.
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
        // On Android the press is handled by the touch loop in Update instead.
        if (!IsMobile())
        {
            btn_action();
        }
    }

    public virtual void btn_action()
    {
        // Runs on every press, whatever btnType holds.
        barTitle_gui.guiTexture.texture = barTitle_texture;
        not_enough_money_window.active = false;
        if (btnType == "stage")
        {
            Debug.Log("stage");
            current_index = 0;
            // Both calls read current_index, so it must be assigned before them.
            checkupdateshop();
            set_envirnment();
        }
        else
        {
            if (btnType == "room")
            {
                Debug.Log("room");
                current_index = 1;
                checkupdateshop();
                set_envirnment();
            }
            else
            {
                if (btnType == "home")
                {
                    Debug.Log("home");
                    current_index = 2;
                    checkupdateshop();
                    set_envirnment();
                }
                else
                {
                    if (btnType == "outdoor")
                    {
                        Debug.Log("outdoor");
                        current_index = 3;
                        checkupdateshop();
                        set_envirnment();
                    }
                }
            }
        }
    }

    public virtual void Update()
    {
        // When a touch begins on this button, it highlights the button and plays the click if
        // sound is on. When any touch ends, the normal image comes back, but the action runs only
        // if that touch ended inside the button. A touch that starts on the button and lifts
        // outside it does nothing.
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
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
        // Escape leaves this tab window and shows the shop window again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            itsself_window.SetActiveRecursively(false);
            shop_window.SetActiveRecursively(true);
        }
    }

    /// <summary>
    /// Applies the same image rules as Start, but for whichever index btn_action just chose.
    /// </summary>
    public virtual void checkupdateshop()
    {
        btns_product.product_price = productPrice;
        btns_product.current_product = current_index;
        // This is 1 once the environment is bought and 0 before, because a key that was never
        // written reads as 0.
        btns_product.is_unlock_prodect = PlayerPrefs.GetInt("is environment unlock" + current_index);
        Debug.Log("productPrice= " + productPrice + " current_index= " + current_index + "lock or not= " + btns_product.is_unlock_prodect);
        if (PlayerPrefs.GetInt("is environment unlock" + current_index) == 1)
        {
            if (PlayerPrefs.GetInt("current environment selected") == current_index)
            {
                busSelect_gui.guiTexture.texture = equiped_texture;
            }
            else
            {
                busSelect_gui.guiTexture.texture = selector_texture;
            }
        }
        else
        {
            busSelect_gui.guiTexture.texture = price_texture;
        }
    }

    /// <summary>
    /// Activates exactly one of the four objects. With current_index 2, only envirnment[2] is on.
    /// </summary>
    public virtual void set_envirnment()
    {
        int i = 0;
        while (i < 4)
        {
            if (i == current_index)
            {
                envirnment[i].SetActiveRecursively(true);
            }
            else
            {
                envirnment[i].SetActiveRecursively(false);
            }

            i++;
        }
    }

    /// <summary>
    /// Only Android counts as mobile, so every other platform uses the mouse callbacks.
    /// </summary>
    public virtual bool IsMobile()
    {
        return Application.platform == RuntimePlatform.Android;
    }
}
