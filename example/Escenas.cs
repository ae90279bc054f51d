// The scenes of the game, laid out in code as the Unity editor would have laid them out (the
// scene files and art are not in the project; a sprite is a blank placeholder with only its name).
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays out each scene as GameObjects and hands its script the objects, sprites and button
/// listeners it works with. Reproductor.Cargar clears the previous roots, runs one of these
/// builders, and only then calls Start, so the fields set here are in place before a script starts.
/// </summary>
public static class Escenas
{
    /// <summary>
    /// Must run before the first Reproductor.Cargar, which throws for a name missing from escenas;
    /// running it again only overwrites the same keys.
    /// </summary>
    public static void Registrar()
    {
        Reproductor.escenas["menu"] = () =>
        {
            CargarEscena s = Script<CargarEscena>("escena");
            // Makes one button per registered scene except the menu and finalJuego, named by its
            // key. Each foreach pass has its own nombre, so each listener loads its own scene and
            // not the last one.
            foreach (string nombre in Reproductor.escenas.Keys.Where(n => n != "menu" && n != "finalJuego"))
                Boton(nombre, null, b => s.cargarE(nombre));
            Boton("informacion", null, b => s.info());
            Boton("salir", null, b => s.quit());
            // The information panel holds its text and its cerrar button as children. It is hidden
            // after they are added, so the menu opens without them, and none of them can be
            // clicked or found while it stays inactive.
            s.panel = Objeto("info", null);
            Texto("texto", s.panel, "Juegos para aprender");
            Boton("cerrar", s.panel, b => s.exit());
            s.panel.SetActive(false);
        };
        Reproductor.escenas["finalJuego"] = () =>
        {
            // The three stars sit at the root here, not inside a hidden result canvas, so they are
            // visible once the scene loads; each one starts disabled.
            Script<General>("final").estrellas = Estrellas(null);
            Menu(null);
        };
        Reproductor.escenas["AprenderDias"] = () =>
        {
            AprenderDias s = Script<AprenderDias>("dias");
            GameObject juego = Lienzos(out s.canvas, out s.estrellas);
            // Seven buttons, dia1 to dia7, share one listener, which gets the clicked Button and
            // can tell them apart.
            s.botones = Botones("dia", 7, juego, s.Cliquear);
            s.ControlarTiempo = Texto("tiempo", juego, "");
            s.dias = Sprites("Lunes", "Martes", "Miercoles", "Jueves", "Viernes", "Sabado", "Domingo");
        };
        Reproductor.escenas["AsociarObjetosC"] = () =>
        {
            AsociarObjetosC s = Script<AsociarObjetosC>("asociar");
            GameObject juego = Lienzos(out s.canvas, out s.estrellas);
            s.primero = Imagen("enunciado", juego);
            s.btn = Boton("respuesta", juego, s.Respuesta);
            Boton("responder", juego, b => s.RespuestaFinal());
            // Statements and answers pair by position and share a two-digit prefix, as 01_perro
            // and 01_hueso.
            s.enunciados = Sprites("01_perro", "02_gato", "03_vaca", "04_gallina", "05_abeja");
            s.respuestas = Sprites("01_hueso", "02_raton", "03_leche", "04_huevo", "05_miel");
        };
        Reproductor.escenas["CartasCOntroller"] = () =>
        {
            CartasCOntroller s = Script<CartasCOntroller>("cartas");
            // Set before the buttons are made, because each card button is created showing this
            // back sprite.
            s.carta = Sprites("reverso")[0];
            s.btns = new[] { "primero", "segundo", "tercero", "cuarto", "quinto", "sexto", "septimo", "octavo" }
                .Select(n => Boton(n, null, s.cambiar, sprite: s.carta)).ToArray();
            s.cartas = Sprites("sol", "sol", "luna", "luna", "nube", "nube", "flor", "flor");
            Menu(null);
        };
        Reproductor.escenas["ControlNumeros"] = () =>
        {
            ControlNumeros s = Script<ControlNumeros>("decenas");
            GameObject juego = Lienzos(out s.canvas, out s.estrellas);
            s.valor = new[] { "primero", "segundo", "tercero" }.Select(n => Boton(n, juego, s.Aumentar, "0")).ToArray();
            s.respuesta = Enumerable.Range(1, 3).Select(i => Imagen("respuesta" + i, juego)).ToArray();
            s.respuestas = Sprites("10", "20", "30", "40", "50", "60", "70", "80", "90", "100");
            Boton("validar", juego, b => s.Resultado());
        };
        Reproductor.escenas["ControladorNumeros"] = () =>
        {
            ControladorNumeros s = Script<ControladorNumeros>("numeros");
            GameObject juego = Lienzos(out s.canvas, out s.estrellas);
            s.NumerosS = Enumerable.Range(1, 3).Select(i => Imagen("contar" + i, juego)).ToArray();
            // Must come before the buttons, which start showing numeros[0]. The count pictures
            // line up with these by index, as 2 with 2_pelotas.
            s.numeros = Sprites("0", "1", "2", "3", "4");
            s.botones = Botones("numero", 3, juego, s.BotonesImagenes, sprite: s.numeros[0]);
            s.contar = Sprites("0_vacio", "1_pelota", "2_pelotas", "3_pelotas", "4_pelotas");
            Boton("validar", juego, b => s.ResultadoNumero());
        };
        Reproductor.escenas["EleccionColores"] = () =>
        {
            EleccionColores s = Script<EleccionColores>("colores");
            GameObject juego = Lienzos(out s.canvas, out s.estrellas);
            s.pintar = Boton("pintar", juego, s.Puntuacion);
            // The colour buttons are not kept: TomarNombre receives the clicked button, whose
            // object name is the colour.
            foreach (string color in new[] { "rojo", "amarillo", "verde", "azul", "morado", "naranja" })
                Boton(color, juego, s.TomarNombre);
            Boton("siguiente", juego, b => s.Cambiar());
            // These three arrays run in the same order, so index 2 is verde_hoja, hoja_pintada and
            // hoja_error.
            s.imagenes = Sprites("rojo_fresa", "amarillo_sol", "verde_hoja", "azul_mar", "morado_uva", "naranja_zanahoria");
            s.color = Sprites("fresa_pintada", "sol_pintado", "hoja_pintada", "mar_pintado", "uva_pintada", "zanahoria_pintada");
            s.error = Sprites("fresa_error", "sol_error", "hoja_error", "mar_error", "uva_error", "zanahoria_error");
        };
        Reproductor.escenas["OrdenarScript"] = () =>
        {
            OrdenarScript s = Script<OrdenarScript>("ordenar");
            // The label is empty, not null, so each button gets a child Text for the script to
            // fill; with null, no label object would exist.
            s.lbtn = Botones("palabra", 4, null, etiqueta: "").ToList();
            s.btnvl = Boton("validar", null);
            Menu(null);
        };
        Reproductor.escenas["SopaLetras"] = () =>
        {
            SopaLetras s = Script<SopaLetras>("sopa");
            GameObject juego = Lienzos(out s.canvas, out s.estrellas);
            // A prefab asset is not an object of the scene.
            s.prefab = Boton("imagen", null).gameObject;
            // Boton put the object among the roots. Removing it keeps it out of Activos, so it is
            // not printed, clicked, found or given Start and Update, while copies made by
            // Instantiate do join the scene.
            Reproductor.raices.Remove(s.prefab);
            s.contenedor = Objeto("contenedor", juego).transform;
            s.imagenesA = Sprites("Borrador", "Caramelo", "Circulo", "Conejo", "Escucha", "Lentes", "Oso", "Pinguino", "Rosa", "Silla", "Ticket", "Triangulo");
            s.palabrasB = Enumerable.Range(1, 4).Select(i => Texto("palabra" + i, juego, "")).ToArray();
            s.imagen = Sprites("fondo")[0];
        };
        Reproductor.escenas["adjetivosSustntivos"] = () =>
        {
            adjetivosSustntivos s = Script<adjetivosSustntivos>("articulos");
            s.imagen = Imagen("Image", null);
            s.btnAd = Boton("articulo", null, etiqueta: "");
            s.btnCp = Boton("elegido", null, etiqueta: "");
            s.lbtn = Botones("sustantivo", 5, null, etiqueta: "");
            s.val = Boton("validar", null);
            Menu(null);
        };
        Reproductor.escenas["pluralScrip"] = () =>
        {
            pluralScrip s = Script<pluralScrip>("plural");
            // Bare text objects with no Image, so the printout shows only their text; the type
            // command finds the input fields by their names, plural1 to plural6.
            s.mText = Enumerable.Range(1, 6).Select(i => Objeto("singular" + i, null).AddComponent<TextMeshProUGUI>()).ToList();
            s.input = Enumerable.Range(1, 6).Select(i => Objeto("plural" + i, null).AddComponent<InputField>()).ToList();
            s.btnvl = Boton("validar", null);
            Menu(null);
        };
        Reproductor.escenas["reconocimientoScript"] = () =>
        {
            reconocimientoScript s = Script<reconocimientoScript>("reconocimiento");
            s.lbtn = Botones("opcion", 6, null, etiqueta: "").ToList();
            s.img = Imagen("iimg", null);
            s.pass = Boton("validar", null);
            Menu(null);
        };
        Reproductor.escenas["boton"] = () =>
        {
            Button b = Boton("boton", null);
            // The script shares the button's object instead of getting a root object of its own,
            // and setBoton runs during layout, before Start.
            boton s = b.gameObject.AddComponent<boton>();
            s.btn = b;
            s.setBoton("boton", 1);
            Menu(null);
        };
    }

