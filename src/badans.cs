/*
 * Holds one audio clip in a class Unity can serialize and edit.
 */
using UnityEngine;

[System.Serializable]
public class badans
{
    public AudioClip WrongAnswerClip;
}
