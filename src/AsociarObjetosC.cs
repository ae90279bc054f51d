/*
 * A matching round in which one shuffled index order picks both the prompt shown and the answers
 * the answer button cycles through. Respuesta steps the button to the next answer in that order.
 * RespuestaFinal scores the shown prompt against the chosen answer and shows the next prompt.
 * After the fourth answer it switches canvases and lights stars. The counters cont and aux walk
 * the same shuffled order.
 */
using UnityEngine;
using UnityEngine.UI;

public class AsociarObjetosC : MonoBehaviour
{
    int[] numAlea;
    public Sprite[] enunciados, respuestas;

    public Image primero;

    public Image[] estrellas;

    public Button btn;

    int cont;

    int aux;

    int correctos;

    int terminar;

    public Canvas[] canvas;

    /// <summary>
    /// The array starts at zeros, so 0 is never drawn. The slots before the last get a permutation
    /// of 1 to n-1 and the last keeps 0, so each index from 0 to n-1 appears once.
    /// </summary>
    public void Aleatorios()
    {
        numAlea = new int[respuestas.Length];
        int num, igu;

        for (int i = 0; i < respuestas.Length - 1; i++)
        {
            num = Random.Range(0, respuestas.Length);
            igu = 0;

            for (int j = 0; j < respuestas.Length; j++)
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

    public void Respuesta(Button btn)
    {
        // The click that reaches the end only rewinds to 0 and leaves the sprite unchanged.
        if (cont >= respuestas.Length)
        {
            cont = 0;
            
        }
        else
        {
            btn.image.sprite = respuestas[numAlea[cont]];
            cont++;

        }

    }


    public void RespuestaFinal()
    {
        aux++;
        terminar++;
        
        if (aux >= respuestas.Length)
        {
            aux = 0;
        }
        // A prompt and an answer match when their sprite names share the first two characters.
        if (primero.sprite.name.Substring(0,2).Equals(btn.image.sprite.name.Substring(0, 2)))
        {
            correctos++;
            Debug.Log(correctos);

        }

        primero.sprite = enunciados[numAlea[aux]];

        // The round ends after four answers; 4 right shows all stars, 2 or 3 all but the last,
        // and 1 the first.
        if(terminar == 4)
        {
            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);
            if (correctos == 4)
            {
                for (int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            else if (correctos >= 2)
            {
                for (int i = 0; i < estrellas.Length - 1; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            else if (correctos >= 1)
            {
                  estrellas[0].enabled = true;
            }

        }
      

    }

    

    // Start is called before the first frame update
    void Start()
    {
        Aleatorios();
        primero.sprite = enunciados[numAlea[aux]];

        btn.image.sprite = respuestas[numAlea[cont]];

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
