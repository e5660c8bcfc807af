using System;
using System.Reflection;
using Possible.Ixnezo.Engine;
using Possible.Ixnezo.Enums;
using Xunit;

namespace WeldeLio.Tests
{
    // Core.Start with no growth (zyskRoczny = 0), so every figure follows by hand from the charges.
    public class IxnezoTests
    {
        static Params Policy(RodzajSkladki rodzaj, decimal skladka, int lata)
        {
            var p = new Params { rodzajSkladki = rodzaj, wysokoscSkladki = skladka, czestotliwosc = 12, zyskRoczny = 0,
                                 wiekUbezpie = 30, LataTrwania = lata };
            // every yearly/monthly table of changes, withdrawals and one-off payments: none
            foreach (FieldInfo f in typeof(Params).GetFields())
                if (f.FieldType == typeof(decimal[])) f.SetValue(p, new decimal[Core.iloscLatTrwaniaSymulacji * 12]);
            return p;
        }

        [Fact]
        public void RegularPremiumProjection()
        {
            RetunData r = new Core().Start(Policy(RodzajSkladki.Regularna, 500, 3));
            // each month 500 in, 9.90 fee and 0.05 risk charge (age 30) out: 490.05 a month
            Assert.Equal(new[] { 5880.60m, 11761.20m, 17641.80m }, new[] { r.E[0], r.E[1], r.E[2] });
            Assert.Equal(new[] { 6000m, 12000m, 18000m }, new[] { r.G[0], r.G[1], r.G[2] });
            // surrender value: account less 200% (years 1-2) or 150% (year 3) of the yearly premium and 1%
            Assert.Equal(0m, r.F[0]);
            Assert.Equal(0m, r.F[1]);
            Assert.Equal(17641.80m - 9000m - 176.418m, r.F[2]);
            Assert.Equal(3, r.years);
            Assert.Equal(0m, r.E[3]);
        }

        [Fact]
        public void SinglePremiumAllocationAndSurrenderCharge()
        {
            RetunData r = new Core().Start(Policy(RodzajSkladki.Jednorazowa, 100000, 2));
            // 96% of a single premium up to 100000 is allocated, then 0.05 risk charge a month
            Assert.Equal(95999.40m, r.E[0]);
            Assert.Equal(95998.80m, r.E[1]);
            // surrender charge 7% in year 1, 4% in year 2
            Assert.Equal(95999.40m * 0.93m, r.F[0]);
            Assert.Equal(95998.80m * 0.96m, r.F[1]);
            Assert.Equal(100000m, r.I[1]);
        }

        [Fact]
        public void PremiumChangeInYearOneAndAdditionalAccountInstalments()
        {
            Params p = Policy(RodzajSkladki.Regularna, 500, 1);
            p.zmianaSkladkiStawReg_J[0] = 7200m;
            p.wysSkladkiRegularnej = 300; p.czestotliwoscKontoDod = 4;
            RetunData r = new Core().Start(p);
            Assert.Equal(7200m, r.G[0]);
            // four quarterly instalments of 300 into the additional account
            Assert.Equal(1200m, r.H[0]);
            p = Policy(RodzajSkladki.Jednorazowa, 100000, 1);
            p.wysSkladkiRegularnej = 100; p.czestotliwoscKontoDod = 12;
            // twelve monthly instalments of 100
            Assert.Equal(101200m, new Core().Start(p).I[0]);
            // the additional account grows at its own rate (2% a year), not at the regular account's (none here)
            p = Policy(RodzajSkladki.Regularna, 500, 1);
            p.wysSkladkiRegularnej = 100; p.czestotliwoscKontoDod = 12; p.zyskRocznyKontDod = 0.02;
            decimal month = (decimal)Math.Pow(1.02, 1.0 / 12), additional = 0;
            for (int i = 0; i < 12; i++) additional = (additional + 100) * month;
            Assert.Equal(5880.60m + additional, new Core().Start(p).E[0]);
        }
    }
}
