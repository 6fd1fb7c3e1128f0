/*
 * Tests the static helpers in Funcoes: reading a weight from a scale's framed reply, stripping
 * control characters, the EAN-13 check digit, finding a running process by name and appending a
 * line to the log file.
 */
using System.Diagnostics;
using System.IO;
using pelvaRa;
using Xunit;

public class FuncoesTests
{
    [Fact]
    public void InterpretaPesoUranoPOP_LeOPesoDaRespostaDaBalanca()
    {
        // The weight between STX and ETX is read with a comma as decimal separator, giving 1.234.
        Assert.Equal(1.234, Funcoes.InterpretaPesoUranoPOP("\x02PESO L:  1,234 kg\x03"));
        // A reply with no weight reads as an empty scale.
        Assert.Equal(0, Funcoes.InterpretaPesoUranoPOP("\x02IIIII\x03"));
    }

    [Fact]
    public void RemoveCaracteres_TiraOsCaracteresDeControle()
    {
        // STX, CR, LF and ETX are dropped, but the leading space stays.
        Assert.Equal(" 1,234 kg", Funcoes.RemoveCaracteres("\x02 1,234 kg\r\n\x03"));
    }

    [Fact]
    public void CalculateChecksumEAN13_DaODigitoVerificador()
    {
        // With EAN-13 weights 1 and 3 alternating from the left, the sum is
        // 4+0+0+18+3+24+1+9+3+9+9+9 = 89, and 10 - 9 gives 1.
        Assert.Equal(1, Funcoes.CalculateChecksumEAN13("400638133393"));
        // A sum that is a multiple of 10 gives 0, not 10.
        Assert.Equal(0, Funcoes.CalculateChecksumEAN13("200010001002"));
    }

    [Fact]
    public void IsProcessOpen_AchaOutroProcessoComONome()
    {
        string nome = "pelvaRaTeste";
        string exe = Path.Combine(Path.GetTempPath(), nome);
        // A copy of /bin/sleep under its own name gives a process that can be looked up by that
        // name; this needs a Unix host.
        File.Copy("/bin/sleep", exe, true);
        Assert.False(Funcoes.IsProcessOpen(nome));

        using (Process outro = Process.Start(exe, "30"))
        {
            try
            {
                Assert.True(Funcoes.IsProcessOpen(nome));
            }
            finally
            {
                // Killing in finally keeps the 30-second sleep from outliving a failed assertion.
                outro.Kill();
            }
        }
    }

    [Fact]
    public void GravarLog_AcrescentaALinhaComONivel()
    {
        Directory.CreateDirectory(Funcoes.pzeiPath);
        // A GUID makes the text unique, so an entry appended by an earlier run cannot satisfy the
        // assertion.
        string texto = "Teste " + System.Guid.NewGuid();

        Funcoes.GravarLog(LogEvent.Error, texto);

        Assert.Contains("[Error] " + texto, File.ReadAllText(Funcoes.LogPzeiPath));
    }
}
