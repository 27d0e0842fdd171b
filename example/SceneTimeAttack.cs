// The TimeAttack scene of shared/SCENES.md: a hundred taps against the clock.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    static void TimeAttack()
    {
        Telecamera();
        var musica = Suono(Crea("Musica"));
        musica.Play();
        var scoppio = Suono(Crea("Scoppio"));
        var percentuale = Crea("Percentuale", 540, 1500).AddComponent<Text>();
        // The percentage starts at "%0".
        percentuale.text = "%0";
        var record = Crea("Record", 540, 1700);
        var testoRecord = record.AddComponent<Text>();
        record.AddComponent<TestoRecordTimeAttack>();
        var tempo = Crea("Tempo", 150, 1700);
        tempo.AddComponent<Text>();
        tempo.AddComponent<Tempo>();
        var pallone = Crea("Pallone");
        pallone.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        pallone.AddComponent<SpriteRenderer>().sprite = Immagine("Pallone");
        var gonfia = pallone.AddComponent<Gonfia>();
        var dimensione = Crea("Dimensione");
        dimensione.AddComponent<SpriteRenderer>().sprite = Immagine("Dimensione");
        // Dimensione is given the balloon it works against.
        Imposta(dimensione.AddComponent<Dimensione>(), "pallone", pallone);

        var insieme = Pausa<RigiocaTimeAttack, RigiocaPausaTimeAttack, ClassificaTimeAttack>(musica, "rigioca", "Rigioca");
        // Gonfia holds both the percentage Text and the record Text. Its pop sound is this scene's
        // own Scoppio, made at 595.
        Imposta(gonfia, "testo", percentuale, "record", testoRecord, "musica", musica, "scoppio", scoppio,
            "menupausa", insieme.menupausa, "interstitial", insieme.interstitial, "Classifica", insieme.classifica,
            "tempo", tempo, "pausa", insieme.pausa, "rigioca", insieme.rigioca);
    }
}
