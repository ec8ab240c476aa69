/*
 * Waits `waiting` seconds, then loads SampleScene, and forces landscape-left orientation every
 * frame until then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class gotonextscene : MonoBehaviour
{
    public float waiting;
    private IEnumerator gotonextsce()
    {
        yield return new WaitForSeconds(waiting);
        SceneManager.LoadScene("SampleScene");

    }
    private void Update()
    {
        // A new wait is started on every frame, so the earliest one to finish triggers the load.
        StartCoroutine(gotonextsce());
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
