/*
 * Plays the scenes through the same commands a typed session uses, Program.Ejecutar, and reads the
 * results back through GameObject.Find, which sees only active objects, so a null result means
 * hidden. Juego's helpers open a scene from a freshly loaded menu, click until a random draw shows
 * the wanted state, and count the enabled star images. The test classes play given numbers of
 * right and wrong answers and check the stars that follow. Because the player's state is static,
 * tests run one at a time and each starts over from Program.Iniciar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes as a player would, through the start's own commands, and reads what they show.
/// </summary>
public abstract class Juego
{
    /// <summary>
    /// Iniciar reloads the menu and drops the previous test's objects. The menu's buttons carry
    /// scene keys as names. A failed click only prints a message, so the assert is what catches a
    /// scene that did not open.
    /// </summary>
    protected static void Abrir(string escena)
    {
        Program.Iniciar();
        Jugar("click " + escena);
        Assert.Equal(escena, Reproductor.escena);
    }

    protected static void Jugar(params string[] comandos)
    {
        foreach (string comando in comandos)
            Program.Ejecutar(comando);
    }

    protected static GameObject Ver(string nombre) => GameObject.Find(nombre);

    protected static string Sprite(string nombre) => Ver(nombre).GetComponent<Image>().sprite.name;

    /// <summary>
    /// GetComponentInChildren reads a button's label on its child Text object as well as a Text on
    /// the object itself.
    /// </summary>
    protected static string Texto(string nombre) => Ver(nombre).GetComponentInChildren<Text>().text;

    /// <summary>
    /// Ver returns null while the result canvas is hidden, so this throws unless the scene has
    /// shown its result.
    /// </summary>
    protected static int Estrellas() => Enumerable.Range(1, 3).Count(i => Ver("estrella" + i).GetComponent<Image>().enabled);

    /// <summary>
    /// The games draw at random: clicks until the scene shows what is wanted.
    /// </summary>
    protected static void ClicHasta(string boton, Func<bool> listo)
    {
        // listo is checked before each click, so a state that is already right costs no click; if
        // 200 clicks never reach it, the assert fails the test.
        for (int i = 0; i < 200 && !listo(); i++)
            Jugar("click " + boton);
        Assert.True(listo());
    }
}

public class MenuTests : Juego
{
    [Fact]
    public void AbreUnJuegoMuestraLaInformacionYSale()
    {
        Abrir("CartasCOntroller");
        // Calling Iniciar again returns to the menu from the opened game.
        Program.Iniciar();
        Jugar("click informacion");
        Assert.Equal("Juegos para aprender", Ver("texto").GetComponent<Text>().text);
        Jugar("click cerrar");
        // Null because the panel is inactive again, and Find skips inactive objects.
        Assert.Null(Ver("info"));
        Jugar("click salir");
        Assert.True(Reproductor.terminado);
    }

    [Theory]
    [InlineData(5, 0, 3)]
    [InlineData(1, 4, 1)]
    public void GeneralMuestraLasEstrellasDeLosConteos(int valido, int invalido, int estrellas)
    {
        Program.Iniciar();
        // Set before LoadScene, because Cargar builds the scene and runs Start in one call.
        General.valido = valido;
        General.invalido = invalido;
        SceneManager.LoadScene("finalJuego");
        Assert.Equal(estrellas, Estrellas());
    }
}

public class AprenderDiasTests : Juego
{
    static readonly string[] Dias = { "Lunes", "Martes", "Miercoles", "Jueves", "Viernes", "Sabado", "Domingo" };

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 2)]
    public void AlAcabarElTiempoPuntuaLosDiasEnOrden(int malos, int estrellas)
    {
        Abrir("AprenderDias");
        for (int i = 0; i < 7; i++)
            ClicHasta("dia" + (i + 1), () => (Sprite("dia" + (i + 1)) == Dias[i]) == (i >= malos));
        // There is no result after 89 seconds, but there is one after 90.
        Jugar("wait 89");
        Assert.Null(Ver("resultado"));
        Jugar("wait 1");
        Assert.Equal(estrellas, Estrellas());
    }
}

public class NumerosTests : Juego
{
    static readonly string[] Decenas = { "primero", "segundo", "tercero" };

    [Fact]
    public void LasDecenasDeLasImagenesDanTresEstrellas()
    {
        Abrir("ControlNumeros");
        for (int i = 0; i < 3; i++)
            ClicHasta(Decenas[i], () => Texto(Decenas[i]) == Sprite("respuesta" + (i + 1)));
        Jugar("click validar");
        Assert.Equal(3, Estrellas());
    }

    [Fact]
    public void DespuesDeCienVuelveADiez()
    {
        Abrir("ControlNumeros");
        // Ten clicks from 0 reach 100 in steps of ten; the eleventh comes back to 10.
        for (int i = 0; i < 10; i++)
            Jugar("click segundo");
        Assert.Equal("100", Texto("segundo"));
        Jugar("click segundo");
        Assert.Equal("10", Texto("segundo"));
    }

    [Fact]
    public void LosNumerosDeCadaCuentaDanTresEstrellas()
    {
        Abrir("ControladorNumeros");
        for (int i = 1; i <= 3; i++)
            ClicHasta("numero" + i, () => Sprite("numero" + i)[0] == Sprite("contar" + i)[0]);
        Jugar("click validar");
        Assert.Equal(3, Estrellas());
    }
}

public class CartasTests : Juego
{
    [Fact]
    public void UnaCartaDosVecesNoEsParYUnParErradoSeVeHastaElSiguienteClic()
    {
        Abrir("CartasCOntroller");
        TextWriter consola = Console.Out;
        StringWriter salida = new StringWriter();
        // Output is captured so the test can check that a card clicked twice prints no aciertos.
        Console.SetOut(salida);
        Jugar("click primero", "click primero");
        Console.SetOut(consola);
        Assert.DoesNotContain("aciertos", salida.ToString());
        foreach (string otra in new[] { "segundo", "tercero", "cuarto", "quinto", "sexto", "septimo", "octavo" })
        {
            Jugar("click " + otra);
            // A match ends the test. Otherwise the unmatched card stays face up until the next
            // click turns it back.
            if (Sprite(otra) == Sprite("primero"))
                return;
            Assert.NotEqual("reverso", Sprite(otra));
            Jugar("click primero");
            Assert.Equal("reverso", Sprite(otra));
        }
        Assert.Fail("no card matched the first");
    }
}

public class BotonTests : Juego
{
    [Fact]
    public void UnClicLoPoneRojo()
    {
        Abrir("boton");
        Jugar("click boton");
        Assert.Equal(Color.red, Ver("boton").GetComponent<Image>().color);
    }
}

public class AsociarTests : Juego
{
    [Theory]
    [InlineData(4, 3)]
    [InlineData(3, 2)]
    public void CadaRespuestaSeComparaConSuEnunciado(int buenas, int estrellas)
    {
        Abrir("AsociarObjetosC");
        for (int i = 0; i < 4; i++)
        {
            // The first two characters are the pair number. Rounds before buenas must match and
            // later ones must not, so 4 gives four matches and 3 gives one miss.
            ClicHasta("respuesta", () => (Sprite("respuesta")[..2] == Sprite("enunciado")[..2]) == (i < buenas));
            Jugar("click responder");
        }
        Assert.Equal(estrellas, Estrellas());
    }
}

public class ColoresTests : Juego
{
    [Theory]
    [InlineData("rojo", "fresa_pintada")]
    [InlineData("azul", "fresa_error")]
    public void ElColorElegidoPintaOMuestraElError(string color, string imagen)
    {
        Abrir("EleccionColores");
        Jugar("click " + color, "click pintar");
        // The first picture is rojo_fresa, so rojo paints it and azul shows fresa_error.
        Assert.Equal(imagen, Sprite("pintar"));
    }

    [Fact]
    public void SeisColoresBienDanTresEstrellas()
    {
        Abrir("EleccionColores");
        foreach (string color in new[] { "rojo", "amarillo", "verde", "azul", "morado", "naranja" })
            Jugar("click " + color, "click pintar", "click siguiente");
        Assert.Equal(3, Estrellas());
    }
}

public class SopaLetrasTests : Juego
{
    /// <summary>
    /// The four listed words are sprite names, and a click by name falls back to the button showing
    /// that sprite.
    /// </summary>
    static string[] Listadas() => Enumerable.Range(1, 4).Select(i => Ver("palabra" + i).GetComponent<Text>().text).ToArray();

    [Fact]
    public void LasCuatroListadasDanTresEstrellasYCadaImagenCuentaUnaVez()
    {
        Abrir("SopaLetras");
        string[] palabras = Listadas();
        // The repeated first word must count only once, so three distinct words still show no
        // result.
        Jugar("click " + palabras[0], "click " + palabras[0], "click " + palabras[1], "click " + palabras[2]);
        Assert.Null(Ver("resultado"));
        Jugar("click " + palabras[3]);
        Assert.Equal(3, Estrellas());
    }

    [Fact]
    public void DosAciertosDanUnaEstrella()
    {
        Abrir("SopaLetras");
        string[] palabras = Listadas();
        // Names of the sprites shown that are not among the listed words, used as wrong picks.
        string[] otras = Reproductor.Activos().Select(o => o.GetComponent<Image>()?.sprite?.name).OfType<string>().Except(palabras).ToArray();
        Jugar("click " + palabras[0], "click " + palabras[1], "click " + otras[0], "click " + otras[1]);
        Assert.Equal(1, Estrellas());
    }
}

public class OrdenarTests : Juego
{
    static string[] Palabras() => Enumerable.Range(1, 4).Select(i => Texto("palabra" + i)).ToArray();

    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 2)]
    public void CuatroRondasEnOrdenAlfabetico(int malas, int estrellas)
    {
        Abrir("OrdenarScript");
        for (int ronda = 0; ronda < 4; ronda++)
        {
            // The expected order is ordinal; the first malas rounds are played in reverse.
            string[] orden = Palabras().OrderBy(p => p, StringComparer.Ordinal).ToArray();
            if (ronda < malas)
                Array.Reverse(orden);
            for (int i = 0; i < 4; i++)
                ClicHasta("palabra" + (i + 1), () => Texto("palabra" + (i + 1)) == orden[i]);
            Jugar("click validar");
        }
        // One more validar after the four rounds, before the stars are read.
        Jugar("click validar");
        Assert.Equal(estrellas, Estrellas());
    }

    [Fact]
    public void LaPrimeraPalabraTambienSale()
    {
        Abrir("OrdenarScript");
        // Reloads the scene up to 100 times until ardilla is among the four words drawn.
        for (int i = 0; i < 100 && !Palabras().Contains("ardilla"); i++)
            Jugar("click menu", "click OrdenarScript");
        Assert.Contains("ardilla", Palabras());
    }
}

public class ArticulosTests : Juego
{
    [Fact]
    public void CincoSustantivosBienDanTresEstrellas()
    {
        Abrir("adjetivosSustntivos");
        for (int ronda = 0; ronda < 5; ronda++)
        {
            // Picks the noun button whose label equals the sprite name shown in Image.
            string boton = Enumerable.Range(1, 5).Select(i => "sustantivo" + i).First(b => Texto(b) == Sprite("Image"));
            Jugar("click " + boton, "click validar");
        }
        Jugar("click validar");
        Assert.Equal(3, Estrellas());
    }
}

public class PluralTests : Juego
{
    [Theory]
    [InlineData(false, 3)]
    [InlineData(true, 1)]
    public void LosPluralesSeComparanExactos(bool mayuscula, int estrellas)
    {
        Abrir("pluralScrip");
        for (int i = 1; i <= 6; i++)
        {
            string singular = Ver("singular" + i).GetComponent<TextMeshProUGUI>().text;
            // A final z becomes ces, a final vowel takes s, and anything else takes es: luz gives
            // luces, casa gives casas, flor gives flores.
            string plural = singular.EndsWith("z") ? singular[..^1] + "ces" : "aeiou".Contains(singular[^1]) ? singular + "s" : singular + "es";
            // A capital first letter must count as wrong, as the expected single star shows.
            Jugar("type plural" + i + " " + (mayuscula ? char.ToUpper(plural[0]) + plural[1..] : plural));
        }
        Jugar("click validar");
        Assert.Equal(estrellas, Estrellas());
    }
}

public class ReconocimientoTests : Juego
{
    static readonly Dictionary<string, string[]> Figuras = new Dictionary<string, string[]>
    {
        ["cocodrilo"] = new[] { "verde", "grande" }, ["estrella"] = new[] { "rojo", "pequeño" },
        ["jirafa"] = new[] { "amarillo", "grande" }, ["leon"] = new[] { "tomate", "mediano" },
        ["mariposa"] = new[] { "azul", "pequeño" }, ["mono"] = new[] { "cafe", "mediano" },
        ["pez"] = new[] { "morado", "pequeño" }, ["pez3"] = new[] { "verde", "pequeño" },
    };

    /// <summary>
    /// Colours are on opcion1 to opcion3 and sizes on opcion4 to opcion6.
    /// </summary>
    static string Opcion(int desde, string texto) => Enumerable.Range(desde, 3).Select(i => "opcion" + i).First(b => Texto(b) == texto);

    /// <summary>
    /// Five rounds give five counts: a first round with the size picked first is the one wrong,
    /// unless the size is picked again after the colour.
    /// </summary>
    [Theory]
    [InlineData(0, 3)]
    [InlineData(1, 2)]
    [InlineData(2, 3)]
    public void CincoRondasDeColorYTamano(int primera, int estrellas)
    {
        Abrir("reconocimientoScript");
        for (int ronda = 0; ronda < 5; ronda++)
        {
            string[] respuesta = Figuras[Sprite("iimg")];
            string color = "click " + Opcion(1, respuesta[0]), tamano = "click " + Opcion(4, respuesta[1]);
            // Only round 0 uses the order chosen by primera; later rounds pick colour, then size.
            string[][] jugadas = { new[] { color, tamano }, new[] { tamano, color }, new[] { tamano, color, tamano, tamano } };
            Jugar(jugadas[ronda == 0 ? primera : 0]);
            Jugar("click validar");
        }
        Jugar("click validar");
        Assert.Equal(estrellas, Estrellas());
    }
}
