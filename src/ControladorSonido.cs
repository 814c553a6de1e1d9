/*
 * Plays sounds as a scene singleton; each sound is the AudioSource on one child of this object.
 */
using UnityEngine;

public class ControladorSonido : MonoBehaviour
{
    public static ControladorSonido Instance { get; private set; }

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(this);
        }
        else
        {
            Instance = this;
        }
    }
    public void EjecutarSonido(int sonidoidx)
    {
        // The index is a child index, so the order of the children in the hierarchy decides which
        // sound plays.
        transform.GetChild(sonidoidx).GetComponent<AudioSource>().Play();
    }
}
