// The world scenes' shared parts: the camera, the balloon prefabs, the pop effect and the pause
// set that every game scene holds.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    /// <summary>The objects of the pause set that the game's scripts are wired to.</summary>
    class InsiemePausa
    {
        public GameObject menupausa, interstitial, classifica;
        public Button rigioca, pausa;
    }

    static void Telecamera()
    {
        var telecamera = Crea("Main Camera");
        telecamera.tag = "MainCamera";
        telecamera.AddComponent<Camera>();
    }

    /// <summary>The camera and the sounds of the popping modes; the music plays from the start.</summary>
    static (AudioSource musica, AudioSource perso) Suoni()
    {
        Telecamera();
        var musica = Suono(Crea("Musica"));
        musica.Play();
        var perso = Suono(Crea("Perso"));
        Suono(Crea("Scoppio"));
        Suono(Crea("Blink"));
        return (musica, perso);
    }

    static GameObject Palloncino<T>(string nome) where T : MonoBehaviour, new()
    {
        var palloncino = Crea(nome);
        palloncino.AddComponent<SpriteRenderer>().sprite = Immagine(nome);
        palloncino.AddComponent<BoxCollider2D>().size = new Vector2(1, 1.2f);
        palloncino.tag = "Player";
        palloncino.AddComponent<T>();
        return Host.Prefab(palloncino);
    }

    /// <summary>The pop effect, loaded from Resources by the name Scoppio.</summary>
    static void EffettoScoppio()
    {
        var scoppio = Crea("Scoppio");
        scoppio.AddComponent<SpriteRenderer>().sprite = Immagine("Scoppio");
        scoppio.AddComponent<Scoppio>();
        scoppio.AddComponent<Scompari>();
        Host.Prefab(scoppio, "Scoppio");
    }

    /// <summary>
    /// The pause and end-of-game set, in the order that makes MenuPausa start before Pausa.
    /// </summary>
    static InsiemePausa Pausa<TRigioca, TRigiocaPausa, TClassifica>(AudioSource musica, string rigioca, string rigiocaPausa)
        where TRigioca : MonoBehaviour, new() where TRigiocaPausa : MonoBehaviour, new() where TClassifica : MonoBehaviour, new()
    {
        var insieme = new InsiemePausa { menupausa = Crea("MenuPausa", 540, 960) };
        insieme.menupausa.AddComponent<Animator>();
        insieme.menupausa.AddComponent<MenuPausa>();
        var transizione = Crea("Transizione", 540, 960, attivo: false);
        transizione.AddComponent<Image>();

        var replay = Crea("Rigioca", 100, 1840);
        insieme.rigioca = Bottone<TRigioca>(replay, rigioca);
        replay.AddComponent<Animator>();
        Suono(replay);
        Imposta(replay.AddComponent<TRigioca>(), "transizione", transizione);

        var replayPausa = Crea("RigiocaPausa", -200, 0, insieme.menupausa);
        Bottone<TRigiocaPausa>(replayPausa, rigiocaPausa);
        Imposta(replayPausa.AddComponent<TRigiocaPausa>(), "transizione", transizione);

        var esci = Crea("Esci", 200, 0, insieme.menupausa);
        Bottone<EsciPausa>(esci, "Esci");
        esci.AddComponent<Text>();
        esci.AddComponent<TestoEsci>();
        esci.AddComponent<EsciPausa>();

        var pausa = Crea("Pausa", 980, 1840);
        insieme.pausa = Bottone<Pausa>(pausa, "PauseActive");
        Suono(pausa);
        pausa.AddComponent<Animator>();
        var scriptPausa = pausa.AddComponent<Pausa>();

        var continua = Crea("Continua", 980, 1840);
        var bottoneContinua = Bottone<Continua>(continua, "PauseDisable");
        var vai = Suono(continua);
        continua.AddComponent<Animator>();
        Imposta(continua.AddComponent<Continua>(), "vai", vai, "continua", bottoneContinua, "pausa", insieme.pausa,
            "Rigioca", insieme.rigioca, "musica", musica, "menupausa", insieme.menupausa);
        Imposta(scriptPausa, "pausa", insieme.pausa, "continua", bottoneContinua, "menupausa", insieme.menupausa,
            "musica", musica, "Rigioca", insieme.rigioca);

        insieme.interstitial = Crea("Interstitial");
        insieme.interstitial.AddComponent<Interstitial>();
        insieme.classifica = Crea("Classifica");
        insieme.classifica.AddComponent<TClassifica>();
        return insieme;
    }
}
