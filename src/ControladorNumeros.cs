/*
 * A counting round with three number buttons. Start places three distinct counting sprites on the
 * NumerosS images, and each click on a number button steps it through the numeros sprites.
 * ResultadoNumero scores the three pairs by position, switches canvases and lights stars. Each
 * button keeps its own counter, and all three reset together.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControladorNumeros : MonoBehaviour
{

    public Sprite[] contar;

    int[] numAlea;

    public Button[] botones;

    int correcto;
    int incorrectos;

    public Image[] NumerosS;

    public Sprite[] numeros;
    int contador = 1;
    int contador1 = 1;
    int contador2 = 1;

    public Canvas[] canvas;

    public Image[] estrellas;

    public void Aleatorios()
    {
        numAlea = new int[3];
        int num, igu;
        // 0 matches the zeroed array, so it is never accepted, and the three slots get distinct
        // values from 1 to 4, for example 4,1,3.
        for (int i = 0; i < NumerosS.Length; i++)
        {
            num = Random.Range(0, 5);
            igu = 0;

            for (int j = 0; j < NumerosS.Length; j++)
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

        for (int i = 0; i < NumerosS.Length; i++)
        {
            Sprite spr = contar[numAlea[i]];
            NumerosS[i].GetComponent<Image>().sprite = spr;
        }


    }

    public void ResultadoNumero()
    {
        Debug.Log(correcto);

        // A pair matches when the two sprite names share their first character, with buttons and
        // images compared by position.
        if (botones[0].image.sprite.name.Substring(0, 1).Equals(NumerosS[0].sprite.name.Substring(0, 1)))
        {
            correcto++;
        }

        if (botones[1].image.sprite.name.Substring(0, 1).Equals(NumerosS[1].sprite.name.Substring(0, 1)))
        {
            correcto++;
        }
        if (botones[2].image.sprite.name.Substring(0, 1).Equals(NumerosS[2].sprite.name.Substring(0, 1)))
        {
            correcto++;
        }

        canvas[0].gameObject.SetActive(false);
        canvas[1].gameObject.SetActive(true);

        // 3 right light all stars, 2 light all but the last, and 1 lights only the first.
        if (correcto == 3)
        {
            for (int i = 0; i < estrellas.Length; i++)
            {

                estrellas[i].enabled = true;


            }
        }
        else if (correcto == 2)
        {
            for (int i = 0; i < estrellas.Length - 1; i++)
            {

                estrellas[i].enabled = true;

            }
        }
        else if (correcto == 1)
        {
            estrellas[0].enabled = true;

        }


    }


    public void BotonesImagenes(Button btn)
    {
        // When any counter has reached 5, that click resets all three to 1 and leaves the sprite
        // unchanged. Each button therefore cycles through numeros 1 to 4, and entry 0 is never
        // shown.
        if (contador >= 5 || contador1 >= 5 || contador2 >= 5)
        {
            contador = 1;
            contador1 = 1;
            contador2 = 1;
        }
        else
        {
            if (btn.name.Equals("numero1"))
            {
                btn.image.sprite = numeros[contador];
                contador++;
            }
            else if (btn.name.Equals("numero2"))
            {
                btn.image.sprite = numeros[contador1];
                contador1++;
            }
            else if (btn.name.Equals("numero3"))
            {
                btn.image.sprite = numeros[contador2];
                contador2++;
            }

        }
    }



    // Start is called before the first frame update
    void Start()
    {
        Aleatorios();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
