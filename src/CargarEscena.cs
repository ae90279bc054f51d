/*
 * Menu actions for UI buttons: load a scene by name, quit the application, and show or hide an
 * info panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CargarEscena : MonoBehaviour
{

    public GameObject panel;

    public void cargarE(string escena)
    {
        SceneManager.LoadScene(escena);
    }

    public void quit()
    {
        Application.Quit();
    }

    public void info()
    {
        panel.SetActive(true);
    }

    public void exit()
    {
        panel.SetActive(false);

    }


}
