using System;

internal sealed class Kosc
{
  // POLE STATYCZNE klasy Kosc
  static int liczbaInstancji = 0;
  /// <summary>
  /// One Random shared by all dice, so dice created close together do not repeat the same sequence.
  /// </summary>
  static Random random = new Random();
  // POLA zwykle klasy - Instancyjne pole klasy
  int liczbaOczek;
  int idKostki;
  int identyfikatorPliku;
  bool dostepna = true;
  string nazwaPliku;
  // METODA STATYCZNA klasy Kosc
  public static int LiczbaInstancji => liczbaInstancji;
  // METODY - Instancyjne
  public int LiczbaOczek => liczbaOczek;
  public int IdentyfikatorPliku => identyfikatorPliku;
  public bool Dostepna => dostepna;
    public string NazwaPliku => nazwaPliku;
  public Kosc(int liczbaOczek)
  {
    this.liczbaOczek = liczbaOczek;
    UstawPlik();
    idKostki = ++liczbaInstancji;
  }
  public Kosc() : this(0)
  {
    Rzut();
  }
  public void Rzut()
  {
    // Next(6) returns 0 to 5, so adding one gives 1 to 6.
    liczbaOczek = random.Next(6) + 1;
    UstawPlik();
  }

  /// <summary>
  /// Nothing sets dostepna back to true, so a blocked die stays blocked.
  /// </summary>
  public void Blokuj() {
    dostepna = false;
  }

  public string WartoscSlownie() => liczbaOczek switch
  {
    1 => "jeden",
    2 => "dwa",
    3 => "trzy",
    4 => "cztery",
    5 => "pięć",
    6 => "sześć",
    _ => "nieprawidłowa wartość"
  };

  // Obrazek pokazuje ściankę o tylu oczkach, ile ich ma kość.
  void UstawPlik()
  {
    identyfikatorPliku = liczbaOczek;
    nazwaPliku = $"kosc{identyfikatorPliku}.png";
  }
}
