using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class General : MonoBehaviour
{
    /// <summary>
    /// Set by the game that loads this scene.
    /// </summary>
    public static int valido;
    public static int invalido;

    public Image[] estrellas;
    public void mostrar()
    {
        // No wrong answer shows all stars regardless of valido.
        if (invalido == 0)
        {
            estrellas[0].enabled = true;
            estrellas[1].enabled = true;
            estrellas[2].enabled = true;
            
        }
        else if (valido <= 4 && valido > 2)
        {

            estrellas[0].enabled = true;
            estrellas[1].enabled = true;
            estrellas[2].enabled = false;



        }
        else if(valido <= 2)
        {
            estrellas[0].enabled = true;
            estrellas[1].enabled = false;
            estrellas[2].enabled = false;


        }
        else
        {
            estrellas[0].enabled = true;
            estrellas[1].enabled = true;
            estrellas[2].enabled = true;
        }
        Debug.Log("valido " + valido + " Invalido " + invalido);

    }


    // Start is called before the first frame update
    void Start()
    {
        mostrar();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
