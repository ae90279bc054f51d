/*
 * A word search round. Start builds twelve picture buttons from the prefab and shows four target
 * words picked by a shuffled index, and ValidarBotones scores each press. A pressed button is
 * disabled and counts as a hit if its sprite name equals one of the target words. After four
 * presses the round switches canvases and lights stars.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SopaLetras : MonoBehaviour
{

    public GameObject prefab;
    public Transform contenedor;

    public Sprite imagen;

    int[] numAlea;

    
    public Text[] palabrasB;
    public Sprite[] imagenesA;

    string[] palabras = { "Borrador", "Caramelo", "Circulo", "Conejo", "Escucha", "Lentes", "Oso", "Pinguino", "Rosa", "Silla", "Ticket", "Triangulo" };

    int aciertos;
    int incorrectos;

    public Canvas[] canvas;

    public Image[] estrellas;

    int terminar;

    int errores;

    public void Aleatorios()
    {
        numAlea = new int[4];
        int num, igu;
        // The array starts at zeros, so 0 never passes the check. Slots 0 to 2 get distinct values
        // from 1 to 6 and slot 3 keeps 0, so the fourth word is always the first entry of
        // palabras.
        for (int i = 0; i < numAlea.Length - 1; i++)
        {
            num = Random.Range(0, 7);
            Debug.Log("numero = " + num);
            igu = 0;

            for (int j = 0; j < numAlea.Length; j++)
            {
                if (num == numAlea[j])
                {
                    Debug.Log("num mat: " + numAlea[j]);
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
                Debug.Log("guardado: " + num);
                numAlea[i] = num;

            }

        }



    }

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < 12; i++)
        {
            // At least twelve sprites are needed in imagenesA. newBtn is declared inside the loop,
            // so each listener passes its own button.
            GameObject newBtn = Instantiate(prefab);
            newBtn.transform.SetParent(contenedor.transform, false);
            newBtn.GetComponent<Image>().sprite = imagenesA[i];
            newBtn.GetComponent<Button>().onClick.AddListener(() => ValidarBotones(newBtn));
        }

        Aleatorios();

        palabrasB[0].text = palabras[numAlea[0]];
        palabrasB[1].text = palabras[numAlea[1]];
        palabrasB[2].text = palabras[numAlea[2]];
        palabrasB[3].text = palabras[numAlea[3]];


    }

    private void ValidarBotones(GameObject btn)
    {
        // Disabling the button keeps one picture from being counted twice.
        btn.GetComponent<Button>().interactable = false;
        btn.GetComponent<Button>().image.color = Color.white;
        for (int i = 0; i < numAlea.Length; i++)
        {
            // Sprite names must equal the words exactly, capital letter included.
            if (btn.GetComponent<Image>().sprite.name.Equals(palabras[numAlea[i]]))
            {
                aciertos++;
                Debug.Log("Aciertos= " + aciertos);
                break;



            }
        }

        // Every press counts towards the four, right or wrong.
        terminar++;

        if(terminar == 4)
        {

            
            canvas[0].gameObject.SetActive(false);
            canvas[1].gameObject.SetActive(true);

            Debug.Log(errores);
            // 4 right shows all stars, 3 all but the last, 2 or fewer only the first.
            if (aciertos == 4)
            {
                for(int i = 0; i < estrellas.Length; i++)
                {
                    estrellas[i].enabled = true;
                }
            }
            
            else if(aciertos > 2 && aciertos < 4)
            {
                for (int i = 0; i < estrellas.Length-1; i++)
                {
                    estrellas[i].enabled = true;
                }
            }

            else if (aciertos <= 2)
            {
                estrellas[0].enabled = true;
                
            }
        }


    }   

    // Update is called once per frame
    void Update()
    {
        
    }
}
