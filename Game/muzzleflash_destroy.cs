/*
 * Runs as a coroutine that destroys its object after one second, or at once if paused.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class muzzleflash_destroy : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // Checked only at start; pausing later does not cut the wait short.
        if (!Stuff.paused)
        {
            yield return new WaitForSeconds(1);
        }
        UnityEngine.Object.Destroy(gameObject);
    }
}
