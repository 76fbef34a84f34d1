/*
 * Holds an inspector-set STAGE number and LEVELS array, with no behaviour.
 */
using UnityEngine;

public class Script_Level_Manager : MonoBehaviour
{

    public int STAGE;

    public int[] LEVELS;
}
