/*
 * Publishes itself through the static instance field and, when callUnity or callMediation is
 * passed 1, starts a coroutine that yields twenty zero-second waits and then ends.
 */
using UnityEngine;
using System.Collections;

public class callUnityad : MonoBehaviour
{
    void Start()
    {
        // instance stays null until Start runs, so calls made through it earlier find no object.
        instance = this;//so all ca all callUnityad.instance.scriptname.methodname()  
    }

    public static callUnityad instance = null;

    public void callUnity(int u)
    {
        if (u == 1)
        {
            StartCoroutine("unityAD");
        }
    }

    IEnumerator unityAD()
    {
        for (int i = 0; i < 20; i++)
        {
            yield return new WaitForSeconds(0);
        }

    }

    public void callMediation(int u)
    {
        if (u == 1)
        {
            StartCoroutine("medAD");
        }
    }

    IEnumerator medAD()
    {
        for (int i = 0; i < 20; i++)
        {
            yield return new WaitForSeconds(0);
        }
    }
}
