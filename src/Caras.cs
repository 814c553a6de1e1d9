/*
 * Collects the child objects as faces at Start, and on request shows one of them at random and
 * hides the rest.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

public class Caras : MonoBehaviour
{

    public List<GameObject> caras;
    // Start is called before the first frame update
    void Start()
    {
        int numCaras = this.transform.childCount;
        for (int i = 0; i < numCaras; i++)
        {
            // Appends to the serialized list, so any faces assigned in the inspector stay first
            // and the children follow them.
            caras.Add(this.transform.GetChild(i).GameObject());
        }
    }

    public void ShowRandomCara()
    {
        // The int overload excludes the upper bound, giving an index from 0 to Count-1; with an
        // empty list the loop does nothing.
        int randomFace = Random.Range(0, caras.Count);
        for (int i = 0; i < caras.Count; i++)
        {
            if (i != randomFace)
            {
                caras[i].SetActive(false);
            }
            else
            {
                Debug.Log("ENCIENDE CARA " + i);
                caras[i].SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
