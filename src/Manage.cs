using UnityEngine;

/// <summary>
/// Sets up the drinking bar once at start.
/// </summary>
public class Manage : MonoBehaviour
{

    [SerializeField] private BarraBeber beberr;

    // Start is called before the first frame update
    void Start()
    {
        // Value 0.5 with maximum 0.8 fills the bar to about 62%.
        beberr.InicializarBarra(0.5f, 0.8f);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
