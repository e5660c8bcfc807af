/*
 * Every member has an explicit value from 1 upward, except OplataZaZarzadzanie.Nieznana at 0,
 * which makes it that enum's default while other enums' default 0 has no named member.
 */
namespace Possible.Ixnezo.Enums
{
    public enum Plec
    {
        Mezczyzna = 1,
        Kobieta = 2
    }

    public enum TypPolisy
    {
        Nowa = 1,
        Stara = 2
    }

    public enum RodzajSkladki
    {
        Regularna = 1,
        Jednorazowa = 2,
        JednorazowaVip = 3
    }

    public enum OplataZaZarzadzanie
    {
        Nieznana = 0,
        Wlaczona = 1,
        Wylaczona = 2
    }

    public enum WariantIndeksacji
    {
        Skladka = 1,
        SkladkaSU = 2,
    }
}
