/*
 * Every frame, hides the menu while this object's VideoPlayer is playing and shows it otherwise.
 */
using UnityEngine;

public class VideoCosa : MonoBehaviour
{
    public GameObject menu;
    
    void Update()
    {
        if (GetComponent<UnityEngine.Video.VideoPlayer>().isPlaying)
        {
            menu.SetActive(false);
        }
        else
        {
            menu.SetActive(true);
        }
    }
}
