/*
 * Moves this object along its local z axis by vertical drags of the first touch only. After each
 * move it clamps local z to between -2 and -1.2.
 */
using UnityEngine;

public class Script_Character_Motion_Tactile : MonoBehaviour
{
    Vector2 PositionInitial;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            switch (touch.phase)
            {
                case TouchPhase.Began:
                    break;

                case TouchPhase.Ended:
                    break;

                case TouchPhase.Moved:
                    // Dividing by Screen.width scales the move to the screen size. For example, a
                    // 100-pixel drag on a 1000-pixel-wide screen moves 0.3 units.
                    transform.Translate(0, 0, touch.deltaPosition.y/Screen.width*3);
                    transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,Mathf.Clamp(transform.localPosition.z,-2,-1.2f));
                    break;

                case TouchPhase.Stationary:
                    break;
            }
        }




    }
}
