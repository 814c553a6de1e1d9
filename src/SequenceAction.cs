/*
 * Base for the steps GameSequence runs: it calls Execute to enter a step and Finish before moving
 * on.
 */
using UnityEngine;

public abstract class SequenceAction : MonoBehaviour
{
    public abstract void Execute();
    public abstract void Finish();
}
