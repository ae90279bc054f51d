/*
 * Wraps a button: once setBoton registers its click handler and stores an id and a code, each
 * click turns the button's own image red and logs that code.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class boton : MonoBehaviour
{
    private string nombre;
    public Button btn;
    private string idbtn;
    private int codigo;
    public string palabra;

    public void setBoton(string id, int code)
    {
        btn.GetComponent<Button>().onClick.AddListener(clic);
        idbtn = id;
        codigo = code;
    }

    public void clic()
    {

        GetComponent<Image>().color = Color.red;
        Debug.Log(codigo);

    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
