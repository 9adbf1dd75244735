using System;
using System.Globalization;

internal static class Program
{
    static void Main()
    {
        // No range check happens here, so any parsed value, such as 9 or -3, goes straight to the
        // Kosc constructor.
        int wartoscPierwszejKosci = PobierzWartosc();

        Kosc kosc1 = new Kosc(wartoscPierwszejKosci);
        WyswietlInformacje(kosc1, 1);

        // The second die uses the parameterless constructor, so its pip count comes from Kosc, not
        // the user.
        Kosc kosc2 = new Kosc();
        WyswietlInformacje(kosc2, 2);
    }

    private static void WyswietlInformacje(Kosc kosc, int numerKosci)
    {
        string dostepnosc = kosc.Dostepna ? "tak" : "nie";

        Console.WriteLine($"\nKość nr {numerKosci}");
        // The static counter is read after each construction, so each report shows the count at
        // that moment.
        Console.WriteLine($"Liczba utworzonych instancji klasy Kosc: {Kosc.LiczbaInstancji}");
        Console.WriteLine($"Liczba oczek: {kosc.LiczbaOczek} ({kosc.WartoscSlownie()})");
        Console.WriteLine($"Nazwa pliku graficznego: {kosc.NazwaPliku}");
        Console.WriteLine($"Kość jest dostępna: {dostepnosc}");
    }

    private static int PobierzWartosc()
    {
        Console.Write("Podaj wartość pierwszej kości (1-6): ");
        string wejscie = Console.ReadLine();

        // NumberStyles.Integer accepts surrounding whitespace and a sign, so " -3 " gives -3; a
        // null line fails and yields 0.
        if (int.TryParse(wejscie, NumberStyles.Integer, CultureInfo.InvariantCulture, out int wartosc))
        {
            return wartosc;
        }
        else
        {
            Console.WriteLine("Podana wartość nie jest liczbą całkowitą. Przyjęto wartość 0.");
            // Nie kontynuujemy, tylko zwracamy 0
            return 0;
        }
    }
}
