/*
 * Runs a picture quiz where the player picks the pictured animal's color and its size from six
 * buttons. The first three buttons hold color options and the last three hold size options. Start
 * shuffles eight picture indices and the option positions, and cargar loads a round. clic records
 * the texts of selected buttons in the order they are chosen, and validar grades the first two
 * choices, clears the buttons and loads the next round. After five graded rounds, one more press
 * stores the counts in General and loads finalJuego.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class reconocimientoScript : MonoBehaviour
{

    public List<Button> lbtn;
    public Image img;
    public bool bandera;
    /// <summary>
    /// Expected answer: [0] is the color and [1] is the size of the pictured entry.
    /// </summary>
    private string[] valores;
    /// <summary>
    /// Texts of the selected buttons in click order; cargar replaces it with a new array each
    /// round, clearing the old choices.
    /// </summary>
    private string[] datos;
    /// <summary>
    /// Number of selections in datos. cargar declares its own local with the same name, so that
    /// local does not touch this field.
    /// </summary>
    private int icont;
    public Button pass;
    private int[] ramd;
    private int[] colores;
    /// <summary>
    /// Index into ramd for the current round, starting at 0; ramd has eight entries.
    /// </summary>
    private int lvljuego;

    Button btn;
    Button btn1;
    Button btn2;
    Button btn3;
    Button btn4;
    Button btn5;

    private int valido, invalido;




    public void cargar(int n, int[] l, int[] t)
    {
        valores = new string[2];

        datos = new string[6];
        int icont = 0;
        colores = new int[3];

        List<imagen> limagenes = new List<imagen> { new imagen { ima = "cocodrilo", color = "verde", tamano = "grande", r = 73f / 255f, g = 217f / 255f, b = 44f / 255f },
        new imagen { ima = "estrella", color = "rojo", tamano = "pequeño", r = 254f / 255f, g = 1f / 255f, b = .0f / 255f },
        new imagen { ima = "jirafa", color = "amarillo", tamano = "grande", r = 255f / 255f, g = 161f / 255f, b = .0f / 255f },
        new imagen { ima = "leon", color = "tomate", tamano = "mediano", r = 255f / 255f, g = 87f / 255f, b = 1f / 255f },
        new imagen { ima = "mariposa", color = "azul", tamano = "pequeño", r = .0f / 255f, g = 197f / 255f, b = 255f / 255f },
        new imagen { ima = "mono", color = "cafe", tamano = "mediano", r = 154f / 255f, g = 82f / 255f, b = 0f / 255f },
        new imagen { ima = "pez", color = "morado", tamano = "pequeño", r = 205f / 255f, g = 106f / 255f, b = 195f / 255f },
        new imagen { ima = "pez3", color = "verde", tamano = "pequeño", r = 195f / 255f, g = 1f, b = 44f / 255f }};

        Sprite[] img = Resources.LoadAll<Sprite>("images/");
        this.img.sprite = img[n];

        // Keeps the picture index because the color loop below may overwrite n.
        int t1 = n;
        this.valores[0] = limagenes[n].color;


        int r;
        // Color options: the button at l[i] gets the color of entry n+icont, so the correct color
        // lands wherever l holds 0. Once n exceeds 4 it is redrawn in 0..2, which keeps the later
        // indices within the eight entries. For example, n=6 shows "morado", then with n=1 the
        // next buttons show entries 2 and 3.
        for (int i = 0; i < l.Length; i++)
        {
            lbtn[l[i]].GetComponentInChildren<Text>().text = limagenes[n + icont].color;
            colores[i] = n + icont;
            if (n > 4)
                n = UnityEngine.Random.Range(0, 3);
            icont++;
        }
        icont = 0;
        // Size options start at button 3. The button at 3+t[i] gets the size of entry t1+icont,
        // and t1 is redrawn to 1 or 2 once it exceeds 5 so that t1+2 stays below 8. Sizes can
        // repeat across the options.
        r = 3;
        this.valores[1] = limagenes[t1 + icont].tamano;

        for (int i = 0; i < 3; i++)
        {
            lbtn[r + t[i]].GetComponentInChildren<Text>().text = limagenes[t1 + icont].tamano;
            if (t1 > 5)
                t1 = UnityEngine.Random.Range(1, 3);
            icont++;
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        ramd = aleatorio(8);
        int[] k = aleatorio(3);
        int[] k1 = aleatorio(3);
        img = GameObject.Find("iimg").GetComponent<Image>();
        Debug.Log(img.color);

        cargar(ramd[lvljuego], k, k1);

        btn = lbtn[0].GetComponent<Button>();
        btn.onClick.AddListener(() => { clic(1, btn); });

        btn1 = lbtn[1].GetComponent<Button>();
        btn1.onClick.AddListener(() => { clic(2, btn1); });

        btn2 = lbtn[2].GetComponent<Button>();
        btn2.onClick.AddListener(() => { clic(3, btn2); });

        btn3 = lbtn[3].GetComponent<Button>();
        btn3.onClick.AddListener(() => { clic(4, btn3); });

        btn4 = lbtn[4].GetComponent<Button>();
        btn4.onClick.AddListener(() => { clic(5, btn4); });

        btn5 = lbtn[5].GetComponent<Button>();
        btn5.onClick.AddListener(() => { clic(6, btn5); });


        pass.GetComponent<Button>().onClick.AddListener(() => { validar(); });
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void clic(int i, Button btn)
    {
        // White marks an unselected button, so buttons must start white, and limpiar resets them
        // to white.
        if (btn.GetComponent<Image>().color == Color.white)
        {

            btn.GetComponent<Image>().color = new Color(0.8490566f, 0.5717607f, 0.5406728f);
            this.datos[icont] = btn.GetComponentInChildren<Text>().text;
            icont++;

        }
        else
        {

            btn.GetComponent<Image>().color = Color.white;
            if (icont > 0)
            {
                // Deselecting takes the button's text out of datos, and later selections move up.
                int p = Array.IndexOf(datos, btn.GetComponentInChildren<Text>().text);
                Array.Copy(datos, p + 1, datos, p, datos.Length - p - 1);
                icont--;
            }
            Debug.Log("------ " + icont);

        }


    }

    public void validar()
    {

        // lvljuego reaches 5 after five graded presses; the picture loaded at that point is not
        // graded, and this press ends the game.
        if (lvljuego == 5)
        {
            Debug.Log("Se acabo el juego");
            Debug.Log("valido= " + valido + " invalido= " + invalido);
            General.valido = valido;
            General.invalido = invalido;
            SceneManager.LoadScene("finalJuego");
        }
        else
        {
            string cr = this.valores[0] + this.valores[1];
            // Only the first two selections are graded, and their order matters. For cocodrilo,
            // choosing "verde" then "grande" gives "verdegrande", which matches, while choosing
            // the size first gives "grandeverde", which does not.
            string tr = this.datos[0] + this.datos[1];

            Debug.Log(cr + " -- " + tr);

            if ((cr).Equals(tr))
            {

                lvljuego += 1;
                int[] k = aleatorio(3);
                int[] k1 = aleatorio(3);
                valido++;
                limpiar();
                cargar(ramd[lvljuego], k, k1);
                // Reset after cargar so that new selections start at datos[0].
                this.icont = 0;
            }
            else
            {
                lvljuego += 1;
                int[] k = aleatorio(3);
                int[] k1 = aleatorio(3);
                invalido++;
                limpiar();
                cargar(ramd[lvljuego], k, k1);
                this.icont = 0;
            }
        }

    }

    public void limpiar()
    {
        btn.GetComponent<Image>().color = Color.white;
        btn1.GetComponent<Image>().color = Color.white;
        btn2.GetComponent<Image>().color = Color.white;
        btn3.GetComponent<Image>().color = Color.white;
        btn4.GetComponent<Image>().color = Color.white;
        btn5.GetComponent<Image>().color = Color.white;

    }

    /// <summary>
    /// Returns the values 0 to n-1 in a random order. For example, n=3 may give {1,2,0} or
    /// {0,2,1}.
    /// </summary>
    public int[] aleatorio(int n)
    {
        int[] num = new int[n];
        int rand, igu;
        for (int i = 0; i < n; i++)
        {
            rand = UnityEngine.Random.Range(0, n);
            igu = 0;
            for (int j = 0; j < i; j++)
            {
                if (rand == num[j])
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
                num[i] = rand;
            }
        }
        return num;
    }

}
/// <summary>
/// One picture entry with its color and size answers.
/// </summary>
public class imagen
{
    public string ima { get; set; }
    public string color { get; set; }
    public string tamano { get; set; }
    public float r { get; set; }
    public float g { get; set; }
    public float b { get; set; }
}
