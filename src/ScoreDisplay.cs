using UnityEngine;
using UnityEngine.UI;

public class ScoreDisplay : MonoBehaviour
{
    public GameObject gamemanager;
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both lookups run every frame; the label must be a TextMesh, and gamemanager must carry a
        // Gamemanager.
        gameObject.GetComponent<TextMesh>().text = gamemanager.GetComponent<Gamemanager>().displayedMark.ToString();
    }
}
