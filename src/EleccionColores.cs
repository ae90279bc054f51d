/*
 * A colouring round in which pintar shows the current picture. Clicking a colour button stores the
 * first three letters of its name in the static nombre. Puntuacion checks nombre against the
 * clicked button's sprite, shows the coloured or error sprite for this picture and moves to the
 * next. After the last picture it switches canvases and lights stars.
 */
using UnityEngine;
using UnityEngine.UI;

public class EleccionColores : MonoBehaviour
{

    public Sprite[] imagenes;

    public Canvas[] canvas;

    public Image[] estrellas;
    int[] numAlea;

    int cont = 0;

    public Button pintar;

    public static string nombre;

    public Sprite[] color,error;

    int aciertos;

    public void Aleatorios()
    {
        numAlea = new int[imagenes.Length];
        int num, igu;


        for (int i = 0; i < imagenes.Length - 1; i++)
        {
            num = Random.Range(0, imagenes.Length);
            igu = 0;

            for (int j = 0; j < imagenes.Length; j++)
            {
                if (num == numAlea[j])
                {
                    igu = 1;
                    break;
                }

            }

            if (igu == 1)
            {
                i--;
            }
            else
            {
                numAlea[i] = num;

            }

        }
    }

    public void Cambiar()
    {
            pintar.image.sprite = imagenes[cont];
          
            

    }

    /// <summary>
    /// TomarNombre must run first, since nombre is null until then. The color and error arrays need
    /// an entry for every picture index.
    /// </summary>
    public void Puntuacion(Button btn)
    {
        if (nombre.Equals(btn.image.sprite.name.Substring(0, 3)))
        {
            aciertos++;
            pintar.image.sprite = color[cont];
        }
        else
        {

            pintar.image.sprite = error[cont];

        }

        cont++;

        if (cont == imagenes.Length)
        {
            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);

            // With five pictures, 5/2 is 2: 5 right light all stars, 2 to 4 light all but the
            // last, and 0 or 1 light only the first.
            if (aciertos == imagenes.Length)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            else if (aciertos >= imagenes.Length/2 && aciertos < imagenes.Length)
            {
                for (int i = 0; i < estrellas.Length-1; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            else if (aciertos < imagenes.Length/2 )
            {
                estrellas[0].enabled = true;
            }

        }

        
    }

    public void TomarNombre(Button btn)
    {
        nombre = btn.name.Substring(0, 3);
    }

    // Start is called before the first frame update
    void Start()
    {
        pintar.image.sprite = imagenes[0];
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
