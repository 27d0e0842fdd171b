/*
 * Checks the language screen and the main menu: language choice and loading, splash and music
 * timing, idle button motion, unlocking modes by match count, opening a mode, and the back key.
 * Saved values are set before each Avvia, and assertions read printed lines, text components and
 * button states by object name. CollegamentiTest loads every scene once and requires that every
 * public reference field of each object's script is set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTest : Prova
{
    /// <summary>
    /// Scoppia comes first here, which is why Skip(1) leaves out only that mode.
    /// </summary>
    static readonly string[] Polaroid = { "Scoppia", "Commuta", "TimeAttack", "Semaforo", "Memory" };

    [Fact]
    public void LingueAspettaLaSceltaEItalianoApreIlMenu()
    {
        Avvia("Lingue");
        Esegui("wait 1");
        // A second without a choice does not load the menu.
        Assert.Equal(0, Volte("scene: Menu"));
        Esegui("tap Italiano", "wait 0.1");
        Assert.Contains("saved: lingua = 1", Uscita);
        Assert.Equal(0, Volte("scene: Menu"));
        // The menu loads after a short delay: it has not loaded at 0.1 s after the tap, but has
        // loaded by 0.25 s.
        Esegui("wait 0.15");
        Assert.Equal(1, Volte("scene: Menu"));

        // The output writer belongs to the whole test, so the second load is counted together with
        // the first, giving 2.
        Avvia("Lingue", ("lingua", 1));
        Esegui("wait 0.05");
        // With a language already saved, the screen goes to the menu within 0.05 s, without a tap.
        Assert.Equal(2, Volte("scene: Menu"));
    }

    [Theory]
    [InlineData(1, "Partite=3", "Gioca Classifiche Condividi Esci \"Scoppia\"")]
    [InlineData(0, "Matches=3", "Play Rankings Share Exit \"Bursts\"")]
    public void IlMenuParlaLaLinguaSalvata(int lingua, string partite, string bottoni)
    {
        Avvia("Menu", ("lingua", lingua), ("partite", 3));
        Assert.Equal(partite, Testo("Partite"));
        // Select(Testo) reads the Text of each named object, joined with spaces, in the same order
        // as the expected string.
        Assert.Equal(bottoni, string.Join(" ", new[] { "Gioca", "Classifiche", "Condividi", "Esci", "Scoppia" }.Select(Testo)));
        Assert.StartsWith(lingua == 1 ? "Tocca" : "Tap", Testo("PalloncinoMemory"));
    }

    [Fact]
    public void LoSplashSvanisceEPoiSuonaLaMusica()
    {
        Avvia("Menu");
        // At 1.9 s the banner is shown but the splash is still up and the menu music has not
        // started; by 2.5 s the splash is gone and the music is playing.
        Esegui("wait 1.9");
        Assert.Contains("banner ad shown", Uscita);
        Assert.True(O("SplashScreen"));
        Assert.Equal(0, Volte("sound: SuonoMenu"));
        Esegui("wait 0.6");
        Assert.False(O("SplashScreen"));
        Assert.False(O("Ruota"));
        Assert.Equal(1, Volte("sound: SuonoMenu"));
        Assert.True(O("SuonoMenu").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void UnMinutoDiMenuConIBottoniCheTremano()
    {
        // 20 matches meets the highest unlock threshold in UnaModalitaSiSbloccaConLePartite, so
        // every mode is unlocked.
        Avvia("Menu", ("partite", 20));
        // 600 samples taken 0.1 s apart cover one minute.
        var rotazioni = Enumerable.Range(0, 600).Select(_ =>
        {
            Esegui("wait 0.1");
            return O("Vota").transform.rotation.z;
        }).ToList();
        Assert.Contains(rotazioni, z => z > 0);
        Assert.Contains(rotazioni, z => z < 0);
        // rotation.z is a quaternion component equal to sin(θ/2), so the range of ±0.02 limits the
        // tilt to about ±2.3 degrees.
        Assert.All(rotazioni, z => Assert.InRange(z, -0.02f, 0.02f));
        long memoria = Memoria();
        Esegui("wait 600");
        Assert.True(Memoria() - memoria < 1_000_000);
    }

    [Theory]
    [InlineData("Commuta", 5)]
    [InlineData("TimeAttack", 10)]
    [InlineData("Semaforo", 15)]
    [InlineData("Memory", 20)]
    public void UnaModalitaSiSbloccaConLePartite(string modo, int soglia)
    {
        var altri = Polaroid.Where(p => p != modo).ToArray();
        // One match short of the threshold: the tap plays no sound, shows a locked message and
        // disables every mode button for a while.
        Avvia("Menu", ("partite", soglia - 1));
        Esegui("wait 0.1", "tap " + modo);
        Assert.Equal(0, Volte("sound: " + modo));
        Assert.StartsWith("Bloccato", Testo("Bloccato" + modo));
        Assert.All(altri.Append(modo), p => Assert.False(B(p).interactable));
        Esegui("wait 1.5");
        // After 1.5 s the message is gone, the buttons work again and the balloon is back below
        // the screen.
        Assert.False(O("Bloccato" + modo));
        Assert.All(altri.Append(modo), p => Assert.True(B(p).interactable));
        Assert.True(O("Palloncino" + modo).transform.position.y < 0);

        Avvia("Menu", ("partite", soglia));
        Esegui("wait 0.1");
        Assert.False(O("Catenaccio" + modo));
        Esegui("tap " + modo, "wait 2");
        Assert.Equal(1, Volte("sound: " + modo));
        Assert.InRange(O("Palloncino" + modo).transform.position.y, 950, 970);
        // O(p) is tested first, so B(p) is read only on an object that still exists.
        Assert.All(altri, p => Assert.False(O(p) && B(p).interactable));
    }

    [Fact]
    public void ScoppiaPortaIlPalloncinoAlCentroEAnnullaLoRiporta()
    {
        Avvia("Menu");
        Esegui("wait 0.1", "tap Scoppia", "wait 2");
        Assert.All(Polaroid.Skip(1), p => Assert.False(O(p)));
        Assert.InRange(O("PalloncinoScoppia").transform.position.y, 950, 970);
        Assert.False(B("Scoppia").interactable);
        Esegui("tap AnnullaScoppia", "wait 0.5");
        Assert.All(Polaroid, p => Assert.True(B(p).interactable));
        // Cancelling moves the balloon back to -Screen.height.
        Assert.Equal(-Screen.height, O("PalloncinoScoppia").transform.position.y);
    }

    [Theory]
    [InlineData("Scoppia", 0.25f)]
    [InlineData("Commuta", 0.2f)]
    [InlineData("TimeAttack", 0.2f)]
    [InlineData("Semaforo", 0.2f)]
    [InlineData("Memory", 0.2f)]
    public void VaiToglieBannerEMusicaEApreLaModalita(string modo, float attesa)
    {
        Avvia("Menu", ("partite", 20));
        // The 2.5 s wait lets the splash finish before the mode is opened.
        Esegui("wait 2.5", "tap " + modo, "wait 2", "tap Vai" + modo);
        Assert.Contains("banner ad removed", Uscita);
        Assert.Equal(1, Volte("sound: Vai" + modo));
        Assert.False(O("SuonoMenu"));
        // The attesa value marks when the mode scene loads: for Scoppia, with 0.25, nothing has
        // loaded at 0.20 s and the scene has loaded by 0.30 s.
        Esegui($"wait {attesa - 0.05f}");
        Assert.Equal(0, Volte("scene: " + modo));
        Esegui("wait 0.1");
        Assert.Equal(1, Volte("scene: " + modo));
    }

    [Fact]
    public void VotaApreLaPaginaDelloStore()
    {
        Avvia("Menu");
        Esegui("tap Vota", "wait 0.3");
        Assert.Contains("open: market://", Uscita);
    }

    [Fact]
    public void IlTastoIndietroRicaricaIlMenuSenzaBanner()
    {
        Avvia("Menu");
        Esegui("wait 0.1", "key escape", "wait 0.1");
        Assert.Contains("banner ad removed", Uscita);
        // The back key removes the banner and reloads the menu, so the scene line and the banner
        // line each appear twice.
        Assert.Equal(2, Volte("scene: Menu"));
        Assert.Equal(2, Volte("banner ad shown"));
    }
}

public class CollegamentiTest : Prova
{
    [Theory]
    [InlineData("Lingue")]
    [InlineData("Menu")]
    [InlineData("Scoppia")]
    [InlineData("Commuta")]
    [InlineData("TimeAttack")]
    [InlineData("Semaforo")]
    [InlineData("Memory")]
    public void OgniCampoPubblicoECollegato(string scena)
    {
        Avvia(scena, ("lingua", 1));
        Host.Frame();
        // Only the first MonoBehaviour on each object is checked, and value-type fields are
        // skipped; each null field is reported as Type.Field.
        var vuoti = Host.Objects().SelectMany(o => o.GetComponent<MonoBehaviour>() is MonoBehaviour s
                ? s.GetType().GetFields().Where(c => !c.FieldType.IsValueType && c.GetValue(s) == null).Select(c => s.GetType().Name + "." + c.Name)
                : new string[0]);
        Assert.Empty(vuoti);
    }
}
