/*
 * Projects a savings policy with insurance cover month by month over a fixed 57-year horizon and
 * returns figures for the end of each year. Start first builds per-row counters for policy year,
 * row number and age. It then fills parallel decimal arrays region by region: the regular premium
 * schedule, the sum insured, the regular main account, an additional account, a single-premium
 * main account, and summary ratios and flags. Each region reads arrays filled by earlier regions,
 * and inside a loop it reads the previous month (index - 1) or the same month a year earlier
 * (index - 12), so the loops must run in the order shown. Year-end values are copied into the
 * returned RetunData, and every monthly row is written to result.txt together with the elapsed
 * time.
 */
using System;
using System.IO;
using Possible.Ixnezo.Enums;

namespace Possible.Ixnezo.Engine
{
    /// <summary>
    /// Has no mutable state, because each call to Start allocates its own arrays. Repeated calls
    /// share nothing except the result.txt file, which each call overwrites.
    /// </summary>
    public class Core
    {
        /// <summary>
        /// Length of the projection in years. Every loop over yearIndex runs this many times, so
        /// every per-year input array in Params must have at least 57 entries.
        /// </summary>
        public static readonly int iloscLatTrwaniaSymulacji = 57;

        /// <summary>
        /// Number of monthly rows: 57 * 12 = 684. The static field is initialised before this
        /// instance initialiser runs, so the product is already known here. Every per-month input
        /// array must have at least 684 entries.
        /// </summary>
        private readonly int wielkoscTablicy = iloscLatTrwaniaSymulacji*12;
        
        /// <summary>
        /// Fixed amount charged every month on the regular main account. It is added into alfabet_r
        /// and into the charge total alfabet_fg.
        /// </summary>
        private decimal AN
        {
            get
            {
                return 9.9m;
            }
        }

        /// <summary>
        /// Always-zero term that is added next to AN in both charge sums, so it changes neither
        /// sum.
        /// </summary>
        private decimal AO
        {
            get
            {
                return 0m;
            }
        }

        /// <summary>
        /// Runs the whole projection for one set of parameters. All intermediate arrays are local.
        /// Row index = yearIndex * 12 + monthIndex, so row 0 is the first month and row 683 is the
        /// last. Which account figures end up in the result depends on rodzajSkladki. The per-year
        /// result arrays are filled only for the first param.LataTrwania years, and the rest stay
        /// zero.
        /// </summary>
        public RetunData Start(Params param)
        {
            //stoper
            DateTime dtBefore, dtAfter;
            TimeSpan dtResult;
            // Start time for the duration that is written on the first line of result.txt.
            dtBefore = DateTime.Now;
            //stoper

            var result = new RetunData();
            // The result arrays have one slot per monthly row, but the year-end loop at the end
            // writes only slots 0 to LataTrwania - 1 of E to I. The file dump still reads all 684
            // slots.
            result.D = new int[wielkoscTablicy];
            result.E = new decimal[wielkoscTablicy];
            result.F = new decimal[wielkoscTablicy];
            result.G = new decimal[wielkoscTablicy];
            result.H = new decimal[wielkoscTablicy];
            result.I = new decimal[wielkoscTablicy];
            result.J = new decimal[wielkoscTablicy];
            result.years = param.LataTrwania;

            #region Zerowe Kolumny
            // q is the policy year of each row, r is the 1-based row number and s is the insured
            // person's age. Each is constant within a year and steps by 1 every 12 rows.
            int[] q = new int[wielkoscTablicy];
            int[] r = new int[wielkoscTablicy];
            int[] s = new int[wielkoscTablicy];

            for (int row = 0; row < wielkoscTablicy; row++)
            {
                if (row < 12)
                {
                    // A new policy starts in policy year 1 at the entry age. An existing policy
                    // starts at its current age, in the year after the years it has already run.
                    // For example, lataPolisy = 4 gives q = 5 for the first 12 rows and q = 6 for
                    // rows 12 to 23.
                    if (param.typPolisy == TypPolisy.Nowa)
                    {
                        q[row] = 1;
                        s[row] = param.wiekUbezpie;
                    }
                    else
                    {
                        s[row] = param.aktualnyWiek;
                        q[row] = param.lataPolisy + 1;
                    }
                }
                else
                {
                    // Carrying forward from 12 rows earlier makes each value step by one per year.
                    // Row 12 gets q[0] + 1, and row 13 gets q[1] + 1.
                    q[row] = q[row - 12] + 1;
                    s[row] = s[row - 12] + 1;
                }
                r[row] = row + 1;
            }

            #endregion Zerowe Kolumny

            #region Wypłata stałego procentu zysku

            #region D, E, F
            // Arrays d to k hold the regular premium schedule. d, e, f and g are the instalments
            // for monthly, quarterly, half-yearly and yearly payment. h is the instalment actually
            // chosen, i is the indexation factor, j is the indexed instalment and k is the running
            // total of paid premiums.
            decimal[] d = new decimal[wielkoscTablicy];
            decimal[] e = new decimal[wielkoscTablicy];
            decimal[] f = new decimal[wielkoscTablicy];
            decimal[] g = new decimal[wielkoscTablicy];
            decimal[] h = new decimal[wielkoscTablicy];
            decimal[] i = new decimal[wielkoscTablicy];
            decimal[] j = new decimal[wielkoscTablicy];
            decimal[] k = new decimal[wielkoscTablicy];

            // x is the annual premium in force. It starts at skladkaRoczna and is replaced
            // whenever that year's entry in zmianaSkladkiStawReg_J is non-zero. A zero entry keeps
            // the previous amount, so a premium can't be changed to zero through this array.
            decimal x = param.skladkaRoczna;
            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                if (param.zmianaSkladkiStawReg_J[yearIndex] != 0)
                {
                    x = param.zmianaSkladkiStawReg_J[yearIndex];
                }
                // The yearly instalment falls only on the first month of each year, and the other
                // 11 months of g stay zero.
                g[yearIndex * 12] = x;
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    int index = monthIndex + yearIndex * 12;
                    // Worked case for x = 1200: d is 100 every month, e is 300 in months 0, 3, 6
                    // and 9, and f is 600 in months 0 and 6. The rows in between stay zero.
                    d[index] = x / 12;
                    if (monthIndex % 3 == 0)
                    {
                        e[index] = x / 4;
                    }
                    if (monthIndex % 6 == 0)
                    {
                        f[index] = x / 2;
                    }
                    // Picks the instalment for the payment frequency, meaning payments per year.
                    // For any value other than 12, 4, 2 or 1, h stays zero in every row, and so do
                    // j and k.
                    switch (param.czestotliwosc)
                    {
                        case 12:
                            h[index] = d[index];
                            break;
                        case 4:
                            h[index] = e[index];
                            break;
                        case 2:
                            h[index] = f[index];
                            break;
                        case 1:
                            h[index] = g[index];
                            break;
                        default:
                            break;
                    }
                    // The indexation factor starts at 1 and is multiplied by (1 + stopaIndeksacji)
                    // only at the first month of each later year. With a rate of 0.03 it is 1.03
                    // throughout the second year and 1.0609 throughout the third.
                    if (index == 0)
                    {
                        i[index]=1;
                    }
                    else if (index % 12 == 0)
                    {
                        i[index] = i[index - 1]*(decimal)(1.0 + param.stopaIndeksacji);
                    }
                    else
                    {
                        i[index] = i[index - 1];
                    }
                    // Worked case: a quarterly instalment of 300 in the second year at a 0.05 rate
                    // gives j = 315. k adds every j from row 0 up to this row.
                    j[index] = h[index]*i[index];
                    if (monthIndex == 0 && yearIndex == 0)
                    {
                        k[index] = j[index];
                    }
                    else
                    {
                        k[index] = k[index - 1] + j[index];
                    }
                }
            }

