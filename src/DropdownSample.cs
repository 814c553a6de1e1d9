/*
 * When the button is clicked, writes the selected indices of both dropdowns into a label, or an
 * error if the placeholder dropdown has no selection.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DropdownSample : MonoBehaviour
{
    [SerializeField] TextMeshProUGUI text;
    [SerializeField] TMP_Dropdown dropdownWithoutPlaceholder;
    [SerializeField] TMP_Dropdown dropdownWithPlaceholder;

    public void OnButtonClick()
    {
        // Only the placeholder dropdown is tested. If the dropdown without a placeholder is at 2
        // and the other at 0, the label ends with "2 - 0".
        text.text = dropdownWithPlaceholder.value > -1
                    ? "Selected values:" + "\n" + dropdownWithoutPlaceholder.value.ToString() + " - " + dropdownWithPlaceholder.value.ToString()
                    : "Error: Please make a selection";
    }
}
