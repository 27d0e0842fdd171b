/*
 * Exercises the timed mode, where touches on the balloon fill a percentage until 100 touches end
 * the game. Tests check how touches are counted, the timer and its pause, how the record is saved,
 * and replay.
 */
using UnityEngine;
using Xunit;

public class TimeAttackTest : Prova
{
    static float Scala(string nome) => O(nome).transform.localScale.x;

    [Fact]
    public void OgniNuovoToccoConta()
    {
        Avvia("TimeAttack");
        // Three taps on the balloon give %3, and each counted touch makes the phone vibrate.
        Esegui("tap 540 900 3");
        Assert.Equal("%3", Testo("Percentuale"));
        Assert.Equal(1.515f, Scala("Pallone"), 4);
        Assert.Equal(1.06f, Scala("Dimensione"), 4);
        // The held touch counts once, and the two taps at y 1800 miss the balloon and count
        // nothing, giving %4 and four vibrations.
        Esegui("hold 540 900 1", "tap 540 1800 2");
        Assert.Equal("%4", Testo("Percentuale"));
        Assert.Equal(4, Volte("vibrate"));
    }

    [Fact]
    public void IlTempoScorreESiFermaInPausa()
    {
        Avvia("TimeAttack", ("lingua", 1));
        Esegui("wait 1.5");
        Assert.Equal("Tempo=1.5", Testo("Tempo"));
        Esegui("tap Pausa", "wait 1");
        Assert.Equal("Tempo=1.5", Testo("Tempo"));
    }

    [Fact]
    public void CentoToccoFinisconoLaPartitaEIlRecordENeiCentesimi()
    {
        Avvia("TimeAttack");
        Esegui("wait 0.017");
        // With no record saved, the record text shows NaN.
        Assert.Equal("Record: NaN", Testo("Record"));
        Esegui("tap 540 900 100");
        string tempo = Testo("Tempo").Substring("Time=".Length);
        Assert.Contains("sound: Scoppio", Uscita);
        Assert.Contains("sound stopped: Musica", Uscita);
        Assert.False(O("Pallone"));
        Assert.True(O("MenuPausa"));
        Assert.Contains("saved: partite = 1", Uscita);
        // The leaderboard score is the time in hundredths, truncated: a time of 2.34 would be sent
        // as 234.
        Assert.Contains($"score: {(int)(float.Parse(tempo) * 100)} to YOUR_TIMEATTACK_LEADERBOARD_ID", Uscita);
        Assert.Contains($"saved: RecordTimeAttack = {tempo}", Uscita);
        Assert.Equal("Record: " + tempo, Testo("Record"));
        Esegui("wait 1");
        Assert.Equal("Time=" + tempo, Testo("Tempo"));
        Assert.Equal(1, Volte("leaderboard: YOUR_TIMEATTACK_LEADERBOARD_ID"));

        Avvia("TimeAttack");
        // A slower second run ends the game but leaves the earlier saved record line at one
        // occurrence and the shown record unchanged.
        for (int i = 0; i < 100; i++) Esegui("tap 540 900", "wait 0.017");
        Assert.Contains("saved: partite = 2", Uscita);
        Assert.Equal(1, Volte($"saved: RecordTimeAttack = {tempo}"));
        Assert.Equal("Record: " + tempo, Testo("Record"));

        Avvia("TimeAttack");
        // The third run finishes faster, and its time is saved and shown as the new record.
        for (int i = 0; i < 100; i++) Esegui("hold 540 900 0.017", "wait 0.017");
        string veloce = Testo("Tempo").Substring("Time=".Length);
        Assert.True(float.Parse(veloce) < float.Parse(tempo));
        Assert.Contains($"saved: RecordTimeAttack = {veloce}", Uscita);
        Assert.Equal("Record: " + veloce, Testo("Record"));
    }

    [Fact]
    public void PausaERigioca()
    {
        Avvia("TimeAttack");
        Esegui("wait 0.1", "tap Pausa", "wait 0.3", "tap 540 900 2");
        Assert.Contains("sound paused: Musica", Uscita);
        // Taps made while paused are not counted.
        Assert.Equal("%0", Testo("Percentuale"));
        Esegui("tap Continua", "wait 0.3", "tap 540 900");
        Assert.Contains("sound resumed: Musica", Uscita);
        Assert.Equal("%1", Testo("Percentuale"));
        RigiocaDueVolte("TimeAttack");
    }
}
