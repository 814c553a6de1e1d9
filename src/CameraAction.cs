using UnityEngine;

/// <summary>
/// Moves the camera to target; MoveCamera ends the step when it arrives.
/// </summary>
public class CameraAction : SequenceAction
{
    public MoveCamera moveCamera;
    public Transform target;

    public override void Execute()
    {
        moveCamera.Move(target);
    }

    public override void Finish()
    {
    }
}
