using System;

namespace WeldeLio
{
  class Finance
  {
    public static string Format(decimal value) 
    { 
      return string.Format("{0:N}" ,value);
    }

    /// <summary>
    /// Калькулятор для формулы F(n) = (F(n-1) + P) * (1 + rate)
    /// </summary>
    public static decimal FV(decimal rate, decimal count, decimal periodPayment, decimal startMoney)
    {
      decimal result = startMoney;

      // A fractional count is rounded up, since i < count runs once more for any remainder.
      for (int i = 0; i < count; i++)
      {
        result += periodPayment;
        // The payment is added before growth, so each one earns interest in its own period.
        result *= rate + 1;
      }

      return result;
    }

    /// <summary>
    /// PV = PMT * (1-(1+k)^(-T)) / k * (1 + k)
    /// </summary>
    public static decimal PV_1(decimal pmt, decimal rate, decimal nper)
    {
      // Same as PV but times (1+rate), valuing payments made at period start; a zero rate divides
      // by zero.
      return pmt * ((1 - (decimal)Math.Pow((double)(rate + 1), (double)(-nper))) / rate) * (rate + 1);
    }

    /// <param name="pmt">Платеж</param>
    /// <param name="rate">Ставка</param>
    /// <param name="nper">Срок</param>
    public static decimal PV(decimal pmt, decimal rate, decimal nper)
    {
      return pmt * ((1 - (decimal)Math.Pow((double)(rate + 1), (double)(-nper))) / rate);
    }

    /// <param name="rate">Ставка</param>
    /// <param name="nPer">Срок</param>
    /// <param name="pv">Условная сумма кредита</param>
    public static decimal PMT(decimal rate, decimal nPer, decimal pv)
    {
      // The sign is flipped, so a positive loan yields a negative payment.
      return -pv * rate / (1 - (decimal)Math.Pow((double)(rate + 1), (double)(-nPer)));
    }
    /// <summary>
    /// Вычисляет общую сумму аннуитетного платежа по формуле.
    /// При type = 0, PV + PMT + ... + PMT + FV = 0
    /// При type = 1, PV + PMT' + PMT + ... + PMT + FV = 0, где PMT' — начальный платёж.
    /// </summary>
    /// <param name="rate">Процентная ставка</param>
    /// <param name="nPer">Срок платежа</param>
    /// <param name="pv">Сумма, полученная сейчас ("текущая стоимость")</param>
    /// <param name="fv">Сумма, которая должна быть выплачена в конце ("будущая стоимость")</param>
    /// <param name="type">Когда выплачивается аннуитет - в начале или конце периода</param>
    /// <returns>Общая сумма аннуитетного платежа</returns>
    public static decimal PMT(decimal rate, decimal nPer, decimal pv, decimal fv, int type)
    {
      decimal k = (decimal) Math.Pow(1 + (double)rate, (double)nPer);
      decimal t = 1.0m + (rate * type);
      // The k formula divides by rate, so zero rate takes the plain split of pv+fv over nPer; zero
      // nPer still divides by zero.
      if (rate == 0)
      {
        return -(fv + pv)/nPer;
      }
      // Periods are compounded with k = (1+rate)^nPer; type 1 multiplies the denominator by
      // (1+rate) for payments at period start. Example: rate 0.1, nPer 2, pv 100, fv 0, type 0
      // gives k 1.21 and a result of about -57.62.
      return -(pv*k + fv)/((t*(k-1))/rate);
      
    }

  }
}
