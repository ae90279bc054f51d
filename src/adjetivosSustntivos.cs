/*
 * Runs a five-round quiz that pairs a picture and its article with one of five shuffled noun
 * buttons. Start picks the round order and wires the buttons. cargar sets the picture, the article
 * and the noun labels for a round and records the expected answer. clic copies a chosen noun into
 * the answer button, and validar grades that answer and loads the next round. After five graded
 * rounds, validar stores the counts in General and switches to the finalJuego scene; ramd, icon,
 * valores and the valid/invalid counters are shared across these calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class adjetivosSustntivos : MonoBehaviour
{
    public Button[] lbtn;
    public Image imagen;
    public Button btnCp;
    public Button btnAd;

    /// <summary>
    /// Round order: ramd[icon] is the list index shown in the current round.
    /// </summary>
    private int[] ramd;//aleatorio
    Button btn;
    Button btn1;
    Button btn2;
    Button btn3;
    Button btn4;
    /// <summary>
    /// Number of rounds answered so far; it starts at 0, so Start shows ramd[0].
    /// </summary>
    private int icon;

    public Button val;
    /// <summary>
    /// Expected answer for the shown round, with the article and noun joined; for example "el" +
    /// "cocodrilo" gives "elcocodrilo".
    /// </summary>
    private string valores;
    private int valido, invalido;


    private List<datos> limagenes = new List<datos> { new datos { ima = "cocodrilo", adjetivo = "el", sustantivo = "cocodrilo" },
        new datos { ima = "fresa", adjetivo = "la", sustantivo = "fresa" },
        new datos { ima = "frutas", adjetivo = "las", sustantivo = "frutas" },
        new datos { ima = "hongos", adjetivo = "los", sustantivo = "hongos" },
        new datos { ima = "leon", adjetivo = "el", sustantivo = "leon" },
        new datos { ima = "pera", adjetivo = "la", sustantivo = "pera" }};

    public string[] cargar(int[] r, int k)
    {

        string[] datos = new string[5];
        valores = limagenes[k].adjetivo + limagenes[k].sustantivo;
        // The sprite is picked with the same index k as the list entry, so the sprites under
        // imagesAdjetivo must load in the list's order.
        Sprite[] img = Resources.LoadAll<Sprite>("imagesAdjetivo/");

        btnAd.GetComponentInChildren<Text>().text = limagenes[k].adjetivo;
        imagen.sprite = img[k];

        // r places the nouns: button i gets entry r[i], so with r={2,0,...} the first button reads
        // "frutas". The correct noun sits wherever k appears in r.
        for (int i = 0; i < r.Length; i++)
        {
            lbtn[i].GetComponentInChildren<Text>().text = limagenes[r[i]].sustantivo;
            datos[i] = limagenes[r[i]].sustantivo;
        }

        return datos;
    }
    // Use this for initialization
    void Start()
    {
        ramd = aleatorio(5);
        int[] k = aleatorio(5);
        imagen = GameObject.Find("Image").GetComponent<Image>();


        cargar(k, ramd[icon]);

        // Each button is kept in its own field so that each lambda captures a different button and
        // clic receives the one pressed.
        btn = lbtn[0].GetComponent<Button>();
        btn.onClick.AddListener(() => { clic(btn); });

        btn1 = lbtn[1].GetComponent<Button>();
        btn1.onClick.AddListener(() => { clic(btn1); });

        btn2 = lbtn[2].GetComponent<Button>();
        btn2.onClick.AddListener(() => { clic(btn2); });

        btn3 = lbtn[3].GetComponent<Button>();
        btn3.onClick.AddListener(() => { clic(btn3); });

        btn4 = lbtn[4].GetComponent<Button>();
        btn4.onClick.AddListener(() => { clic(btn4); });

        val.GetComponent<Button>().onClick.AddListener(() => { validar(); });


    }

    // Update is called once per frame
    void Update()
    {

    }

    public void clic(Button btnl)
    {
        btnCp.GetComponentInChildren<Text>().text = btnl.GetComponentInChildren<Text>().text;
    }

    /// <summary>
    /// Fills the n slots with distinct values from 0 to n-1, checked against the slots already
    /// filled. For example, n=5 might give {3,1,4,0,2}.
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
                // Retries the same slot when a duplicate is drawn. This stops because an unused
                // value is always left.
                i--;
            }
            else
            {
                num[i] = rand;
            }
        }

        return num;
    }

    public void validar()
    {
        if (icon <= 4)
        {
            icon++;
            // Joined the same way as valores, and before cargar replaces valores with the next
            // round's answer.
            string ts = btnAd.GetComponentInChildren<Text>().text + btnCp.GetComponentInChildren<Text>().text;

            if (valores.Equals(ts))
            {
                // On the fifth answer icon reaches 5, so the score is counted but no round is
                // loaded; the next press takes the outer else branch and ends the game.
                if (icon > 4)
                {
                    valido++;
                }
                else
                {
                    int[] k = aleatorio(5);
                    btnCp.GetComponentInChildren<Text>().text = "";
                    cargar(k, ramd[icon]);
                    valido++;
                }

            }
            else
            {
                if (icon > 4)
                {
                    invalido++;
                }
                else
                {
                    int[] k = aleatorio(5);
                    btnCp.GetComponentInChildren<Text>().text = "";
                    cargar(k, ramd[icon]);
                    invalido++;
                }
            }
        }
        else
        {
            Debug.Log("Juego Terminado...... ");
            Debug.Log("valido= " + valido + " invalido= " + invalido);
            General.valido = valido;
            General.invalido = invalido;
            SceneManager.LoadScene("finalJuego");
        }

    }

}
public class datos
{
    public string ima { get; set; }
    public string adjetivo { get; set; }
    public string sustantivo { get; set; }
}
