/*
 * Turns a decimal amount into Spanish words followed by LEMPIRA or LEMPIRAS, with the cents as a
 * fraction. The constructor builds the text once and stores it. Convertir splits the amount by
 * millions and thousands, MenorQueMil spells 0 to 999, and Apocope shortens a final UNO that comes
 * before a noun.
 */
using System;

namespace Galnelin
{
    /// <summary>
    /// Monto en letras para cheques, recibos y vales: "MIL DOSCIENTOS CINCUENTA LEMPIRAS CON 50/100".
    /// </summary>
    public class ConversorLetras
    {
        /// <summary>
        /// Covers 0 to 29 because each of those is a single word; MenorQueMil uses Decenas only
        /// from 30 upward.
        /// </summary>
        private static readonly string[] Unidades =
        {
            "CERO", "UNO", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE",
            "DIEZ", "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE",
            "VEINTE", "VEINTIUNO", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE",
            "VEINTIOCHO", "VEINTINUEVE"
        };

        private static readonly string[] Decenas =
        {
            "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA"
        };

        private static readonly string[] Centenas =
        {
            "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS",
            "OCHOCIENTOS", "NOVECIENTOS"
        };

        private readonly string sNumeroEnLetras;

        public ConversorLetras(decimal pMonto)
        {
            // The sign is dropped and the amount is rounded to cents with banker's rounding, so
            // 0.125 becomes 0.12; the sign returns later as MENOS.
            decimal dMonto = Math.Round(Math.Abs(pMonto), 2);
            long lEntero = (long)Math.Truncate(dMonto);
            // After rounding to two places the fraction times 100 is a whole number, so 1250.50
            // gives 1250 and 50.
            int iCentavos = (int)((dMonto - lEntero) * 100);

            // Millones exactos llevan "DE": UN MILLON DE LEMPIRAS.
            string sEntero = Apocope(Convertir(lEntero)) + (lEntero >= 1000000 && lEntero % 1000000 == 0 ? " DE" : "");
            // Exactly one takes the singular and reads UN LEMPIRA after Apocope; 0 reads CERO
            // LEMPIRAS CON 00/100.
            sNumeroEnLetras = (pMonto < 0 ? "MENOS " : "") + sEntero + (lEntero == 1 ? " LEMPIRA" : " LEMPIRAS")
                              + " CON " + iCentavos.ToString("00") + "/100";
        }

        public string NumeroEnLetras
        {
            get { return sNumeroEnLetras; }
        }

        internal static string Convertir(long pNumero)
        {
            if (pNumero >= 1000000)
            {
                long lMillones = pNumero / 1000000, lResto = pNumero % 1000000;
                // Millions above 999 recurse, so 2000000000 reads DOS MIL MILLONES.
                string sMillones = lMillones == 1 ? "UN MILLON" : Apocope(Convertir(lMillones)) + " MILLONES";
                return lResto == 0 ? sMillones : sMillones + " " + Convertir(lResto);
            }
            if (pNumero >= 1000)
            {
                long lMiles = pNumero / 1000, lResto = pNumero % 1000;
                // For 21000 the thousands part VEINTIUNO is shortened, giving VEINTIUN MIL.
                string sMiles = lMiles == 1 ? "MIL" : Apocope(MenorQueMil((int)lMiles)) + " MIL";
                return lResto == 0 ? sMiles : sMiles + " " + MenorQueMil((int)lResto);
            }
            return MenorQueMil((int)pNumero);
        }

        private static string MenorQueMil(int pNumero)
        {
            // 100 alone is CIEN, while 101 falls through to CIENTO UNO.
            if (pNumero == 100) return "CIEN";
            int iCentena = pNumero / 100, iResto = pNumero % 100;
            string sDecenas = iResto < 30
                ? Unidades[iResto]
                : Decenas[iResto / 10] + (iResto % 10 == 0 ? "" : " Y " + Unidades[iResto % 10]);
            if (iCentena == 0) return sDecenas;
            return iResto == 0 ? Centenas[iCentena] : Centenas[iCentena] + " " + sDecenas;
        }

        // "UNO" delante de un sustantivo (MIL, MILLONES, LEMPIRAS) se escribe "UN": VEINTIUN MIL, TREINTA Y UN LEMPIRAS.
        internal static string Apocope(string pLetras)
        {
            return pLetras.EndsWith("UNO") ? pLetras.Substring(0, pLetras.Length - 1) : pLetras;
        }
    }
}
