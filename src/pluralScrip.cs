/*
 * Shows shuffled singular words and grades the plurals the player types, all in one pass. Start
 * shuffles the twelve word indices, and cargar writes the singulars into the labels. Pressing
 * btnvl runs validar, which locks the inputs, counts exact matches, stores the totals in General
 * and loads the finalJuego scene. Label i and input i both refer to word ramd[i].
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class pluralScrip : MonoBehaviour
{

    /// <summary>
    /// Labels and inputs pair by index, and each list must hold at most twelve items, the length of
    /// ramd.
    /// </summary>
    public List<TextMeshProUGUI> mText;
    public List<InputField> input;
    private int[] ramd;
    /// <summary>
    /// Concatenation of the expected plurals, used only for the debug log.
    /// </summary>
    private string plural;

    /// <summary>
    /// Twelve word pairs. Some plurals add -es or change the ending (lapiz to lapices), so answers
    /// must match the stored form.
    /// </summary>
    private List<palabrasPlural> limagenes = new List<palabrasPlural> {
        new palabrasPlural{singular="ardilla",plural="ardillas" },
        new palabrasPlural{singular="arbol",plural="arboles" },
        new palabrasPlural{singular="flor",plural="flores" },        
        new palabrasPlural{singular="hongo",plural="hongos" },
        new palabrasPlural{singular="jirafa",plural="jirafas" },
        new palabrasPlural{singular="mesa",plural="mesas" },
        new palabrasPlural{singular="oso",plural="osos" },
        new palabrasPlural{singular="lapiz",plural="lapices" }, 
        new palabrasPlural{singular="tortuga",plural="tortugas" },
        new palabrasPlural{singular="manzana",plural="manzanas" },
        new palabrasPlural{singular="reloj",plural="relojes" },
        new palabrasPlural{singular="mano",plural="manos" }

    };

    public Button btnvl;
    private int cont;
    // Start is called before the first frame update
    void Start()
    {
        // Reset first because cargar appends to it.
        plural = "";
        // Each position gets a distinct word from indices 0 to 11. See aleatorio.
        ramd = aleatorio(limagenes.Count);
        cargar();
        btnvl.GetComponent<Button>().onClick.AddListener(() => { validar(); });
    }

    public void cargar()
    {
        for (int i = 0; i < mText.Count; i++)
        {
            mText[i].GetComponent<TextMeshProUGUI>().text = limagenes[ramd[i]].singular;
            plural += limagenes[ramd[i]].plural;

        }
        Debug.Log(plural);
    }

    public void validar()
    {
        for (int i = 0; i < input.Count; i++)
        {
            input[i].GetComponent<InputField>().interactable = false;
            // Exact, case-sensitive comparison: "Flores" or "flores " does not match "flores".
            // With 3 inputs and 2 matches, valido is 2 and invalido is 1.
            if (limagenes[ramd[i]].plural.Equals(input[i].text))
            {
                cont++;
            }
        }
        Debug.Log(cont);
        General.valido = cont;
        General.invalido = input.Count - cont;
        SceneManager.LoadScene("finalJuego");
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Returns the values 0 to n-1 in a random order.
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
/// One word pair: the singular that is shown and the plural that is expected.
/// </summary>
public class palabrasPlural
{
    public string singular { get; set; }
    public string plural { get; set; }
}
