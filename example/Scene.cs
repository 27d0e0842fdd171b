// Builds each scene of shared/SCENES.md in code, with the stand-in engine's own API, as Unity
// would from the scene file; shared helpers and the Lingue, Menu and Memory scenes.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    public static void Registra()
    {
        Host.AddScene("Lingue", Lingue);
        Host.AddScene("Menu", Menu);
        Host.AddScene("Scoppia", Scoppia);
        Host.AddScene("Commuta", Commuta);
        Host.AddScene("TimeAttack", TimeAttack);
        Host.AddScene("Semaforo", Semaforo);
        // Memory builds only its leaderboard object and script.
        Host.AddScene("Memory", () => Crea("Classifica").AddComponent<ClassificaMemory>());
    }

    /// <summary>An object at x, y; with a parent, x, y is its offset from it.</summary>
    static GameObject Crea(string nome, float x = 0, float y = 0, GameObject padre = null, bool attivo = true)
    {
        var oggetto = new GameObject(nome);
        // The parent is set before localPosition, so x, y is taken as an offset from the parent.
        if (padre) oggetto.transform.parent = padre.transform;
        oggetto.transform.localPosition = new Vector3(x, y, 0);
        oggetto.SetActive(attivo);
        return oggetto;
    }

    /// <summary>An AudioSource with a 10 s placeholder clip.</summary>
    static AudioSource Suono(GameObject oggetto)
    {
        var suono = oggetto.AddComponent<AudioSource>();
        suono.clip = new AudioClip(10) { name = oggetto.name };
        return suono;
    }

    /// <summary>A Button whose click calls the method of the object's script T.</summary>
    static Button Bottone<T>(GameObject oggetto, string metodo) where T : class
    {
        var bottone = oggetto.AddComponent<Button>();
        // The method is looked up when the scene is built, and only public methods are found. A
        // misspelt name throws here, not on the first click.
        var m = typeof(T).GetMethod(metodo) ?? throw new MissingMethodException(typeof(T).Name, metodo);
        // The script is fetched on every click, so it may be added after the Button, as the
        // callers do. The method is invoked with no arguments, so it must take none.
        bottone.onClick.AddListener(() => m.Invoke(oggetto.GetComponent<T>(), null));
        return bottone;
    }

    /// <summary>Sets the script's public fields by name, as the scene file's wiring does.</summary>
    static T Imposta<T>(T script, params object[] coppie)
    {
        // Arguments come in name/value pairs. An odd count makes coppie[i + 1] throw on the last
        // name.
        for (int i = 0; i < coppie.Length; i += 2)
        {
            // Only public fields are found. SetValue throws when the value does not fit the
            // field's type.
            var campo = typeof(T).GetField((string)coppie[i]) ?? throw new MissingFieldException(typeof(T).Name, (string)coppie[i]);
            campo.SetValue(script, coppie[i + 1]);
        }
        return script;
    }

    static Sprite Immagine(string nome) => new Sprite { name = nome };

    static void Lingue()
    {
        Crea("ScenaLingue").AddComponent<ScenaLingue>();
        var italiano = Crea("Italiano", 540, 960);
        Bottone<Italiano>(italiano, "click");
        Suono(italiano);
        italiano.AddComponent<Animation>();
        italiano.AddComponent<Italiano>();
    }

    /// <summary>
    /// The order matters: index i gives the polaroid layout, the unlock count below and the index
    /// that field names are matched to.
    /// </summary>
    static readonly string[] Modi = { "Scoppia", "Commuta", "TimeAttack", "Semaforo", "Memory" };

    static void Menu()
    {
        var musica = Suono(Crea("SuonoMenu"));
        var splash = Crea("SplashScreen", 540, 960);
        splash.AddComponent<Image>();
        Imposta(splash.AddComponent<SplashScreen>(), "menu", musica);
        var ruota = Crea("Ruota", 540, 960);
        ruota.AddComponent<Image>();
        ruota.AddComponent<ruota>();
        Crea("Banner").AddComponent<BannerSotto>();
        var partite = Crea("Partite", 540, 1820);
        partite.AddComponent<Text>();
        partite.AddComponent<Partite>();
        var transizione = Crea("Transizione", 540, 960, attivo: false);
        transizione.AddComponent<Image>();

        // The order is Gioca, Classifiche, Condividi, Esci, Vota, and it is handed to
        // TremolioBottoniMenu as it stands.
        var bottoni = new Button[5];
        var gioca = Crea("Gioca", 540, 1650);
        bottoni[0] = gioca.AddComponent<Button>();
        gioca.AddComponent<Text>();
        gioca.AddComponent<TestoGioca>();
        var classifiche = Crea("Classifiche", 540, 1530);
        bottoni[1] = classifiche.AddComponent<Button>();
        classifiche.AddComponent<Text>();
        classifiche.AddComponent<TestoClassifiche>();
        var condividi = Crea("Condividi", 540, 1410);
        bottoni[2] = condividi.AddComponent<Button>();
        condividi.AddComponent<Text>();
        condividi.AddComponent<TestoFacebook>();
        var esci = Crea("Esci", 540, 1290);
        bottoni[3] = esci.AddComponent<Button>();
        esci.AddComponent<Text>();
        esci.AddComponent<TestoEsci>();
        var vota = Crea("Vota", 540, 300);
        bottoni[4] = Bottone<Vota>(vota, "click");
        Suono(vota);
        vota.AddComponent<Animation>();
        vota.AddComponent<Vota>();
        Imposta(Crea("Tremolio").AddComponent<TremolioBottoniMenu>(), "bottone", bottoni);

        var polaroid = new GameObject[5];
        var palloncino = new GameObject[5];
        var bloccato = new GameObject[5];
        var catenaccio = new GameObject[5];
        var script = new MonoBehaviour[5];
        var annulla = new Annulla[5];
        for (int i = 0; i < 5; i++)
        {
            string modo = Modi[i];
            // There are three polaroids at y 1050 (x 200, 540, 880) and two at y 650 (x 200, 540).
            polaroid[i] = Crea(modo, 200 + 340 * (i % 3), i < 3 ? 1050 : 650);
            // Scoppia is never locked, so bloccato[0] and catenaccio[0] stay null and its fields
            // get null.
            if (i > 0)
            {
                // With no parent, position equals the local position given at creation, so the
                // notice sits 150 below its polaroid.
                bloccato[i] = Crea("Bloccato" + modo, polaroid[i].transform.position.x, polaroid[i].transform.position.y - 150, attivo: false);
                // Modes 1 to 4 unlock at 5, 10, 15 and 20 games. Semaforo (i = 3) shows 15, the
                // threshold SemaforoModalità checks.
                bloccato[i].AddComponent<Text>().text = "Bloccato: " + new[] { 5, 10, 15, 20 }[i - 1] + " partite";
                bloccato[i].AddComponent<Lampeggia>();
                catenaccio[i] = Crea("Catenaccio" + modo, polaroid[i].transform.position.x, polaroid[i].transform.position.y);
                catenaccio[i].AddComponent<Image>();
            }
            // The balloon starts below the screen, centred. Screen.width / 2 is integer division.
            palloncino[i] = Crea("Palloncino" + modo, Screen.width / 2, -Screen.height);
            palloncino[i].AddComponent<Image>();
            var vai = Crea("Vai" + modo, 0, 100, palloncino[i]);
            var no = Crea("Annulla" + modo, 0, -100, palloncino[i]);
            switch (i)
            {
                case 0:
                    script[i] = ModoMenu<Scoppia>(polaroid[i], "scoppia");
                    polaroid[i].AddComponent<Text>();
                    polaroid[i].AddComponent<TestoPolaroid1>();
                    Vai<VaiScoppa>(vai, "vaiScoppia", transizione);
                    break;
                case 1:
                    script[i] = ModoMenu<Commuta>(polaroid[i], "commuta");
                    palloncino[i].AddComponent<Text>();
                    palloncino[i].AddComponent<TestoCommuta>();
                    Vai<VaiCommuta>(vai, "vaiCommuta", transizione);
                    break;
                case 2:
                    script[i] = ModoMenu<TimeAttack>(polaroid[i], "timeattack");
                    Vai<VaiTimeAttack>(vai, "vaiTimeAttack", transizione);
                    break;
                case 3:
                    script[i] = ModoMenu<SemaforoModalità>(polaroid[i], "semaforomodalità");
                    Vai<VaiSemaforo>(vai, "vaiSemaforo", transizione);
                    break;
                default:
                    // This name must match the public method on MemoryModalita exactly, or Bottone
                    // throws while building the menu.
                    script[i] = ModoMenu<MemoryModalita>(polaroid[i], "memoryomodalità");
                    palloncino[i].AddComponent<Text>();
                    palloncino[i].AddComponent<TestoMemory>();
                    Vai<VaiMemory>(vai, "vaiMemory", transizione);
                    break;
            }
            Bottone<Annulla>(no, "annulla");
            no.AddComponent<Animation>();
            Suono(no);
            annulla[i] = no.AddComponent<Annulla>();
        }

        // The mode fields name the polaroids, polaroidN their Buttons; palloncino, bloccato and
        // catenaccio are the mode's own.
        for (int i = 0; i < 5; i++)
            foreach (var proprietario in new MonoBehaviour[] { script[i], annulla[i] })
                foreach (var campo in proprietario.GetType().GetFields())
                {
                    // A field named like a mode (case ignored, so "scoppia" gives 0) is matched to
                    // that mode's index.
                    int modo = Array.FindIndex(Modi, m => m.Equals(campo.Name, StringComparison.OrdinalIgnoreCase));
                    // Arm order matters: the three per-mode names are tried first. "polaroidN"
                    // takes the Button of polaroid N-1, so polaroid5 is Memory's. Public fields
                    // that match nothing get their own value back.
                    object valore = campo.Name switch
                    {
                        "palloncino" => palloncino[i],
                        "bloccato" => bloccato[i],
                        "catenaccio" => catenaccio[i],
                        _ when modo >= 0 => polaroid[modo],
                        _ when campo.Name.StartsWith("polaroid") => polaroid[campo.Name[^1] - '1'].GetComponent<Button>(),
                        _ => campo.GetValue(proprietario),
                    };
                    campo.SetValue(proprietario, valore);
                }
    }

    /// <summary>A mode's polaroid: Button, Animation, AudioSource and the mode's script.</summary>
    static MonoBehaviour ModoMenu<T>(GameObject polaroid, string metodo) where T : MonoBehaviour, new()
    {
        // The Button comes before the script; this works because the click looks the script up
        // each time.
        Bottone<T>(polaroid, metodo);
        polaroid.AddComponent<Animation>();
        Suono(polaroid);
        return polaroid.AddComponent<T>();
    }

    static void Vai<T>(GameObject vai, string metodo, GameObject transizione) where T : MonoBehaviour, new()
    {
        Bottone<T>(vai, metodo);
        vai.AddComponent<Animation>();
        Suono(vai);
        // Every Vai button shares the menu's single inactive Transizione object.
        Imposta(vai.AddComponent<T>(), "transizione", transizione);
    }
}
