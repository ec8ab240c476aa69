/*
 * Serializable holder for a single audio clip, settable in the Inspector.
 */
using UnityEngine;

[System.Serializable]public class godans
{
    public AudioClip nice;
}
