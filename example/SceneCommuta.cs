// The Commuta scene of shared/SCENES.md: two balloons, one grown while the other shrinks.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scene
{
    static void Commuta()
    {
        Telecamera();
        var suonoInGame = Crea("SuonoInGame");
        var musica = Suono(suonoInGame);
        musica.Play();
        var scriptSuono = suonoInGame.AddComponent<SuonoInGame>();
        var livello = Crea("Livello", 150, 1700);
        livello.AddComponent<Text>().text = "Round: 1";
        var testoRecord = Crea("TestoRecord", 540, 1700);
        var testo = testoRecord.AddComponent<Text>();
        testoRecord.AddComponent<TestoRecord>();

        var palloni = new GameObject[2];
        var sgonfi = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            // The two balloons sit at x -1.4 and 1.4. The deflated sprites at 348 take the same
            // spots.
            palloni[i] = Crea("Pallone" + (i + 1), i == 0 ? -1.4f : 1.4f, 1.5f);
            palloni[i].transform.localScale = new Vector3(0.5f, 0.5f, 1);
            palloni[i].AddComponent<SpriteRenderer>().sprite = Immagine("Pallone" + (i + 1));
            palloni[i].AddComponent<BoxCollider2D>().size = new Vector2(1.8f, 2.2f);
            // The player scripts are wired at 398, once the deflated sprites and the pause set
            // exist.
            if (i == 0) palloni[i].AddComponent<Giocatore1>();
            else palloni[i].AddComponent<Giocatore2>();
        }
        for (int i = 0; i < 2; i++)
        {
            sgonfi[i] = Crea("PalloncinoSgonfio" + (i + 1), i == 0 ? -1.4f : 1.4f, 1.5f);
            sgonfi[i].AddComponent<SpriteRenderer>();
            // Each deflated balloon gets the same four frames, Sgonfio1 to Sgonfio4.
            Imposta(sgonfi[i].AddComponent<PalloncinoSgonfio>(), "immagini",
                new[] { Immagine("Sgonfio1"), Immagine("Sgonfio2"), Immagine("Sgonfio3"), Immagine("Sgonfio4") });
        }
        var scorreggia = Suono(Crea("Scorreggia"));

        var moltiplicatori = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            moltiplicatori[i] = Crea("Moltiplicatore" + (i + 1), 300 + 480 * i, 1200);
            moltiplicatori[i].AddComponent<Text>();
            moltiplicatori[i].AddComponent<Animation>();
        }
        // The order is Su1, Giu1, Su2, Giu2, so player i takes su[2i] and su[2i+1]; player 2 gets
        // indices 2 and 3.
        var su = new[] { Suono(Crea("MoltiplicatoreSu1")), Suono(Crea("MoltiplicatoreGiu1")), Suono(Crea("MoltiplicatoreSu2")), Suono(Crea("MoltiplicatoreGiu2")) };
        var punteggi = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            punteggi[i] = Crea("Punteggio" + (i + 1), 300 + 480 * i, 1300);
            punteggi[i].AddComponent<Text>();
            Suono(punteggi[i]);
            punteggi[i].AddComponent<Animation>();
            string n = (i + 1).ToString();
            MonoBehaviour script = i == 0 ? punteggi[i].AddComponent<Punteggio1>() : punteggi[i].AddComponent<Punteggio2>();
            // Field names carry the player's number. "Moltiplicatore" alone takes the Animation,
            // while "Moltiplicatore" plus the number takes the Text. GetField gives null for a
            // missing name, so a wrong name throws NullReferenceException here, not
            // MissingFieldException.
            foreach (var (campo, valore) in new (string, object)[] { ("pallone1", palloni[0]), ("pallone2", palloni[1]),
                ("Moltiplicatore" + n, moltiplicatori[i].GetComponent<Text>()), ("Moltiplicatore", moltiplicatori[i].GetComponent<Animation>()),
                ("musica", suonoInGame), ("MoltiplicatoreSu" + n, su[2 * i]), ("MoltiplicatoreGiu" + n, su[2 * i + 1]) })
                script.GetType().GetField(campo).SetValue(script, valore);
        }
        var record = Crea("Record", 540, 1600);
        record.AddComponent<Text>();
        Imposta(record.AddComponent<Record>(), "pallone1", palloni[0], "pallone2", palloni[1], "punteggio1", punteggi[0],
            "punteggio2", punteggi[1], "musica", suonoInGame);

        var fascia = Crea("Fascia1", -2.6f, 0);
        fascia.AddComponent<Animation>();
        var scriptFascia = Imposta(fascia.AddComponent<Fascia1>(), "palloncino1", palloni[0], "palloncino2", palloni[1]);
        // Band 1 has only "giu", so there are 19 bands, Animazione1giu to Animazione10giu. "su"
        // bands sit at x -2.6 and "giu" bands at 2.6, with y running from -4 to 5.
        for (int n = 1; n <= 10; n++)
            foreach (var verso in n == 1 ? new[] { "giu" } : new[] { "su", "giu" })
            {
                var banda = Crea("Fascia" + n + verso, verso == "su" ? -2.6f : 2.6f, n - 5);
                Imposta(scriptFascia, "Animazione" + n + verso, banda.AddComponent<Animation>());
            }
        var ago = Crea("Ago", 0, 4);
        // The needle at y 4 is 5.6 wide, spanning both balloons at x ±1.4.
        ago.AddComponent<BoxCollider2D>().size = new Vector2(5.6f, 0.3f);
        Suono(ago);
        ago.AddComponent<Ago>();

        // The two method names differ only in case: "rigioca" for Rigioca and "Rigioca" for
        // RigiocaPausa.
        var insieme = Pausa<Rigioca, RigiocaPausa, ClassificaCommuta>(musica, "rigioca", "Rigioca");
        Imposta(scriptSuono, "pallone1", palloni[0], "pallone2", palloni[1], "livello", livello.GetComponent<Text>());
        Imposta(palloni[0].GetComponent<Giocatore1>(), "pallone2", palloni[1], "palloncinosgonfio1", sgonfi[0]);
        Imposta(palloni[1].GetComponent<Giocatore2>(), "pallone1", palloni[0], "palloncinosgonfio2", sgonfi[1]);
        // Both players take the same nine fields. As above, a missing name throws
        // NullReferenceException.
        foreach (var giocatore in new MonoBehaviour[] { palloni[0].GetComponent<Giocatore1>(), palloni[1].GetComponent<Giocatore2>() })
            foreach (var (campo, valore) in new (string, object)[] { ("interstitial", insieme.interstitial), ("Classifica", insieme.classifica),
                ("Scorreggia", scorreggia), ("menupausa", insieme.menupausa), ("record", record), ("testo", testo),
                ("rigioca", insieme.rigioca), ("pausa", insieme.pausa), ("SuonoInGame", suonoInGame) })
                giocatore.GetType().GetField(campo).SetValue(giocatore, valore);
    }
}
