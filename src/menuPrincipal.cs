/*
 * Button handlers that load a scene by build index, either fixed at 1 or passed in, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuPrincipal : MonoBehaviour
{


    public void jugar()
    {
        SceneManager.LoadScene(1);
    }


    public void NextScene(int index)
    {
        SceneManager.LoadScene(index);
    }

    public void Salir()
    {
        Application.Quit();
        Debug.Log("Salir...");
    }
}
