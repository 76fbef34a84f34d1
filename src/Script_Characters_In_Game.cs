/*
 * Keeps a public integer array; its Start and Update do nothing.
 */
using UnityEngine;


public class Script_Characters_In_Game : MonoBehaviour
{
    public int[] CHARACTERS;

    void Start()
    {

    }

    void Update()
    {

    }
}
