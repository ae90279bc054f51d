// The start: opens the menu and plays the game by typed commands, one a line:
// click NAME, type NAME TEXT, wait SECONDS. End of input or the menu's "salir" ends it.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static bool impresa;

    public static void Main()
    {
        Iniciar();
        string linea;
        while (!Reproductor.terminado && (linea = Console.ReadLine()) != null)
            Ejecutar(linea);
    }

    public static void Iniciar()
    {
        Escenas.Registrar();
        Reproductor.cargada = Imprimir;
        Reproductor.Cargar("menu");
    }

    /// <summary>
    /// Runs one command, then prints the scene unless the command loaded one (already printed).
    /// </summary>
    public static void Ejecutar(string linea)
    {
        impresa = false;
        string[] partes = linea.Trim().Split(' ', 3);
        string nombre = partes.ElementAtOrDefault(1);
        if (partes[0] == "click" && nombre != null)
        {
            // By object name first, else by the sprite that the button's image shows.
            Button[] botones = Reproductor.Activos().Select(o => o.GetComponent<Button>()).Where(b => b != null).ToArray();
            Button boton = botones.FirstOrDefault(b => b.name == nombre) ?? botones.FirstOrDefault(b => b.image?.sprite?.name == nombre);
            if (boton == null)
                Console.WriteLine("No button " + nombre);
            else
                Reproductor.Clic(boton);
        }
        else if (partes[0] == "type" && nombre != null)
        {
            InputField campo = GameObject.Find(nombre)?.GetComponent<InputField>();
            if (campo == null || !campo.interactable)
                Console.WriteLine("No field " + nombre);
            else
                campo.text = partes.ElementAtOrDefault(2) ?? "";
        }
        else if (partes[0] == "wait" && float.TryParse(nombre, NumberStyles.Float, CultureInfo.InvariantCulture, out float segundos))
            Reproductor.Esperar(segundos);
        else
            Console.WriteLine("Commands: click NAME, type NAME TEXT, wait SECONDS");
        if (!impresa)
            Imprimir();
    }

    /// <summary>
    /// The scene's name, then each active object, indented under its parent, with what a player
    /// sees of it.
    /// </summary>
    static void Imprimir()
    {
        impresa = true;
        Console.WriteLine("== " + Reproductor.escena);
        foreach (GameObject raiz in Reproductor.raices.Where(o => o.activeSelf))
            Imprimir(raiz, 1);
    }

    static void Imprimir(GameObject objeto, int nivel)
    {
        string linea = new string(' ', 2 * nivel) + objeto.name;
        foreach (string texto in new[] { objeto.GetComponent<Text>()?.text, objeto.GetComponent<TextMeshProUGUI>()?.text, objeto.GetComponent<InputField>()?.text })
            if (texto != null)
                linea += " \"" + texto + "\"";
        Image imagen = objeto.GetComponent<Image>();
        Graphic grafico = objeto.GetComponent<Graphic>();
        if (imagen?.sprite != null)
            linea += " [" + imagen.sprite.name + "]";
        if (grafico != null && grafico.color != Color.white)
            linea += " " + grafico.color;
        if (imagen != null && !imagen.enabled)
            linea += " hidden";
        if (objeto.GetComponent<Button>()?.interactable == false)
            linea += " disabled";
        Console.WriteLine(linea);
        for (int i = 0; i < objeto.transform.childCount; i++)
            if (objeto.transform.GetChild(i).gameObject.activeSelf)
                Imprimir(objeto.transform.GetChild(i).gameObject, nivel + 1);
    }
}
