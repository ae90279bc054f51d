using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CartasCOntroller : MonoBehaviour
{

    public Sprite[] cartas;
    int[] numAlea;
    int acumulador;

    public Sprite carta;

    public Button[] btns;

    string[] palabras = { "primero", "segundo", "tercero", "cuarto", "quinto", "sexto", "septimo", "octavo" };

    List<string> obj = new List<string>();
    List<string> objBTNS = new List<string>();
    List<string> errados = new List<string>();
    int aciertos, incorrectos;


    public void Aleatorios()
    {
        numAlea = new int[8];
        int num, igu;


        // Fills slots 0 to 6 with distinct card indices from 0 to 7; slot 7 keeps its default 0
        // and a drawn 0 counts as already taken.
        for (int i = 0; i < 7; i++)
        {
            num = Random.Range(0, 8);
            igu = 0;

            for (int j = 0; j < 8; j++)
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


    public void cambiar(Button btn)
    {


        // A wrong pair stays face up until the next click turns it face down, found by button name.
        foreach (string nombre in errados)
        {
            GameObject.Find(nombre).GetComponent<Button>().image.sprite = carta;
        }
        errados.Clear();
        // The button name picks its card, so button names must equal an entry of palabras. A card
        // already face up takes no click.
        for (int i = 0; i < palabras.Length; i++)
        {
            Debug.Log("nombre btn=" + btn.name);
            Debug.Log("palabra = " + palabras[i]);

            if (btn.name.Equals(palabras[i]) && btn.image.sprite == carta)
            {
                btn.image.sprite = cartas[numAlea[i]];
                // The flipped card name and its button name are kept until two cards are up.
                obj.Add(btn.image.sprite.name);
                objBTNS.Add(btn.name);
            }
        }

        if (obj.Count == 2)
        {

            // Two cards match when their sprite names are equal, so each pair uses the same sprite
            // name.
            if (obj[0].Equals(obj[1]))
            {
                aciertos++;
                Debug.Log("aciertos= " + aciertos);
            }
            else
            {
                incorrectos++;
                Debug.Log("incorrectos= " + incorrectos);
                // A wrong pair costs a point, and both cards turn face down at the next click.
                aciertos--;

                errados.AddRange(objBTNS);


            }


            // Clearing both lists starts the next pair.
            obj.Clear();
            objBTNS.Clear();




        }



    }

    public void resultado()
    {
        // Runs only when acumulador is 1 and then needs two stored cards.
        if (acumulador == 1)
        {
            if (obj[0].Equals(obj[1]))
            {
                aciertos++;
                Debug.Log("aciertos= " + aciertos);
            }
            else
            {
                incorrectos++;
                Debug.Log("incorrectos= " + incorrectos);
                aciertos--;

                GameObject.Find(objBTNS[0]).GetComponent<Button>().image.sprite = carta;
                GameObject.Find(objBTNS[1]).GetComponent<Button>().image.sprite = carta;


            }


            obj.Clear();
            objBTNS.Clear();
            acumulador = 0;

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
