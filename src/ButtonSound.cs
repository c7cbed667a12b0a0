/*
 * Handlers for UI button events that ask the SoundManager singleton to play the "positive" or
 * "negative" sound effect.
 */
using UnityEngine;

public class ButtonSound : MonoBehaviour {
    public void PlayPositiveSound()
  
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("positive");
    }

    public void PlayNegativeSound()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE("negative");
    }
}
