/*
 * Destroys its own GameObject in the first Update in which the child ParticleSystem found in Awake
 * is not playing. PLAYFX starts that system.
 */
using UnityEngine;

public class Script_FX_Destroy : MonoBehaviour
{
    ParticleSystem FXHit;
    public ParticleSystem.MainModule FXPropetiers;
    private void Awake()
    {
        FXHit = GetComponentInChildren<ParticleSystem>();
        FXPropetiers = GetComponentInChildren<ParticleSystem>().main;
        FXPropetiers = FXHit.main;
    }

    // Update is called once per frame
    void Update()
    {
        if (FXHit.isPlaying)
        {
            return;
        }
        Object.Destroy(gameObject);
    }

    public void PLAYFX()
    {
        FXHit.Play();
    }
}
