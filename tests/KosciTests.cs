/*
 * Tests a dice program in two ways: end to end, by running the built Kosci.dll under dotnet with
 * piped input and checking its exact console text and exit code, and directly, by building Kosc
 * objects. Each run feeds one line of input. The first die must show that value, and a second die
 * must show a random face whose digit, word and image file name agree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class KosciTests
{
    /// <summary>
    /// Index is the face value minus one, so face 3 maps to "trzy".
    /// </summary>
    static readonly string[] Slowa = { "jeden", "dwa", "trzy", "cztery", "pięć", "sześć" };

    // Program uruchamiany jako osobny proces: LiczbaInstancji jest statyczna.
    static (string wyjscie, int kod) Uruchom(string wejscie)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Kosci.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var proces = Process.Start(start);
        proces.StandardInput.WriteLine(wejscie);
        // Closing stdin ends the program's input so its read returns, and reading all output
        // before WaitForExit keeps a full pipe from blocking both processes.
        proces.StandardInput.Close();
        string wyjscie = proces.StandardOutput.ReadToEnd();
        proces.WaitForExit();
        return (wyjscie, proces.ExitCode);
    }

    static void SprawdzDrugaKosc(string wyjscie)
    {
        Assert.Contains("Kość nr 2\nLiczba utworzonych instancji klasy Kosc: 2\n", wyjscie);
        // The line after the count is skipped unchecked, and the \1 backreference forces the file
        // name digit to match the captured face.
        var oczka = Regex.Match(wyjscie, @"Kość nr 2\n.*\nLiczba oczek: ([1-6]) \((.+)\)\nNazwa pliku graficznego: kosc\1\.png\n");
        Assert.True(oczka.Success, wyjscie);
        Assert.Equal(Slowa[int.Parse(oczka.Groups[1].Value) - 1], oczka.Groups[2].Value);
    }

    [Fact]
    public void PodanaWartoscPokazujeObieKosci()
    {
        var (wyjscie, kod) = Uruchom("4");
        Assert.Equal(0, kod);
        Assert.Contains("Kość nr 1\nLiczba utworzonych instancji klasy Kosc: 1\nLiczba oczek: 4 (cztery)\n"
            + "Nazwa pliku graficznego: kosc4.png\nKość jest dostępna: tak\n", wyjscie);
        SprawdzDrugaKosc(wyjscie);
    }

    [Fact]
    public void NieliczbaDajeZeroIProgramIdzieDalej()
    {
        var (wyjscie, kod) = Uruchom("abc");
        Assert.Equal(0, kod);
        Assert.Contains("Podana wartość nie jest liczbą całkowitą. Przyjęto wartość 0.", wyjscie);
        // Non-numeric input becomes 0, which prints "nieprawidłowa wartość" in place of a word.
        Assert.Contains("Kość nr 1\nLiczba utworzonych instancji klasy Kosc: 1\nLiczba oczek: 0 (nieprawidłowa wartość)\n", wyjscie);
        SprawdzDrugaKosc(wyjscie);
    }

    [Fact]
    public void WartoscSlownieNazywaOczkaAInneWartosciOdrzuca()
    {
        for (int oczka = 1; oczka <= 6; oczka++)
            Assert.Equal(Slowa[oczka - 1], new Kosc(oczka).WartoscSlownie());
        Assert.Equal("nieprawidłowa wartość", new Kosc(0).WartoscSlownie());
    }

    [Fact]
    public void RzutDajeOdJednegoDoSzesciuINazwePlikuScianki()
    {
        var kosc = new Kosc(4);
        var wyniki = new HashSet<int>();
        for (int i = 0; i < 600; i++)
        {
            kosc.Rzut();
            Assert.InRange(kosc.LiczbaOczek, 1, 6);
            Assert.Equal($"kosc{kosc.LiczbaOczek}.png", kosc.NazwaPliku);
            wyniki.Add(kosc.LiczbaOczek);
        }
        // With 600 rolls, the chance of a fair die missing a face is vanishingly small.
        Assert.Equal(6, wyniki.Count);
    }
}
