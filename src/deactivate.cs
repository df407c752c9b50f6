/*
 * Closes a popup by click or Escape. It first sends "reset" to the object named btn_callout, then
 * deactivates itself.
 */
using System;
using UnityEngine;

[Serializable]
public class deactivate : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        // This must run before deactivation so that btn_callout gets its normal image back.
        GameObject.Find("btn_callout").SendMessage("reset");
        gameObject.active = false;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GameObject.Find("btn_callout").SendMessage("reset");
            gameObject.active = false;
        }
    }
}
