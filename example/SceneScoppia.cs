// The Scoppia scene of shared/SCENES.md: pop the balloons before they reach the top.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    static void Scoppia()
    {
        var (musica, perso) = Suoni();
        var palloncini = new GameObject[6];
        for (int i = 0; i < 6; i++) palloncini[i] = Palloncino<PallonciniCheVolano>("Palloncino" + (i + 1));
        EffettoScoppio();

        var round = Crea("Round", 150, 1700);
        round.AddComponent<Text>();
        var record = Crea("Record", 540, 1700);
        var testoRecord = record.AddComponent<Text>();
        record.AddComponent<TestoRecordScoppia>();
        // Balloons appear at y -6 and reach the Distruttore at y 6, whose collider is 6 wide.
        var apparizioni = Crea("Apparizioni", 0, -6);
        Suono(apparizioni);
        // "Round" takes the GameObject, not its Text. "palloncino" takes all six prefabs.
        Imposta(apparizioni.AddComponent<Apparizioni>(), "Round", round, "palloncino", palloncini);
        var punteggi = Crea("Punteggi", 900, 1700);
        punteggi.AddComponent<Text>();
        Imposta(punteggi.AddComponent<Punteggi>(), "Apparizioni", apparizioni, "testo", testoRecord);
        var distruttore = Crea("Distruttore", 0, 6);
        distruttore.AddComponent<BoxCollider2D>().size = new Vector2(6, 1);
        var scriptDistruttore = distruttore.AddComponent<Distruttore>();
        var scoppiali = Crea("Scoppiali");
        Suono(scoppiali);
        scoppiali.AddComponent<Scoppiali>();

        var insieme = Pausa<RigiocaScoppia, RigiocaPausaScoppia, ClassificaScoppia>(musica, "rigioca", "Rigioca");
        // The Distruttore carries the end-of-game wiring: score, pause set, loss sound and record
        // text.
        Imposta(scriptDistruttore, "Punteggi", punteggi, "menupausa", insieme.menupausa, "interstitial", insieme.interstitial,
            "Classifica", insieme.classifica, "perso", perso, "SuonoInGame", musica, "rigioca", insieme.rigioca,
            "pausa", insieme.pausa, "TestoRecord", testoRecord);
    }
}
