/*
 * A timed day-ordering round. Start deals the seven day sprites onto the buttons in shuffled
 * order, each button click swaps in a random day, and Update counts down from 90 seconds. When
 * time runs out, FinalizarJuego checks each button against the day list in order, switches from
 * the first canvas to the second and lights stars by score.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class AprenderDias : MonoBehaviour
{
    public Sprite[] dias;

    public Button[] botones;

    int[] numAlea;

    int contador;

    public Text ControlarTiempo;

    float tiempo = 90;

    int aciertos = 0;
    int incorrecto = 0;

    public Canvas[] canvas;

    public Image[] estrellas;

    /// <summary>
    /// The array starts at zeros, so 0 always counts as taken. The six draws therefore take
    /// distinct values from 1 to 6 and slot 6 keeps 0, giving a permutation of 0 to 6 such as
    /// 3,1,6,2,5,4,0.
    /// </summary>
    public void Aleatorios()
    {
        numAlea = new int[7];
        int num, igu;

        for (int i = 0; i < 6; i++)
        {
            num = Random.Range(0, 7);
            igu = 0;

            for (int j = 0; j < botones.Length; j++)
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

        for (int i = 0; i < botones.Length; i++)
        {
            Sprite spr = dias[numAlea[i]];
            botones[i].GetComponent<Button>().image.sprite = spr;
        }

    }

    /// <summary>
    /// The day is picked at random, so two buttons can show the same day.
    /// </summary>
    public void Cliquear(Button btn)
    {
        contador = Random.Range(0, dias.Length);
        btn.image.sprite = dias[contador];

    }

    public void FinalizarJuego()
    {
        string[] dias = { "Lunes", "Martes", "Miercoles", "Jueves", "Viernes", "Sabado", "Domingo"};
        for (int i = 0; i < botones.Length; i++)
        {
            Debug.Log("btn= "+botones[i].image.sprite.name);
            Debug.Log("dias= " + dias[i]);

            // Sprite names must spell the day exactly as in the local list, and button i is right
            // only if it shows day i.
            if (botones[i].image.sprite.name.Equals(dias[i]))
            {
                aciertos++;
                Debug.Log("aciertos= " + aciertos);
            }
            else
            {
                incorrecto++;
                // A wrong button costs a point, so with seven buttons 6 right and 1 wrong score 5,
                // which lights all but the last star, while 3 right score -1 and light only the
                // first.
                aciertos--;
                Debug.Log("incorrecto" + incorrecto);
            }
        }


        canvas[0].gameObject.SetActive(false);
        canvas[1].gameObject.SetActive(true);

        if (aciertos == 7)
        {
            for(int i = 0; i < estrellas.Length; i++)
            {
                estrellas[i].enabled = true;
            }
        }
        else if (aciertos > 4 && aciertos < 7)
        {
            for (int i = 0; i < estrellas.Length - 1; i++)
            {
                estrellas[i].enabled = true;
            }
        }else if (aciertos < 4)
        {
            estrellas[0].enabled = true;
        }
        else if (incorrecto > 3)
        {
            for (int i = 0; i < estrellas.Length - 1; i++)
            {
                estrellas[i].enabled = false;
            }
        }


    }


    // Start is called before the first frame update
    void Start()
    {
        ControlarTiempo.text = "00:" + tiempo;
        Aleatorios();
        
    }

    // Update is called once per frame
    void Update()
    {
        tiempo -= Time.deltaTime;
        ControlarTiempo.text = "00:" + tiempo.ToString("f0");
        if(tiempo <= 3)
        {
            ControlarTiempo.color = Color.red;
        }
        if(tiempo <= 0)
        {
            ControlarTiempo.text = "0";
            FinalizarJuego();
            // Disabling the component stops Update, so FinalizarJuego runs only once.
            enabled = false;
        }

    }
}
