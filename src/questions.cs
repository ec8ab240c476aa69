/*
 * Serializable data for one question: its text and four answers, each with a bool flag.
 */
using UnityEngine;

[System.Serializable]public class questions
{
    public string question;
    public string answer1;
    public bool is1fact;
    public string answer2;
    public bool is2fact;
    public string answer3;
    public bool is3fact;
    public string answer4;
    public bool is4fact;
}
