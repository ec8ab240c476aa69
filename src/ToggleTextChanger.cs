using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs in edit mode as well, so label changes also show in the editor.
/// </summary>
[ExecuteInEditMode]
public class ToggleTextChanger : MonoBehaviour
{
    // ********** PRIVATE FIELDS ********** //
    private Text thisText;




    // ********** PUBLIC FIELDS ********** //
    public string onText;
    /// <summary>
    /// Label used when the toggle is off. The on-state label is onText.
    /// </summary>
    public string offText;




    // ********** INITIAL SETUP ********** //
    private void Awake()
    {
        // Get required components //
        thisText = gameObject.GetComponent<Text>();
    }




    // ********** PUBLIC FUNCTIONS ********** //

    // Change toggle's label text //
    public void ToggleText(bool isToggledOn)
    {
        // If the toggle is on, use the first label text...
        if(isToggledOn)
        {
            // thisText is cached in Awake from a Text on this GameObject. Without one it stays
            // null and this line throws.
            thisText.text = onText;
        }
        // ...otherwise use the other label text.
        else
        {
            thisText.text = offText;
        }
    }
}
