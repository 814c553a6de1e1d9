using System.Collections.Generic;
using UnityEngine;

public class GameSequence : MonoBehaviour
{
    public List<SequenceAction> stepObjects;  // List to hold all GameObjects of sequential steps

    [SerializeField]
    private int _currentStepIndex = 0; // Current index in the list

    public int CurrentStepIndex => _currentStepIndex;

    /// <summary>
    /// Active children are appended in hierarchy order, after any entries set in the inspector.
    /// </summary>
    void Awake()
    {
        // Add the steps of all active children to the list
        foreach (Transform child in transform)
        {
            if (child.gameObject.activeInHierarchy)
                stepObjects.Add(child.GetComponent<SequenceAction>());
        }
    }

    /// <summary>
    /// Start runs after every Awake, so the list is complete before step 0 executes.
    /// </summary>
    private void Start()
    {
        ExecuteCurrentStep();
    }

    // Function to increment to the next step and execute it
    public void NextStep()
    {
        // The current step is finished before the index moves on.
        stepObjects[_currentStepIndex].Finish(); // End the current step

        _currentStepIndex++;
        if (_currentStepIndex < stepObjects.Count)
        {
            ExecuteCurrentStep();
        }
        else
        {
            // End of sequence: start over
            RestartSequence();
        }
    }

    private void ExecuteCurrentStep()
    {
        SequenceAction currentAction = stepObjects[_currentStepIndex];
        if (currentAction != null)
        {
            currentAction.Execute();
        }
    }

    public void RestartSequence()
    {
        _currentStepIndex = 0;
        ExecuteCurrentStep();
    }
}
