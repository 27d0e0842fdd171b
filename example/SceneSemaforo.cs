// The Semaforo scene of shared/SCENES.md: pop only the balloon of the lit colour.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    static void Semaforo()
    {
        var (musica, perso) = Suoni();
        var semaforo = Crea("Semaforo", 0, 3.5f);
        semaforo.AddComponent<SpriteRenderer>();
        // There are three light sprites, Luce0 to Luce2.
        Imposta(semaforo.AddComponent<Semaforo>(), "immagini", new[] { Immagine("Luce0"), Immagine("Luce1"), Immagine("Luce2") });
        var palloncini = new GameObject[6];
        // The prefab and its sprite share names such as "Palloncino1Semaforo".
        for (int i = 0; i < 6; i++) palloncini[i] = Palloncino<PallonciniSemaforo>("Palloncino" + (i + 1) + "Semaforo");
        EffettoScoppio();

        // Unlike Scoppia, round and score are passed as Text components, not as GameObjects.
        var round = Crea("Round", 150, 1700).AddComponent<Text>();
        round.text = "Round: 1";
        var punteggio = Crea("Punteggio", 900, 1700).AddComponent<Text>();
        var record = Crea("Record", 540, 1700);
        var testoRecord = record.AddComponent<Text>();
        record.AddComponent<TestoRecordSemaforo>();
        var apparizioni = Crea("Apparizioni");
        Suono(apparizioni);
        var scriptApparizioni = apparizioni.AddComponent<ApparizioniSemaforo>();

        var insieme = Pausa<RigiocaSemaforo, RigiocaPausaSemaforo, ClassificaSemaforo>(musica, "rigioca", "Rigioca");
        // A single script, ApparizioniSemaforo, takes all of the scene's game and pause wiring.
        Imposta(scriptApparizioni, "round", round, "punteggio", punteggio, "testo", testoRecord, "palloncino", palloncini,
            "semaforo", semaforo, "musica", musica, "perso", perso, "menupausa", insieme.menupausa,
            "Classifica", insieme.classifica, "interstitial", insieme.interstitial, "pausa", insieme.pausa,
            "rigioca", insieme.rigioca);
    }
}
