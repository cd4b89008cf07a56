/*
 * Plays sound effects through one AudioSource, taken from the inspector or else found on the same
 * GameObject in Awake. When 3D sound is on, Awake makes the source fully spatial, with linear
 * rolloff between the set distances and no Doppler. One-shot clips can overlap, while the looping
 * clip replaces the source's clip until StopSFX.
 */
using UnityEngine;

/// <summary>
/// Componente de áudio — som spatial (3D), sem sistema de prioridade.
/// </summary>
public class ActorSFX : MonoBehaviour
{
    [Header("Audio Settings")]
    [SerializeField] private AudioSource audioSource;
    
    [Header("Spatial Audio")]
    [SerializeField] private bool use3DSound = true;
    [SerializeField] private float minDistance = 1f;
    [SerializeField] private float maxDistance = 15f;
    
    private void Awake()
    {
        if (audioSource == null)
        {
            audioSource = GetComponent<AudioSource>();

            if (audioSource == null)
            {
                // With no source found, setup is skipped; PlaySFX then logs an error, and the
                // other calls do nothing.
                return;
            }
        }
        
        ConfigureSpatialAudio();
    }
    
    private void ConfigureSpatialAudio()
    {
        if (audioSource == null || !use3DSound) return;
        
        audioSource.spatialBlend = 1.0f;
        audioSource.rolloffMode = AudioRolloffMode.Linear;
        audioSource.minDistance = minDistance;
        audioSource.maxDistance = maxDistance;
        audioSource.dopplerLevel = 0f;
    }
    
    public void PlaySFX(AudioClip clip)
    {
        if (audioSource == null)
        {
            Debug.LogError("[ActorSFX] AudioSource null em " + gameObject.name);
            return;
        }
        
        if (clip == null) return;
        // PlayOneShot leaves audioSource.clip untouched, so a loop started by PlayLoopingSFX keeps
        // playing underneath.
        audioSource.PlayOneShot(clip);
    }

    public void PlayLoopingSFX(AudioClip clip)
    {
        if (audioSource == null) return;
        if (clip == null) return;

        audioSource.clip = clip;
        audioSource.loop = true;
        audioSource.Play();
    }

    public void StopSFX()
    {
        if (audioSource != null)
            audioSource.Stop();
    }
    
}
