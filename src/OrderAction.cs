using UnityEngine;

/// <summary>
/// Shows the order panel until the player orders.
/// </summary>
public class OrderAction : SequenceAction
{
    public GameObject panel;

    public override void Execute()
    {
        panel.SetActive(true);
    }

    public override void Finish()
    {
        panel.SetActive(false);
    }
}