            #endregion D, E, F

            #endregion Wypłata stałego procentu zysku

            #region Suma Ubezpieczenia
            // alfabet_g is the sum insured under premium-based indexation, alfabet_h is the sum
            // insured under rate-based indexation, and alfabet_i is whichever of the two
            // wariantIndeksacji selects.
            decimal[] alfabet_g = new decimal[wielkoscTablicy];
            decimal[] alfabet_h = new decimal[wielkoscTablicy];
            decimal[] alfabet_i = new decimal[wielkoscTablicy];

            // Stays 1.0, so the premium added into alfabet_o below is j unchanged.
            double suaktualna = 1.0;
            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    int index = monthIndex + yearIndex * 12;

                    // In the first year this sets both alfabet_h and alfabet_g to SUStart. In
                    // later years alfabet_g takes the year's zmianaSumyUbezp_U entry when it is
                    // non-zero, and otherwise copies the same month of the previous year.
                    alfabet_g[index] = index < 12 ? alfabet_h[index] = (decimal)param.SUStart : param.zmianaSumyUbezp_U[yearIndex] != 0 ? alfabet_g[index] = param.zmianaSumyUbezp_U[yearIndex] : alfabet_g[index] = alfabet_g[index - 12];
                    if (yearIndex == 0)
                    {
                        alfabet_h[index] = (decimal)param.SUStart;
                    }
                    else
                    {
                        // A non-zero change entry always wins. Without a change, months that carry
                        // a premium instalment (h non-zero) take last year's same-month value
                        // times (1 + stopaIndeksacji), and other months copy last year's value.
                        // Example: SUStart 100000, rate 0.02, quarterly premium. Year 2 month 0
                        // becomes 102000 and month 1 stays 100000.
                        alfabet_h[index] = param.zmianaSumyUbezp_U[yearIndex] != 0 && h[index] != 0 ? param.zmianaSumyUbezp_U[yearIndex]
                            : param.zmianaSumyUbezp_U[yearIndex] == 0 && h[index] == 0 ? alfabet_h[index - 12]
                            : param.zmianaSumyUbezp_U[yearIndex] == 0 && h[index] != 0 ? alfabet_h[index - 12]*(decimal)(1.0 + param.stopaIndeksacji)
                            : alfabet_h[index] = param.zmianaSumyUbezp_U[yearIndex];
                    }
                    // Premium-based indexation (Skladka) takes alfabet_g, and any other variant
                    // takes alfabet_h.
                    alfabet_i[index] = param.wariantIndeksacji == WariantIndeksacji.Skladka
                                           ? alfabet_i[index] = alfabet_g[index]
                                           : alfabet_i[index] = alfabet_h[index];

                }
            }

            #endregion Suma Ubezpieczenia

            #region Wypłata skumulowanego zysku

            // Arrays alfabet_m to alfabet_x trace the regular main account. m is the opening
            // balance, o is the balance after the premium, q is the monthly growth factor, n is
            // the closing balance, p is the surrender value, and u, v, x and s are charges and fee
            // rates. The scalars below are recomputed every month.
            decimal[] alfabet_m = new decimal[wielkoscTablicy];
            decimal[] alfabet_n = new decimal[wielkoscTablicy];
            decimal[] alfabet_o = new decimal[wielkoscTablicy];
            decimal[] alfabet_p = new decimal[wielkoscTablicy];
            decimal[] alfabet_q = new decimal[wielkoscTablicy];
            decimal[] alfabet_s = new decimal[wielkoscTablicy];
            decimal[] alfabet_t = new decimal[wielkoscTablicy];
            decimal[] alfabet_u = new decimal[wielkoscTablicy];
            decimal[] alfabet_v = new decimal[wielkoscTablicy];
            decimal[] alfabet_w = new decimal[wielkoscTablicy];
            decimal[] alfabet_x = new decimal[wielkoscTablicy];
            int alfabet_y;
            decimal alfabet_z;
            decimal alfabet_aa;
            decimal alfabet_r;
            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    int index = monthIndex + yearIndex * 12;
                    // The monthly growth factor is miesiecznyZysk throughout the first year. At
                    // the first month of a later year, a non-zero wzrostCenyRoczny_AC entry is
                    // turned into a monthly factor (1 + annual)^(1/12), so an annual rate of about
                    // 0.1268 gives about 1.01. The other months carry the previous factor.
                    alfabet_q[index] = yearIndex == 0 ? alfabet_q[index] = (decimal)param.miesiecznyZysk
                                           : monthIndex == 0 ? param.wzrostCenyRoczny_AC[yearIndex] == 0 ? alfabet_q[index - 1] 
                                            : alfabet_q[index] = (decimal)Math.Pow((double)(1.0m + param.wzrostCenyRoczny_AC[yearIndex]), 1.0 / 12) : alfabet_q[index - 1];

                    // The opening balance is last month's closing balance, or zero on the first
                    // row. This is why alfabet_n must be written before the next iteration reads
                    // it.
                    alfabet_m[index] = yearIndex == 0 && monthIndex == 0 ? 0 : alfabet_n[index - 1];
                    alfabet_o[index] = alfabet_m[index] + j[index]*(decimal)suaktualna;
                    // Counts the years whose first month has no monthly premium (d = 0, which
                    // means the year's premium x is zero). The count only ever rises at a year's
                    // first month.
                    alfabet_w[index] = yearIndex == 0 && monthIndex == 0 ? 0
                                            : monthIndex==0 ? d[index] == 0 ? alfabet_w[index - 1] + 1 : alfabet_w[index - 1] : alfabet_w[index - 1];
                    // The policy year minus the premium-free years. This selects which
                    // surrender-charge rate applies. When it is 1 to 10 it reads entry alfabet_y -
                    // 1, that is entries 0 to 9 of oplataLikwidPolRegularna. Above 10 the rate is
                    // zero.
                    alfabet_y = q[index] - (int)alfabet_w[index];
                    alfabet_aa = 0m;
                   
                    if (alfabet_y > 10)
                        alfabet_aa = 0;
                    else alfabet_aa = (decimal)param.oplataLikwidPolRegularna[alfabet_y - 1];
                    // The share of the balance that this month's partial withdrawal takes. Decimal
                    // division throws DivideByZeroException if alfabet_o is zero.
                    alfabet_z = param.czesciowyWykup_AG[index]/alfabet_o[index];
                    // The monthly risk charge depends on age band: up to 17 pays 0.01, 18 to 40
                    // pays 0.05, 41 to 60 pays 0.25, 61 to 80 pays 1.15, and over 80 pays 5.00.
                    if (s[index] <= 17) alfabet_u[index] = 0.01m;
                    else if (s[index] <= 40) alfabet_u[index] = 0.05m;
                    else if (s[index] <= 60) alfabet_u[index] = 0.25M;
                    else if (s[index] <= 80) alfabet_u[index] = 1.15M;
                    else alfabet_u[index] = 5.00M;
                    alfabet_t[index] = 0;
                    // The partial-withdrawal fee is zero after policy year 20, and also in years
                    // 11 to 20 for ages above 60. It is 0.5% of the withdrawal in years 11 to 20
                    // for ages up to 60, and 0.1% in years 1 to 10.
                    if (q[index] > 20) alfabet_x[index] = 0;
                    else if (q[index] > 10 && s[index] > 60) alfabet_x[index] = 0;
                    else if (q[index] > 10 && s[index] <= 60) alfabet_x[index] = param.czesciowyWykup_AG[index]* 0.005m;
                    else  alfabet_x[index] = param.czesciowyWykup_AG[index]*0.001m;
                    // The surrender-type charge on a partial withdrawal: the charge rate times the
                    // withdrawn share times the base annual premium. Example: rate 0.5, share 0.1
                    // and premium 1200 give 60.
                    alfabet_v[index] = alfabet_aa*alfabet_z*param.skladkaRoczna;
                    alfabet_r = alfabet_v[index] + alfabet_x[index] + alfabet_t[index] + AO + AN + alfabet_u[index];
                    // Growth applies only to a non-negative balance, and a negative result is
                    // carried without growth. Example: o = 10000, no withdrawal, age 30. Then r =
                    // 9.9 + 0.05 = 9.95, and n = 9990.05 * 1.01 = 10089.9505.
                    alfabet_n[index] = alfabet_o[index] - param.czesciowyWykup_AG[index] - alfabet_r >= 0
                                     ? (alfabet_o[index] - param.czesciowyWykup_AG[index] - alfabet_r)*alfabet_q[index]
                                     : alfabet_o[index] - param.czesciowyWykup_AG[index] - alfabet_r;
                    // The surrender fee rate on the balance is 1% in policy years 1 to 10, 0.5% in
                    // years 11 to 19 and zero from year 20. The next line also zeroes it after
                    // year 10 from age 60.
                    if (q[index] < 11) alfabet_s[index] = 0.01m;
                    else if (q[index] < 20) alfabet_s[index] = 0.005m;
                    else alfabet_s[index] = 0;
                    if (q[index] > 10 && s[index] >= 60) alfabet_s[index] = 0;

                    // The surrender value is the balance minus the premium-based charge and the
                    // fee on the balance, floored at zero. Example: n = 10000, premium 1200, rate
                    // 0.5 and fee 1% give 10000 - 600 - 100 = 9300.
                    alfabet_p[index] = param.skladkaRoczna*alfabet_aa + alfabet_s[index]*alfabet_n[index] > alfabet_n[index]
                                           ? 0
                                           : alfabet_n[index] - param.skladkaRoczna*alfabet_aa - alfabet_s[index]*alfabet_n[index];
                }
            }

            #endregion Wypłata skumulowanego zysku

            #region Wypłaty na Konto dodatkowe

            // bf is the annual premium, bg is the indexation factor and bh is the instalment paid
            // into the additional account in each month.
            decimal[] alfabet_bf = new decimal[wielkoscTablicy];
            decimal[] alfabet_bg = new decimal[wielkoscTablicy];
            decimal[] alfabet_bh = new decimal[wielkoscTablicy];
            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    var index = yearIndex*12 + monthIndex;
                    // alfabet_bf is the annual additional-account premium. It is set in year 1,
                    // replaced in a later year's first month by dodatkoweSkladki_AV when that
                    // entry is non-zero, and otherwise carried over.
                    if (monthIndex == 0)
                    {
                        if (yearIndex == 0)
                        {
                            alfabet_bf[index] = param.skladkaRocznaKontoDod;
                        }
                        else if (param.dodatkoweSkladki_AV[yearIndex] == 0)
                        {
                            alfabet_bf[index] = alfabet_bf[index - 1];
                        }
                        else
                        {
                            alfabet_bf[index] = param.dodatkoweSkladki_AV[yearIndex];
                        }
                    }
                    else
                    {
                        alfabet_bf[index] = alfabet_bf[index - 1];
                    }
                    if (yearIndex == 0 && monthIndex == 0)
                    {
                        alfabet_bg[index] = 1;
                    }
                    else if (monthIndex == 0)
                    {
                        // stopaIndeksacjiKontDod compounds once a year, at the first month, in the
                        // same way as i does for the regular premium.
                        alfabet_bg[index] = alfabet_bg[index - 1]*(1 + param.stopaIndeksacjiKontDod);
                    }
                    else
                    {
                        alfabet_bg[index] = alfabet_bg[index - 1];
                    }
                    // An instalment falls in months that are multiples of 12 /
                    // czestotliwoscKontoDod. With frequency 4 and bf = 2400, 600 times bg is paid
                    // in months 0, 3, 6 and 9. A frequency of zero makes this division throw.
                    alfabet_bh[index] = monthIndex % (12m / param.czestotliwoscKontoDod) == 0
                        ? alfabet_bf[index]/param.czestotliwoscKontoDod*alfabet_bg[index]
                        : 0;
                }
            }

            // These arrays trace the additional account balance. bn is the cumulative amount paid
            // in, bp is the monthly growth factor, bs is the balance after this month's flows and
            // bq is the balance after growth. bo holds one total per year, and bu sums the ad hoc
            // payments within a year.
            decimal[] alfabet_bl = new decimal[wielkoscTablicy];
            decimal[] alfabet_bm = new decimal[wielkoscTablicy];
            decimal[] alfabet_bn = new decimal[wielkoscTablicy];
            decimal[] alfabet_bo = new decimal[iloscLatTrwaniaSymulacji];
            decimal[] alfabet_bp = new decimal[wielkoscTablicy];
            decimal[] alfabet_bq = new decimal[wielkoscTablicy];
            decimal[] alfabet_br = new decimal[wielkoscTablicy];
            decimal[] alfabet_bs = new decimal[wielkoscTablicy];
            decimal alfabet_bu;

            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                // Reset at the start of each year, so bu holds only this year's ad hoc payments.
                alfabet_bu = 0;
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    var index = monthIndex + yearIndex*12;
                    alfabet_bu += param.wplataDorazna_BH[index];
                    // alfabet_bl is always 1 and alfabet_bm is never assigned, so it stays zero.
                    // The final alfabet_bp therefore keeps the additional account's own growth
                    // factor assigned below.
                    alfabet_bl[index] = 1;
                    if (yearIndex == 0)
                    {
                        // Throughout the first year the additional account grows by
                        // miesZyskKontoDod each month.
                        alfabet_bp[index] = param.miesZyskKontoDod;
                        if (monthIndex == 0)
                        {
                            // Running total of ad hoc payments plus instalments. Withdrawals and
                            // growth are not included.
                            alfabet_bn[index] = param.wplataDorazna_BH[index] + alfabet_bh[index];
                        }
                        else
                        {
                            alfabet_bn[index] = param.wplataDorazna_BH[index] + alfabet_bh[index] + alfabet_bn[index - 1];
                        }
                    }
                    else
                    {
                        alfabet_bn[index] = param.wplataDorazna_BH[index] + alfabet_bh[index] + alfabet_bn[index - 1];
                        if (monthIndex == 0 && param.wzrostCeny_BL[yearIndex] != 0)
                        {
                            alfabet_bp[index] =
                                (decimal) Math.Pow(1 + (double) param.wzrostCeny_BL[yearIndex], 0);
                        }
                        else
                        {
                            // In later years the growth factor is carried from the previous month
                            // unless wzrostCeny_BL has a non-zero entry at the first month.
                            alfabet_bp[index] = alfabet_bp[index - 1];
                        }
                    }
                    alfabet_bp[index] = (alfabet_bl[index] - alfabet_bm[index])*alfabet_bp[index];

                    if (yearIndex == 0 && monthIndex == 0)
                    {
                        // On the first row a new policy starts from an empty account, and an
                        // existing policy starts from wartoscDodatkowa. Either way, that month's
                        // withdrawal is taken out and the payments are added.
                        if (param.typPolisy == TypPolisy.Nowa)
                        {
                            alfabet_bs[index] = 0 - param.czesciowaWpl_BO[index] + (param.wplataDorazna_BH[index] + alfabet_bh[index]);
                        }
                        else
                        {
                            alfabet_bs[index] = param.wartoscDodatkowa - param.czesciowaWpl_BO[index] + (param.wplataDorazna_BH[index] + alfabet_bh[index]);
                        }
                    }
                    else
                    {
                        // Each later month starts from last month's grown balance, so bq[index -
                        // 1] must already be set. A withdrawal larger than the balance leaves bs
                        // negative, which alfabet_fe flags later.
                        alfabet_bs[index] = -alfabet_bm[index] + alfabet_bq[index - 1] - param.czesciowaWpl_BO[index] + (alfabet_bh[index] + param.wplataDorazna_BH[index]);
                    }
                    alfabet_br[index] = 0;
                    // alfabet_br is always zero, so alfabet_bq is simply the balance times this
                    // month's growth factor of the additional account.
                    alfabet_bq[index] = (alfabet_bs[index] - alfabet_br[index])*alfabet_bp[index];
                    // At the last month of each year, bo holds the year's ad hoc payments plus
                    // that year's first instalment times the frequency. This equals the annual
                    // premium times the year's indexation factor.
                    if (monthIndex == 11)
                    {
                        alfabet_bo[yearIndex] = alfabet_bu + alfabet_bh[index - 11]*param.czestotliwoscKontoDod;
                    }
                }
            }

            #endregion Wypłaty na Konto dodatkowe

            #region Aktywa Konta Głównego

            // These arrays track the payments into the single-premium account. cy is the monthly
            // additional premium, dc is its indexation factor, dd is the indexed instalment and df
            // is the cumulative amount paid.
            decimal[] alfabet_cy = new decimal[wielkoscTablicy];
            decimal[] alfabet_dc = new decimal[wielkoscTablicy];
            decimal[] alfabet_dd = new decimal[wielkoscTablicy];
            decimal[] alfabet_df = new decimal[wielkoscTablicy];
            decimal alfabet_da;
            decimal alfabet_dg;
            decimal alfabet_bx;
            // The allocation rate for the single premium depends on its size: VIP keeps all of it,
            // above 500000 keeps 99%, above 250000 keeps 98%, above 100000 keeps 97%, and 96%
            // otherwise. Bands are tested from the top, so 300000 gets 0.98.
            if (param.rodzajSkladki == RodzajSkladki.JednorazowaVip)
                alfabet_bx = 1;
            else if (param.wysokoscSkladki > 500000)
                alfabet_bx = 0.99m;
            else if (param.wysokoscSkladki > 250000)
                alfabet_bx = 0.98m;
            else if (param.wysokoscSkladki > 100000)
                alfabet_bx = 0.97m;
            else
                alfabet_bx = 0.96m;
            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                for (int monthIndex = 0; monthIndex < 12; ++monthIndex)
                {
                    int index = yearIndex * 12 + monthIndex;
                    // In the first two years the monthly amount comes from skladkaRocznaKontoDod.
                    // From the third year a non-zero dodatkowejSkladkiKontDod_CL entry sets a new
                    // amount, and a zero entry keeps the previous one.
                    if (yearIndex == 0 || yearIndex == 1)
                    {
                        if (param.skladkaRocznaKontoDod != 0)
                        {
                            alfabet_cy[index] = param.skladkaRocznaKontoDod / 12;
                        }
                        else if (yearIndex == 0 && monthIndex == 0)
                        {
                            alfabet_cy[index] = 0;
                        }
                        else
                        {
                            alfabet_cy[index] = alfabet_cy[index - 1];
                        }
                    }
                    else
                    {
                        if (param.dodatkowejSkladkiKontDod_CL[yearIndex] != 0)
                        {
                            alfabet_cy[index] = param.dodatkowejSkladkiKontDod_CL[yearIndex] / 12;
                        }
                        else
                        {
                            alfabet_cy[index] = alfabet_cy[index - 1];
                        }
                    }
                    alfabet_da = 0;
                    // A monthly instalment is the monthly amount; the other frequencies divide
                    // it again by the frequency. Any frequency other than 12, 4, 2 or 1 gives zero.
                    switch (param.czestotliwoscKontoDod)
                    {
                        case 12:
                            alfabet_da = alfabet_cy[index];
                            break;
                        case 4:
                            alfabet_da = alfabet_cy[index] / 4;
                            break;
                        case 2:
                            alfabet_da = alfabet_cy[index] / 2;
                            break;
                        case 1:
                            alfabet_da = alfabet_cy[index] / 1;
                            break;
                        default:
                            break;
                    }
                    // The factor starts at 1 and is multiplied by (1 + stopaIndeksacjiKontDod) at
                    // the first month of each later year.
                    if (monthIndex == 0 && yearIndex == 0)
                        alfabet_dc[index] = 1;
                    else if (monthIndex == 0)
                        alfabet_dc[index] = alfabet_dc[index - 1] * (1 + param.stopaIndeksacjiKontDod);
                    else
                        alfabet_dc[index] = alfabet_dc[index - 1];
                    alfabet_dg = 1 + (decimal)param.zyskRocznyKontDod;
                    alfabet_dd[index] = alfabet_da * alfabet_dc[index];
                    // Example: a single premium of 100000, an indexed instalment of 100 and no ad
                    // hoc payment give df = 100100 in month 0 and 100200 in month 1.
                    if (monthIndex == 0 && yearIndex == 0)
                        alfabet_df[index] = param.wysokoscSkladki + alfabet_dd[index] + param.wplataDorazna_BH[index];
                    else
                        alfabet_df[index] = alfabet_df[index - 1] + alfabet_dd[index] + param.wplataDorazna_BH[index];
                }
            }

            #endregion Aktywa Konta Głównego

            #region KonMain

            // These arrays trace the single-premium main account. ci is the allocation rate of
            // each payment, ck is the monthly growth factor, cj is the opening value, cm is the
            // closing value and ct is the surrender value. cw, cz and cl form a second balance
            // from which a management fee is deducted.
            decimal[] alfabet_ch = new decimal[wielkoscTablicy];
            decimal[] alfabet_ci = new decimal[wielkoscTablicy];
            decimal[] alfabet_cj = new decimal[wielkoscTablicy];
            decimal[] alfabet_ck = new decimal[wielkoscTablicy];
            decimal[] alfabet_cl = new decimal[wielkoscTablicy];
            decimal[] alfabet_cm = new decimal[wielkoscTablicy];
            decimal[] alfabet_co = new decimal[wielkoscTablicy];
            decimal[] alfabet_cp = new decimal[wielkoscTablicy];
            decimal[] alfabet_cq = new decimal[wielkoscTablicy];
            decimal[] alfabet_cr = new decimal[wielkoscTablicy];
            decimal[] alfabet_ct = new decimal[wielkoscTablicy];
            decimal[] alfabet_cu = new decimal[wielkoscTablicy];
            decimal[] alfabet_cv = new decimal[wielkoscTablicy];
            decimal[] alfabet_cw = new decimal[wielkoscTablicy];
            decimal[] alfabet_cx = new decimal[wielkoscTablicy];
            decimal[] alfabet_cz = new decimal[wielkoscTablicy];
            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    var index = monthIndex + yearIndex*12;
                    // This month's new money: the indexed instalment plus any ad hoc payment. Its
                    // size selects the allocation band.
                    decimal alfabet_cs = alfabet_dd[index] + param.wplataDorazna_BH[index];
                    // A plain single premium has a reduced allocation rate only while q < 2, in
                    // bands by amount like alfabet_bx. VIP premiums and all later policy years get
                    // 1.
                    if (param.rodzajSkladki == RodzajSkladki.JednorazowaVip)
                        alfabet_ci[index] = 1;
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && q[index] < 2 &&
                        alfabet_cs > 500000)
                    {
                        alfabet_ci[index] = 0.99m;
                    }
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && q[index] < 2 &&
                        alfabet_cs > 250000)
                    {
                        alfabet_ci[index] = 0.98m;
                    }
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && q[index] < 2 &&
                             alfabet_cs>100000)
                    {
                        alfabet_ci[index] = 0.97m;
                    }
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && q[index] < 2 &&
                             alfabet_cs < 100000)
                    {
                        alfabet_ci[index] = 0.96m;
                    }
                    else
                    {
                        alfabet_ci[index] = 1;
                    }
                        

                    // Same scheme as alfabet_q, but driven by wzrostCenyRoczny_BX. The first year
                    // uses miesiecznyZysk, and a later year's first month uses (1 + annual)^(1/12)
                    // when the entry is non-zero.
                    if (yearIndex == 0)
                    {
                        alfabet_ck[index] = (decimal) param.miesiecznyZysk;
                    }
                    else if (monthIndex == 0)
                    {
                        if (param.wzrostCenyRoczny_BX[yearIndex] != 0)
                        {
                            alfabet_ck[index] =
                                (decimal) Math.Pow(1 + (double) param.wzrostCenyRoczny_BX[yearIndex], 1.0 / 12);
                        }
                        else
                        {
                            alfabet_ck[index] = alfabet_ck[index - 1];
                        }
                    }
                    else
                    {
                        alfabet_ck[index] = alfabet_ck[index - 1];
                    }

                    if (yearIndex == 0)
                    {
                        if (monthIndex == 0)
                        {
                            // A new policy opens with the allocated single premium plus the
                            // allocated first payment. An existing policy opens at wartoscPolisy
                            // instead.
                            if (param.typPolisy == TypPolisy.Nowa)
                                alfabet_cj[index] = param.wysokoscSkladki*alfabet_bx +
                                                    (alfabet_dd[index] + param.wplataDorazna_BH[index])*alfabet_ci[index];
                            else
                            {
                                alfabet_cj[index] = param.wartoscPolisy;
                            }
                        }
                        else if (param.typPolisy == TypPolisy.Nowa)
                        {
                            // Within the first year a new policy adds this month's allocated
                            // payments to last month's closing value. From the second year on,
                            // only last month's value is carried and no payments are added.
                            alfabet_cj[index] = alfabet_cm[index - 1] + (alfabet_dd[index] + param.wplataDorazna_BH[index])*alfabet_ci[index];
                        }
                        else
                        {
                            alfabet_cj[index] = alfabet_cm[index - 1];
                        }
                    }
                    else
                    {
                        alfabet_cj[index] = alfabet_cm[index - 1] ;
                    }
                    // Risk charge by age band, with the same bands and amounts as alfabet_u.
                    if (s[index] <= 17)
                        alfabet_cq[index] = 0.01M;
                    else if (s[index] <= 40)
                        alfabet_cq[index] = 0.05M;
                    else if (s[index] <= 60)
                        alfabet_cq[index] = 0.25M;
                    else if (s[index] <= 80)
                        alfabet_cq[index] = 1.15M;
                    else
                        alfabet_cq[index] = 5.00M;
                    alfabet_cr[index] = 0;
                    // Example: cj = 100000, no withdrawal, age 30 and ck = 1.01 give (100000 -
                    // 0.05) * 1.01 = 100999.9495.
                    alfabet_cm[index] = (alfabet_cj[index] - param.czesciowyWykup_CB[index] - alfabet_cq[index] - alfabet_cr[index])*alfabet_ck[index];

                    // Surrender rates for a plain single premium apply while q < 3. The column of
                    // oplataLiwidPolJedno (3 down to 0) follows the premium band, and the row is
                    // the simulation year. VIP policies use oplataLiwidPolVip while q < 7.
                    if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && param.wysokoscSkladki > 500000 && q[index] < 3)
                        alfabet_cu[index] = (decimal)param.oplataLiwidPolJedno[yearIndex, 3];
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && param.wysokoscSkladki > 250000 && q[index] < 3)
                        alfabet_cu[index] = (decimal)param.oplataLiwidPolJedno[yearIndex, 2];
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && param.wysokoscSkladki > 100000 && q[index] < 3)
                        alfabet_cu[index] = (decimal)param.oplataLiwidPolJedno[yearIndex, 1];
                    else if (param.rodzajSkladki == RodzajSkladki.Jednorazowa && param.wysokoscSkladki <= 100000 && q[index] < 3)
                        alfabet_cu[index] = (decimal)param.oplataLiwidPolJedno[yearIndex, 0];
                    else if (param.rodzajSkladki == RodzajSkladki.JednorazowaVip && q[index] < 7)
                        alfabet_cu[index] = (decimal)param.oplataLiwidPolVip[yearIndex];
                    else
                        alfabet_cu[index] = 0;
                    alfabet_cv[index] = alfabet_cj[index] * alfabet_cu[index] * alfabet_cp[index];
                    // The surrender value is the closing value less the surrender rate. Example:
                    // cm = 100000 and cu = 0.05 give 95000.
                    alfabet_ct[index] = alfabet_cm[index] - alfabet_cm[index] * alfabet_cu[index];
                    if (yearIndex == 0)
                    {
                        if (monthIndex == 0)
                            alfabet_cx[index] = param.miesZyskKontoDod;
                        else
                        {
                            alfabet_cx[index] = (decimal)param.miesiecznyZysk;
                        }
                    }
                    else if (monthIndex == 0 && param.wzrostCeny_DB[yearIndex] != 0)
                    {
                        alfabet_cx[index] =
                            (decimal)Math.Pow(1 + (double)(param.wzrostCeny_DB[yearIndex]), 0);
                    }
                    else
                    {
                        alfabet_cx[index] = alfabet_cx[index - 1];
                    }
                    if (yearIndex == 0 && monthIndex == 0)
                    {
                        if (q[index] > 1 && param.typPolisy == TypPolisy.Nowa)
                        {
                            alfabet_cw[index] = (alfabet_dd[index] + param.wplataDorazna_BH[index]) * alfabet_ci[index];
                        }
                        else if (q[index] > 1 && param.typPolisy == TypPolisy.Stara)
                        {
                            alfabet_cw[index] = param.wartoscDodatkowa + (alfabet_dd[index] + param.wplataDorazna_BH[index]) * alfabet_ci[index];
                        }
                        else
                        {
                            alfabet_cw[index] = 0;
                        }
                    }
                    else
                    {
                        // From the second row on, this balance is last month's net balance plus
                        // allocated payments while q > 1, and zero otherwise.
                        alfabet_cw[index] = q[index] > 1 ? alfabet_cl[index - 1] + (alfabet_dd[index] + param.wplataDorazna_BH[index]) * alfabet_ci[index] : 0;
                    }
                    // When enabled, the management fee is 1.75% a year in policy years 1 to 10 and
                    // 0.75% a year afterwards, charged monthly. Example: cw = 120000 gives 175 a
                    // month early on and 75 a month later.
                    if (param.oplataZaZarzadzanie == OplataZaZarzadzanie.Wlaczona)
                    {
                        if (q[index] <= 10)
                            alfabet_cz[index] = alfabet_cw[index] * 0.0175M / 12;
                        else
                            alfabet_cz[index] = alfabet_cw[index] * 0.0075M / 12;
                    }
                    else
                    {
                        alfabet_cz[index] = 0;
                    }
                    // The net balance after the fee grows by the same monthly factor as cm.
                    alfabet_cl[index] = (alfabet_cw[index] - alfabet_cz[index])*alfabet_ck[index];
                }
            }

            #endregion KonMain

            #region Sumy całkowite

            //Sumy całkowite
            decimal[] alfabet_ec = new decimal[wielkoscTablicy];
            // These arrays hold benchmarks, ratios, cumulative flows and counters over both
            // accounts. Each benchmark compounds from row 0, and each counter adds up its monthly
            // flag.
            decimal[] alfabet_ed = new decimal[wielkoscTablicy];
            decimal[] alfabet_ee = new decimal[wielkoscTablicy];
            decimal[] alfabet_eg = new decimal[wielkoscTablicy];
            decimal[] alfabet_eh = new decimal[wielkoscTablicy];
            decimal[] alfabet_ei = new decimal[wielkoscTablicy];
            decimal[] alfabet_ej = new decimal[wielkoscTablicy];
            decimal[] alfabet_ek = new decimal[wielkoscTablicy];
            decimal[] alfabet_el = new decimal[wielkoscTablicy];
            decimal[] alfabet_em = new decimal[wielkoscTablicy];
            decimal[] alfabet_en = new decimal[wielkoscTablicy];
            decimal[] alfabet_eo = new decimal[wielkoscTablicy];
            decimal[] alfabet_ep = new decimal[wielkoscTablicy];
            decimal[] alfabet_eq = new decimal[wielkoscTablicy];
            decimal[] alfabet_fb = new decimal[wielkoscTablicy];
            decimal[] alfabet_fc = new decimal[wielkoscTablicy];
            decimal[] alfabet_fd = new decimal[wielkoscTablicy];
            decimal[] alfabet_fe = new decimal[wielkoscTablicy];
            decimal[] alfabet_ff = new decimal[wielkoscTablicy];
            decimal[] alfabet_fg = new decimal[wielkoscTablicy];
            decimal[] alfabet_fh = new decimal[wielkoscTablicy];
            decimal[] alfabet_fi = new decimal[wielkoscTablicy];

            for (int yearIndex = 0; yearIndex < iloscLatTrwaniaSymulacji; yearIndex++)
            {
                for (int monthIndex = 0; monthIndex < 12; monthIndex++)
                {
                    int index = monthIndex + yearIndex*12;
                    if (yearIndex == 0 && monthIndex == 0)
                    {
                        // ec grows the single premium by ck alone, with no charges. eg compounds
                        // the regular premiums j, and from row 1 it applies the previous row's
                        // factor alfabet_q[index - 1].
                        alfabet_ec[index] = param.wysokoscSkladki*alfabet_ck[index];
                        alfabet_eg[index] = j[index]*alfabet_q[index];
                    }
                    else
                    {
                        alfabet_ec[index] = alfabet_ec[index - 1]*alfabet_ck[index];
                        alfabet_eg[index] = (alfabet_eg[index - 1] + j[index])*alfabet_q[index - 1];
                    }
                    // Each ratio gives the share lost to charges relative to the uncharged
                    // benchmark. Example: ct = 95000 against ec = 100000 gives 0.05. A zero
                    // benchmark makes the division throw.
                    alfabet_ed[index] = 1 - alfabet_ct[index]/alfabet_ec[index];
                    alfabet_ee[index] = 1 - alfabet_p[index]/alfabet_eg[index];
                    // Each benchmark is scaled by 0.9025, which is 0.95 * 0.95.
                    alfabet_ei[index] = alfabet_ec[index]*0.9025m;
                    alfabet_ej[index] = alfabet_eg[index]*0.9025m;
                    // Flags the years in which the sum insured was changed by input.
                    if (param.zmianaSumyUbezp_U[yearIndex] != 0)
                        alfabet_eh[index] = 1;
                    else
                        alfabet_eh[index] = 0;
                    alfabet_ek[index] = 0;
                    alfabet_el[index] = alfabet_bh[index]*param.wysSkladkiRegularnej;

                    if (yearIndex == 0 && monthIndex == 0)
                    {
                        if (param.typPolisy == TypPolisy.Nowa)
                            alfabet_em[index] =
                                (j[index] + alfabet_m[index] + alfabet_bh[index] + param.wplataDorazna_BH[index])*
                                alfabet_q[index];
                        else
                        {
                            alfabet_em[index] = (j[index] + param.wartoscDodatkowa + alfabet_m[index] +
                                                alfabet_bh[index] + param.wplataDorazna_BH[index])*alfabet_q[index];
                        }
                    }
                    else
                    {
                        // Cumulative money paid in across both accounts (regular premium,
                        // instalments and ad hoc payments), grown each month by alfabet_q. On row
                        // 0 an existing policy also counts wartoscDodatkowa.
                        alfabet_em[index] = (alfabet_em[index - 1] + j[index] + alfabet_bh[index] + param.wplataDorazna_BH[index])*alfabet_q[index];
                    }
                    // Cumulative partial withdrawals from both accounts, grown by the same factor
                    // as alfabet_em so the two can be compared.
                    if (yearIndex == 0 && monthIndex == 0)
                        alfabet_en[index] = (param.czesciowyWykup_AG[index] + param.czesciowaWpl_BO[index])*alfabet_q[index];
                    else
                        alfabet_en[index] = (param.czesciowyWykup_AG[index] + alfabet_en[index - 1] + param.czesciowaWpl_BO[index])*alfabet_q[index];

                    // eo is the combined value of the two accounts, ep adds back what was
                    // withdrawn, and eq divides that by what was paid in. Example: 11000 against
                    // 10000 gives 1.1.
                    alfabet_eo[index] = alfabet_n[index] + alfabet_bq[index];
                    alfabet_ep[index] = alfabet_en[index] + alfabet_eo[index];
                    alfabet_eq[index] = alfabet_ep[index] / alfabet_em[index];
                    // Running total of the monthly risk charges on the regular account.
                    if (yearIndex == 0 && monthIndex == 0)
                        alfabet_fb[index] = alfabet_u[index];
                    else
                        alfabet_fb[index] = alfabet_u[index] + alfabet_fb[index - 1];
                    // Flags a negative regular balance in a month that has no regular premium,
                    // after a withdrawal, after policy year 10, or for an existing policy whose
                    // combined years exceed 10. alfabet_fd counts the flagged months.
                    if (d[index] == 0 && alfabet_n[index] < 0 || (alfabet_fi[index] > 0 &&
                        alfabet_n[index] < 0) || (q[index] > 10 &&
                        alfabet_n[index] < 0) || (param.typPolisy == TypPolisy.Stara && q[index] + param.lataPolisy > 10 &&
                        alfabet_n[index] < 0))
                        alfabet_fc[index] = 1;
                    else
                        alfabet_fc[index] = 0;

                    if (monthIndex == 0 && yearIndex == 0)
                        alfabet_fd[index] = alfabet_fc[index];
                    else 
                        alfabet_fd[index] =  alfabet_fd[index - 1] + alfabet_fc[index];

                    // Flags a negative additional-account balance, and alfabet_ff counts those
                    // months.
                    if (alfabet_bq[index] < 0)
                        alfabet_fe[index] = 1;
                    else
                        alfabet_fe[index] = 0;
                    if (monthIndex == 0 && yearIndex == 0)
                        alfabet_ff[index] = alfabet_fe[index];
                    else
                        alfabet_ff[index] = alfabet_fe[index] + alfabet_ff[index - 1];

                    // The total monthly charges repeat the sum used for alfabet_r.
                    alfabet_fg[index] = alfabet_u[index] + AN + AO + alfabet_t[index] + alfabet_x[index] + alfabet_v[index];

                    // Flags months with a partial withdrawal from the regular account, and
                    // alfabet_fi counts them from row 0 onward.
                    if (param.czesciowyWykup_AG[index] > 0)
                        alfabet_fh[index] = 1;
                    else
                        alfabet_fh[index] = 0;
                    if (monthIndex == 0 && yearIndex == 0)
                        alfabet_fi[index] = alfabet_fh[index];
                    else 
                        alfabet_fi[index] = alfabet_fh[index] + alfabet_fi[index - 1];
                }
            }

            #endregion Sumy całkowite

            // Takes the last month of each year, index = year * 12 - 1, so year 3 reads row 35.
            // LataTrwania above 57 would run past the 684 rows and throw IndexOutOfRangeException.
            for (int year = 1; year <= param.LataTrwania; ++year)
            {
                var index = (year * 12) - 1;
                
                // Regular policies report the account value and surrender value (regular account
                // plus additional account), cumulative premiums and cumulative additional
                // payments. Other premium types report the single-premium figures and set G to
                // zero.
                if (param.rodzajSkladki == RodzajSkladki.Regularna)
                {
                    result.E[year - 1] = alfabet_n[index] + alfabet_bq[index];
                    result.F[year - 1] = alfabet_p[index] + alfabet_bq[index];
                    result.G[year - 1] = k[index];
                    result.H[year - 1] = alfabet_bn[index];
                    result.I[year - 1] = 0;
                }
                else
                {
                    result.E[year - 1] = alfabet_cl[index] + alfabet_cm[index];
                    result.F[year - 1] = alfabet_ct[index] + alfabet_cl[index];
                    // Adds up only the ad hoc payment of each year's first month. Example:
                    // payments 1000 in year 1 and 500 in year 2 give 1000 and then 1500.
                    result.H[year - 1] = year > 1 ? result.H[year - 2] + param.wplataDorazna_BH[(year - 1) * 12] : param.wplataDorazna_BH[(year - 1) * 12];
                    result.G[year - 1] = 0;
                    result.I[year - 1] = alfabet_df[index];
                }
            }

            //stoper
            dtAfter = DateTime.Now;
            // Opens result.txt in the current working directory and overwrites any earlier
            // contents, because append is false.
            var sw = new StreamWriter("result.txt", false);
            // Elapsed time is computed from the two DateTime tick counts and converted to whole
            // milliseconds by integer division.
            dtResult = new TimeSpan(dtAfter.Ticks);
            sw.WriteLine("Czas wykonania: {0} ms", dtResult.Subtract(new TimeSpan(dtBefore.Ticks)).Ticks / TimeSpan.TicksPerMillisecond);
            // The header labels the 68 columns in the same order as the values written for each
            // row below. Columns 63 onward are 30 characters wide.
            sw.WriteLine("{0,20} {1,20} {2,20} {3,20} {4,20} {5,20} {6,20} {7,20} {8,20} {9,20} {10,20} {11,20} {12,20} {13,20} {14,20} {15,20} {16,20} {17,20} {18,20} {19,20} {20,20} {21,20} {22,20} {23,20} {24,20} {25,20} {26,20} {27,20} {28,20} {29,20} {30,20} {31,20} {32,20} {33,20} {34,20} {35,20} {36,20} {37,20} {38,20} {39,20} {40,20} {41,20} {42,20} {43,20} {44,20} {45,20} {46,20} {47,20} {48,20} {49,20} {50,20} {51,20} {52,20} {53,20} {54,20} {55,20} {56,20} {57,20} {58,20} {59,20} {60,20} {61,20} {62,20} {63,30} {64,30} {65,30} {66,30} {67,30}", 
                "G", "H", "I",
                "K", "L", "M",
                "N", "O", "Q",
                "S", "V", "W",
                "X", "AA", "AB",
                "AD", "AE", "AF",
                "AW", "BC", "BE",
                "BK", "BN", "BP", "BI", "BN", "CN",
                "CT", "CV", "CZ", "BX", "BY",
                "BZ", "CA", "CB", "CG", "CH",
                "CD", "CE", "DF", "DH", "DK",
                "DL", "DN", "DO", "DQ", "DR",
                "DU", "DV", "DW", "DX", "DY",
                "DZ", "EA", "EB", "EC", "ED",
                "EE", "EF", "EG", "EH", "E", "F", "G", "H", "I", "BL", "AS");
            // Writes one line per monthly row, all 684 rows, whatever LataTrwania is. The result
            // columns for years past LataTrwania therefore print zeros.
            for (var row = 0; row < iloscLatTrwaniaSymulacji*12; row++)
            {
                sw.WriteLine("{0,20:D} {1,20:D} {2,20:D} {3,20} {4,20:F} {5,20:F} {6,20:F} {7,20:F} {8,20:F} {9,20:F} {10,20:F} {11,20:F} {12,20:F} {13,20:F} {14,20:F} {15,20} {16,20:F} {17,20:F} {18,20:F} {19,20:F} {20,20:F} {21,20:F} {22,20:F} {23,20:F} {24,20} {25,20:F} {26,20:F} {27,20:F} {28,20:F} {29,20:F} {30,20:F} {31,20:F} {32,20:F} {33,20:F} {34,20:F} {35,20:F} {36,20:F} {37,20:F} {38,20:F} {39,20:F} {40,20:F} {41,20:F} {42,20:F} {43,20:F} {44,20:F} {45,20:F} {46,20:F} {47,20:F} {48,20:F} {49,20:F} {50,20:F} {51,20:F} {52,20:F} {53,20:F} {54,20:F} {55,20:F} {56,20:F} {57,20:F} {58,20:F} {59,20:F} {60,20:F} {61,20:F} {62,20:F} {63,30:F} {64,30:F} {65,30:F} {66,30:F} {67,30:F}", 
                    q[row], r[row], s[row], 
                    d[row], e[row], f[row], 
                    g[row], h[row], i[row], 
                    j[row], alfabet_g[row], alfabet_h[row], 
                    alfabet_i[row],
                    alfabet_m[row],
                    alfabet_o[row], 
                    alfabet_q[row],
                    alfabet_n[row], alfabet_p[row],
                    alfabet_bf[row], alfabet_bg[row],
                    alfabet_bh[row], alfabet_bl[row],
                    alfabet_bp[row], alfabet_bm[row], " - ", alfabet_bp[row], alfabet_cy[row],
                    alfabet_dc[row], alfabet_dd[row], alfabet_df[row],
                    alfabet_cj[row], alfabet_ch[row],
                    alfabet_ck[row], alfabet_cm[row], alfabet_ct[row],
                    alfabet_cq[row], alfabet_cr[row], alfabet_co[row],
                    alfabet_cu[row], alfabet_cl[row], alfabet_cz[row],
                    alfabet_ec[row], alfabet_ed[row], alfabet_eg[row],
                    alfabet_ee[row], alfabet_ei[row], alfabet_ej[row],
                    alfabet_eh[row], alfabet_ek[row], alfabet_el[row],
                    alfabet_em[row], alfabet_en[row],
                    alfabet_eo[row], alfabet_ep[row], alfabet_eq[row],
                    alfabet_fb[row], alfabet_fc[row], alfabet_fd[row],
                    alfabet_fe[row], alfabet_ff[row], alfabet_fg[row],
                    result.E[row], result.F[row], result.G[row], result.H[row], result.I[row], alfabet_bs[row], alfabet_s[row]
                    );
            }
            // Closing the writer flushes the buffered text to result.txt. If an exception is
            // thrown earlier, this line is not reached.
            sw.Close();

            // The caller gets only the year-end arrays and years. The monthly detail exists only
            // in result.txt.
            return result;
        }
    }
}