    /// <summary>
    /// A new GameObject starts among the roots; SetParent takes it out of them and puts it under
    /// padre, so a null padre leaves it at the root.
    /// </summary>
    static GameObject Objeto(string nombre, GameObject padre)
    {
        GameObject objeto = new GameObject(nombre);
        if (padre != null)
            objeto.transform.SetParent(padre.transform, false);
        return objeto;
    }

    static T Script<T>(string nombre) where T : MonoBehaviour, new() => Objeto(nombre, null).AddComponent<T>();

    static Sprite[] Sprites(params string[] nombres) => nombres.Select(n => new Sprite { name = n }).ToArray();

    static Image Imagen(string nombre, GameObject padre, Sprite sprite = null)
    {
        Image imagen = Objeto(nombre, padre).AddComponent<Image>();
        imagen.sprite = sprite;
        return imagen;
    }

    static Text Texto(string nombre, GameObject padre, string texto)
    {
        Text t = Objeto(nombre, padre).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    /// <summary>
    /// A Button with its Image; a label is a Text on a child object; the action is the listener
    /// that the editor would have set.
    /// </summary>
    static Button Boton(string nombre, GameObject padre, Action<Button> accion = null, string etiqueta = null, Sprite sprite = null)
    {
        // The Image is added first so that button.image, which looks up the Image on the same
        // object, finds it; a null sprite leaves the button blank.
        Button boton = Imagen(nombre, padre, sprite).gameObject.AddComponent<Button>();
        if (etiqueta != null)
            Texto("Text", boton.gameObject, etiqueta);
        if (accion != null)
            boton.onClick.AddListener(() => accion(boton));
        return boton;
    }

    static Button[] Botones(string prefijo, int cuantos, GameObject padre, Action<Button> accion = null, string etiqueta = null, Sprite sprite = null)
    {
        return Enumerable.Range(1, cuantos).Select(i => Boton(prefijo + i, padre, accion, etiqueta, sprite)).ToArray();
    }

    /// <summary>
    /// The Button "menu" goes back to the menu through a CargarEscena on "escena".
    /// </summary>
    static void Menu(GameObject padre)
    {
        // Each call adds its own CargarEscena root object. In scenes that use Lienzos, the menu
        // button sits in the hidden result canvas, while this object stays at the root.
        CargarEscena escena = Script<CargarEscena>("escena");
        Boton("menu", padre, b => escena.cargarE("menu"));
    }

    static Image[] Estrellas(GameObject padre)
    {
        // The stars are disabled, not inactive, so they can still be found and are printed as
        // hidden; the tests count the enabled ones.
        Image[] estrellas = Enumerable.Range(1, 3).Select(i => Imagen("estrella" + i, padre)).ToArray();
        foreach (Image estrella in estrellas)
            estrella.enabled = false;
        return estrellas;
    }

    /// <summary>
    /// canvas[0] "juego" holds the game, canvas[1] "resultado" (inactive) the stars and "menu".
    /// Returns the object of "juego".
    /// </summary>
    static GameObject Lienzos(out Canvas[] canvas, out Image[] estrellas)
    {
        // Both canvases are roots. The result canvas is hidden only after its stars and menu
        // button are added, so none of them can be clicked or found until a script activates it.
        canvas = new[] { Objeto("juego", null).AddComponent<Canvas>(), Objeto("resultado", null).AddComponent<Canvas>() };
        estrellas = Estrellas(canvas[1].gameObject);
        Menu(canvas[1].gameObject);
        canvas[1].gameObject.SetActive(false);
        return canvas[0].gameObject;
    }
}
