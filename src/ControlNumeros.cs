/*
 * A counting round. Start fills the answer images with randomly chosen sprites, and three named
 * buttons each count up in tens on click. Resultado compares each button's label with the sprite
 * name of the matching answer image, switches canvases and lights stars. Buttons are found by the
 * names "primero", "segundo" and "tercero", which must exist in the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ControlNumeros : MonoBehaviour
{
   
    int cont1 = 0;
    int cont2 = 0;
    int cont3 = 0;

    public Button[] valor;

    public Image[] respuesta;

    public Sprite[] respuestas;

    int aciertos;

    int[] numAlea;

    public Canvas[] canvas;

    public  Image[] estrellas;

    /// <summary>
    /// The array starts at zeros, so 0 never passes the duplicate check. All but the last slot get
    /// distinct values from 1 upward, and the last slot keeps 0.
    /// </summary>
    public void Aleatorios()
    {
        numAlea = new int[respuesta.Length];
        int num, igu;

        for (int i = 0; i < respuesta.Length - 1; i++)
        {
            num = Random.Range(0, respuestas.Length);
            igu = 0;

            for (int j = 0; j < respuesta.Length; j++)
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


    public void Aumentar(Button btn)
    {
        
        // Only the first counter at 100 or more is reset, whichever button was clicked, and only
        // the clicked button's label is redrawn. Clicking "primero" at 100 resets it to 0 and then
        // shows 10.
        if(cont1 >= 100)
        {
            cont1 = 0;
        }
        else if (cont2 >= 100)
        {
            cont2 = 0;
        }
        else if (cont3 >= 100)
        {
            cont3 = 0;
        }

        if (btn.name.Equals("primero"))
        {

            cont1 += 10;
            GameObject.Find("primero").GetComponentInChildren<Text>().text = cont1.ToString();

        }
        else if (btn.name.Equals("segundo"))
        {
            cont2 += 10;
            GameObject.Find("segundo").GetComponentInChildren<Text>().text = cont2.ToString();
        }
        else if (btn.name.Equals("tercero"))
        {
            cont3 += 10;
            GameObject.Find("tercero").GetComponentInChildren<Text>().text = cont3.ToString();
        }
        


    }

    public void Resultado()
    {
        string[] nom_btn = { "primero", "segundo", "tercero"};
        for (int i = 0; i < respuesta.Length; i++)
        {
           
            Debug.Log("texto juego=" + respuesta[i].sprite.name);

            Debug.Log("texto juego...........="+ GameObject.Find(nom_btn[i]).GetComponentInChildren<Text>().text);

            // A match needs the sprite name to be the same text as the counter, so sprite names
            // must be written as these decimal values.
            if (GameObject.Find(nom_btn[i]).GetComponentInChildren<Text>().text.Equals( respuesta[i].sprite.name ))
            {
                aciertos++;

            }

        }

        Debug.Log(aciertos);

        Debug.Log("Aciertos" + aciertos);

        canvas[0].gameObject.SetActive(false);
        canvas[1].gameObject.SetActive(true);

        // 3 matches light all stars, 2 light all but the last, 1 lights only the first, and 0
        // lights none.
        if (aciertos == 3)
        {
            for(int i = 0; i < estrellas.Length; i++)
            {
             
            estrellas[i].enabled = true;
            
                
            }
        }
        else if (aciertos == 2)
        {
            for (int i = 0; i < estrellas.Length-1; i++)
            {
                
            estrellas[i].enabled = true;
                
            }
        }else if (aciertos == 1)
        {
            estrellas[0].enabled = true;

        }


    }



    // Start is called before the first frame update
    void Start()
    {
        Aleatorios();
        for (int i = 0; i < respuesta.Length; i++)
        {
            respuesta[i].sprite = respuestas[numAlea[i]];
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
