/*
 * An alphabetical ordering game of four rounds. cargar deals four of nine shuffled words with
 * their pictures onto the buttons and stores the sorted words, joined, as the answer key. Each
 * button click steps that button through the four dealt words, and validar compares the buttons'
 * labels, read in order, with the key. Rounds one to three load a fresh set after scoring, while
 * the fourth only scores. The next press hands the right and wrong counts to General and loads the
 * "finalJuego" scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OrdenarScript : MonoBehaviour
{
    public List<Button> lbtn;
    string textvalidar;
    int[] contadores;
    Sprite[] imagenes;
    int[] ramd;
    string[] ordenado;
    public Button btnvl;
    int valido, invalido;
    int lvljuego;
    List<palabras> limagenes = new List<palabras>() { new palabras() { ima = "ardilla" }, new palabras() { ima = "camiseta" }, new palabras() { ima = "flor" },
        new palabras(){ima="hongo"}, new palabras(){ima="jirafa"}, new palabras(){ima="mesa"},
        new palabras(){ima = "oso"}, new palabras (){ima = "sombrero"}, new palabras(){ima = "tortuga"}};
    // Start is called before the first frame update
    void Start()
    {
        cargar();
        // Each listener reads contadores when clicked, so it sees the new array that cargar makes
        // for each round.
        lbtn[0].GetComponent<Button>().onClick.AddListener(() =>   clic(0,contadores[0])  );
        lbtn[1].GetComponent<Button>().onClick.AddListener(() =>   clic(1,contadores[1])  );
        lbtn[2].GetComponent<Button>().onClick.AddListener(() =>   clic(2,contadores[2])  );
        lbtn[3].GetComponent<Button>().onClick.AddListener(() =>   clic(3,contadores[3])  );
        btnvl.GetComponent<Button>().onClick.AddListener(() => validar());
    }
    public void cargar()
    {

        ordenado = new string[4];
        // One index picks both sprite and word, so pictures only fit their words if LoadAll
        // returns sprites in the order of limagenes.
        imagenes = Resources.LoadAll<Sprite>("ordenar/");
        ramd = aleatorio(limagenes.Count);
        contadores = new int[4];
        contadores[0] = 0;
        contadores[1] = 0;
        contadores[2] = 0;
        contadores[3] = 0;
        for (int i = 0; i < 4; i++)
        {
            lbtn[i].GetComponent<Image>().sprite = imagenes[ramd[i]];
            lbtn[i].GetComponentInChildren<Text>().text = limagenes[ramd[i]].ima;
            ordenado[i] = lbtn[i].GetComponentInChildren<Text>().text;

        }
        // The key is the dealt words sorted with the default string comparer.
        System.Array.Sort(ordenado);
        Debug.Log(ordenado[0] + "|" + ordenado[1] + "|" + ordenado[2] + "|" + ordenado[3] + "|");
        for (int i = 0; i < 4; i++)
        {
            // cargar appends to textvalidar, so validar clears it before each reload.
            textvalidar += ordenado[i];
        }


    }
    /// <summary>
    /// The j passed in is the button's own counter, so each button cycles through the first four
    /// shuffled words. From 0, its first click shows the word for ramd[0], then ramd[1], and after
    /// ramd[3] it returns to ramd[0].
    /// </summary>
    public void clic(int i, int j)
    {
        lbtn[i].GetComponent<Image>().sprite = imagenes[ramd[j]];
        lbtn[i].GetComponentInChildren<Text>().text = limagenes[ramd[j]].ima;

        contadores[i]++;
        if (contadores[i] == 4)
        {
            contadores[i] = 0;
        }


    }
    public void validar()
    {
        Debug.Log(lvljuego);
        // lvljuego counts checks. The fourth check, which sets it to 4, scores without reloading,
        // so the buttons keep that last set.
        if (lvljuego < 4)
        {
            string respuesta = lbtn[0].GetComponentInChildren<Text>().text + lbtn[1].GetComponentInChildren<Text>().text;
            respuesta +=  lbtn[2].GetComponentInChildren<Text>().text;
            respuesta +=  lbtn[3].GetComponentInChildren<Text>().text;
            Debug.Log(textvalidar + " " + respuesta);
            lvljuego++;
            if (respuesta.Equals(textvalidar))
            {
                if (lvljuego >= 4)
                {
                    valido++;
                }
                else
                {
                    textvalidar = "";
                    cargar();
                    valido++;
                }

            }
            else
            {
                if (lvljuego >= 4)
                {
                    invalido++;
                }
                else
                {
                    textvalidar = "";
                    Debug.Log("Mal.............");
                    cargar();
                    invalido++;
                }
            }
        }
        else
        {
            Debug.Log("Termino el juego..................");
            Debug.Log("valido= " + valido + " invalido= " + invalido);
            General.valido = valido;
            General.invalido = invalido;
            SceneManager.LoadScene("finalJuego");

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public OrdenarScript()
    {
        textvalidar = "";
       
    }
    /// <summary>
    /// For n of 9, for example, it returns a permutation of 0 to 8 such as 5,0,8,2,7,1,4,6,3, and
    /// cargar deals only the first four.
    /// </summary>
    public int[] aleatorio(int n)
    {
        int[] numero = new int[n];
        int rand, igu;
        // Every slot gets a distinct value from 0 to n-1.
        for (int i = 0; i < n; i++)
        {

            rand = UnityEngine.Random.Range(0, n);
            igu = 0;
            // Only the filled slots are scanned.
            for (int j = 0; j < i; j++)
            {
                if (rand == numero[j])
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
                numero[i] = rand;
            }
        }


        return numero;

    }
}
public class palabras
{
    public string ima { get; set; }

}
