/*
 * Keeps a tally that never goes below zero, shown in the TextMeshProUGUI on the same object; each
 * call to Add or Subtract refreshes the label.
 */
using UnityEngine;
using TMPro;

public class Counter : MonoBehaviour
{
    private TextMeshProUGUI text;
    public int count = 0;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<TextMeshProUGUI>();
    }

    public void Add()
    {
        count++;
        text.text = count.ToString();
    }

    public void Subtract()
    {
        // Subtract does nothing to the count at zero, but the label is still rewritten.
        if (count > 0)
        {
            count--;
        }
        text.text = count.ToString();
    }
}
