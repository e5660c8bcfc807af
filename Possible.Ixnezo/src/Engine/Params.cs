/*
 * Carries one calculation's inputs as public mutable fields with defaults, next to internal limits
 * and rate tables, and derives yearly amounts, monthly growth factors and an age through getters.
 * The getters keep no cache and recompute from the fields on every read, so assigning a field
 * changes every later derived value. Array fields without initializers stay null until a caller
 * assigns them.
 */
using System;
using Possible.Ixnezo.Enums;

namespace Possible.Ixnezo.Engine
{
    public class Params
    {
 
        /// <summary>
        /// Has no initializer, so it is 0 until set, while Imie and Nazwisko start null.
        /// </summary>
        public int LataTrwania;
        public int wiekUbezpie = 15;
        public Plec plec = Plec.Mezczyzna;
        public string Imie;
        public string Nazwisko;
        public OplataZaZarzadzanie oplataZaZarzadzanie = OplataZaZarzadzanie.Wylaczona;
        public TypPolisy typPolisy = TypPolisy.Nowa;
        public int lataPolisy = 3;
        public decimal wartoscPolisy = 200000;
        public decimal wartoscDodatkowa = 80000;
        public RodzajSkladki rodzajSkladki = RodzajSkladki.JednorazowaVip;
        public decimal wysokoscSkladki = 500;
        public int czestotliwosc = 12;
        internal WariantIndeksacji wariantIndeksacji = WariantIndeksacji.Skladka;
        public decimal[] zmianaSkladkiStawReg_J;
        public decimal[] zmianaSumyUbezp_U;
        public double zyskRoczny = 0.02;
        internal double SUStart = 100;
        public double stopaIndeksacji;
        public int czestotliwoscKontoDod = 4;
        public double zyskRocznyKontDod = 0.02;
        public decimal[] wzrostCenyRoczny_AC;
        public decimal[] czesciowyWykup_AG;
        public decimal[] dodatkoweSkladki_AV;
        public decimal[] wplataDorazna_BH;
        public decimal[] wzrostCeny_BL;
        public decimal[] czesciowaWpl_BO;
        public decimal[] dodatkowejSkladkiKontDod_CL;
        public decimal[] wplataDoraznaKontDod_CX;
        public decimal[] wzrostCenyRoczny_BX;
        public decimal[] czesciowyWykup_CB;
        public decimal[] wzrostCeny_DB;
        public decimal[] czesciowaWpl_DE;
        /// <summary>
        /// Defaults to 0, which keeps skladkaRocznaKontoDod at 0 until a regular amount is
        /// assigned.
        /// </summary>
        public decimal wysSkladkiRegularnej = 0;
        public decimal stopaIndeksacjiKontDod = 0;
        internal int maxWiekUbezpie = 70;
        internal int minSkladkaMiesieczna = 200;
        internal int maxSkladkaMiesieczna = 500;
        internal int minSkladkaKwartalna = 550;
        internal int maxSkladkaKwartalna = 1500;
        internal int minSkladkaPolroczna = 950;
        internal int maxSkladkaPolroczna = 3000;
        internal int minSkladkaRoczna = 1900;
        internal int maxSkladkaRoczna = 6000;
        internal int minSkladkaJednorazowa = 10000;
        internal int minSkladkaDodatkowa = 1000;
        internal double minPrzyjetyPoziomIndeksacji = 0.03;
        internal int minOkresOplaceniaSkladkiReg = 5;//lat
        internal int mozliwObnizenieSkladkiOdRoku = 6;//rok polisy
        internal int minWykupCzesciowyZKontaDod = 2000;
        internal int minWartoscKontaDodPoCzescWykupie = 1000;
        internal int minWykupCzesciozyZKontaPod = 2000;
        internal int minWartoscKontaPodPoCzescWykupie = 10000;
        internal int wykupCzescZKontPodstPoLatach = 5;
        /// <summary>
        /// Four entries here but three in oplataWstepnaKontoDod, so an index valid for one can run
        /// past the other.
        /// </summary>
        internal double[] oplataWstepnaKontPodst = { 0.04, 0.03, 0.02, 0.01 };
        internal double[] oplataWstepnaKontoDod = { 0.02, 0.015, 0.01 };
        internal double oplataAdministracyjna = 9.9;
        internal double[] oplataZaRyzykoSmierci = { 0.01, 0.05, 0.25, 1.25, 5.0 };
        internal double[] oplataZaZarzadzaPol = { 2.25, 1.25 };
        internal double[] oplataZaZarzadzaPolJednoIVip = { 1.75, 0.75 };
        internal double[] oplataLikwidPolRegularna = { 2.0, 2.0, 1.5, 1.5, 1.5, 1.4, 1.2, 1.0, 0.8, 0.6 };
        /// <summary>
        /// Two rows of four rates read as [row, column], so the first index must be 0 or 1.
        /// </summary>
        internal double[,] oplataLiwidPolJedno = {{0.07, 0.06, 0.05, 0.04}, {0.04, 0.03, 0.02, 0.01}};
        internal double[] oplataLiwidPolVip = { 0.08, 0.07, 0.06, 0.05, 0.04, 0.03 };
        internal double[,] oplataZaWykup = {{0.01, 0.01}, {0.005, 0.0}, {0, 0}};

   
        /// <summary>
        /// With the defaults, 500 times 12 gives 6000 per year; a czestotliwosc of 0 yields 0.
        /// </summary>
        internal decimal skladkaRoczna
        {
            get { return wysokoscSkladki * czestotliwosc; }

        }
        /// <summary>
        /// The twelfth power of this factor gives back 1 + zyskRoczny: with 0.02, about 1.00165
        /// compounds to 1.02. Writing 1.0/12 keeps the exponent fractional, since integer 1/12 is 0
        /// and would give a factor of 1.
        /// </summary>
        internal double miesiecznyZysk
        {
            get { return Math.Pow(1 + zyskRoczny, 1.0/12); }
        }
        internal decimal skladkaRocznaKontoDod
        {
            get { return wysSkladkiRegularnej * czestotliwoscKontoDod; }

        }
        /// <summary>
        /// Same twelfth-root factor as miesiecznyZysk, computed in double and then cast to decimal,
        /// so it carries only double precision.
        /// </summary>
        internal decimal miesZyskKontoDod
        {
            get { return (decimal)Math.Pow(1 + zyskRocznyKontDod, (1.0/12)); }
        }
        /// <summary>
        /// With the defaults, 3 + 15 gives 18.
        /// </summary>
        internal int aktualnyWiek
        {
            get { return lataPolisy + wiekUbezpie; }
        }
    }
}
