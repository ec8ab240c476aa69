using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only stores the filler image references set in the Inspector. It changes nothing itself.
/// </summary>
public class CheckboxFillerControl : MonoBehaviour
{
    // ********** PUBLIC FIELDS ********** //

    // NOTE: Make sure filler images are correct!//
    public Image[] fillers;
}
