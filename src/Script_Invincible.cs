/*
 * Fills a UI meter from pickups and, when the meter is full, triggers the character's invincible
 * animation while the meter drains over TimerInvincible seconds. AddAmount is a request flag that
 * Update consumes once, and ActivationInvisibleMode keeps the drain running.
 */
using UnityEngine;
using UnityEngine.UI;

public class Script_Invincible : MonoBehaviour
{

    public GameObject CHARACTER;

    public GameObject IMAGE;

    public float TimerInvincible;
    public float TimerUpdate;

    public bool ActivationInvisibleMode;

    public bool AddAmount;

    // Start is called before the first frame update
    void Start()
    {
        IMAGE.GetComponent<Image>().fillAmount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (AddAmount == true)
        {
            Debug.Log("A");
            AddPointToTheFillAmount();
            AddAmount = false;
        }

        if (ActivationInvisibleMode == true)
        {
            TimerUpdate -= Time.deltaTime;
            // Example: with TimerInvincible at 5, the fill is 0.5 after 2.5 seconds.
            IMAGE.GetComponent<Image>().fillAmount = TimerUpdate / TimerInvincible;

            if (IMAGE.GetComponent<Image>().fillAmount <= 0)
            {
                InvicibleModeDisabled();
                IMAGE.GetComponent<Image>().fillAmount = 0;
                ActivationInvisibleMode = false;
            }
        }
    }


    public void AddPointToTheFillAmount()
    {
        Debug.Log("ADD point to fillAmount");
        // Image clamps fillAmount to 0–1, so six adds of 0.17 reach 1.02, clamp to exactly 1 and
        // pass the equality test.
        IMAGE.GetComponent<Image>().fillAmount += 0.17f;
        if (IMAGE.GetComponent<Image>().fillAmount == 1)
        {
            ActivationInvisibleMode = true;
            InvicibleModeActivated();
            TimerUpdate = TimerInvincible;
        }
    }

    public void InvicibleModeActivated()
    {
        CHARACTER.GetComponent<Animator>().SetTrigger("INVINCIBLE_ON");
    }

    public void InvicibleModeDisabled()
    {
        CHARACTER.GetComponent<Animator>().SetTrigger("INVINCIBLE_OFF");
    }

}
