/*
 * Computes the invoice amounts of a TypeOfDocument5: carried-over balance, the sum of row prices,
 * consumption tax, and the amount now billed. Tax is taken per row or per rate group and rounded
 * by CalcTax, and unparsable prices count as zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace LordeVex
{
    // 請求金額の計算
    public class Keisan
    {
        /// <summary>
        /// 繰越金額、御買上金額、消費税額、今回御請求額を求める。
        /// 税は明細行の税率で ("" は非課税)、行ごと又は税率ごとの合計で計算し TaxRound で丸める。
        /// 税込み価格のときは内税額を返し、請求額には加えない。
        /// </summary>
        public void ChangeTax(TypeOfDocument5 doc, TypeOfEnvironment6 env, ref decimal kurikoshi, ref decimal okaiage, ref decimal zei, ref decimal konkai)
        {
            kurikoshi = doc.PriceCalc.BeforeClaimed - doc.PriceCalc.BeforeReceived;
            okaiage = 0;
            zei = 0;

            //税率ごとの合計
            Dictionary<decimal, decimal> rateTotal = new Dictionary<decimal, decimal>();
            if (doc.Detail != null)
            {
                foreach (TypeOfTransactionDetail5 row in doc.Detail)
                {
                    decimal price = ToDec(row.Price);
                    okaiage += price;

                    decimal rate;
                    if (!decimal.TryParse(row.Tax, NumberStyles.Number, CultureInfo.InvariantCulture, out rate) || rate <= 0)
                    {
                        continue;   //非課税
                    }
                    // Rounding per row can differ from rounding per group: two rows of 15 at rate
                    // 10 with truncation give 1 + 1 = 2, while the group total 30 gives 3.
                    if (doc.PriceCalc.TaxCalculation == TaxCalculationBasis.RowBase)
                    {
                        zei += CalcTax(price, rate, doc.PriceCalc);
                    }
                    else
                    {
                        decimal sum;
                        rateTotal.TryGetValue(rate, out sum);
                        rateTotal[rate] = sum + price;
                    }
                }
            }
            foreach (KeyValuePair<decimal, decimal> kv in rateTotal)
            {
                zei += CalcTax(kv.Value, kv.Key, doc.PriceCalc);
            }

            // Example: carried over 2000, purchases 30 and tax 3 give 2033 when prices exclude
            // tax; with tax-included prices the tax is already inside the 30, so the result is
            // 2030.
            konkai = kurikoshi + okaiage + (doc.PriceCalc.isTaxIncluded ? 0 : zei);
        }

        private static decimal CalcTax(decimal price, decimal rate, TypeOfPriceCalc5 calc)
        {
            // Tax-included prices back the tax out, so 1100 at rate 10 gives 100; otherwise 1000
            // at rate 10 gives 100. RoundUp moves away from zero for negatives (-12.3 to -13), and
            // the default truncates toward zero (-12.7 to -12).
            decimal tax = calc.isTaxIncluded ? price * rate / (100 + rate) : price * rate / 100;
            switch (calc.TaxRound)
            {
                case RoundProcessing.RoundOff:
                    return Math.Round(tax, 0, MidpointRounding.AwayFromZero);
                case RoundProcessing.RoundUp:
                    return tax < 0 ? Math.Floor(tax) : Math.Ceiling(tax);
                default:
                    return Math.Truncate(tax);
            }
        }

        //空欄や数字でない金額は 0
        private static decimal ToDec(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            try
            {
                return new LordeVexData().StrToDec(str, 17);
            }
            catch
            {
                return 0;
            }
        }
    }
}
