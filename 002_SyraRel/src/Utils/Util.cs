/*
 * Static helpers: a CPF check-digit validator, readers of the webapi and ChaveSenha settings, a
 * minutes-to-milliseconds conversion, Triple DES encryption of a string to Base64, and a swap of
 * empty strings for one space before saving.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SyraRel.Utils
{
    public static class Util
    {
        /// <summary>
        /// Follows the mod-11 CPF rule, where the last two digits are check digits computed from
        /// the first nine and then from the first ten.
        /// </summary>
        public static bool ValidarCpf(string cpf)
        {

            if (string.IsNullOrEmpty(cpf))
                return false;


            cpf = cpf.Trim();
            cpf = cpf.Replace(".", "");
            cpf = cpf.Replace("-", "");

            // After trimming and removing dots and dashes, any other character, a letter or space
            // included, or any length other than 11 gives false.
            if (cpf.Length != 11 || !cpf.All(c => c >= '0' && c <= '9'))
                return false;

            int[] multi1 = new int[9] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] multi2 = new int[10] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };

            string tempCpf = cpf.Substring(0, 9);
            int soma = 0;

            for (int i = 0; i < 9; i++)
                soma += int.Parse(tempCpf[i].ToString()) * multi1[i];

            int resto = soma % 11;
            // Example: a first weighted sum of 295 leaves 9, so the digit is 11 - 9 = 2;
            // remainders 0 and 1 both give 0.
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            string digito = resto.ToString();
            tempCpf = tempCpf + digito;
            soma = 0;
            for (int i = 0; i < 10; i++)
                soma += int.Parse(tempCpf[i].ToString()) * multi2[i];

            resto = soma % 11;
            if (resto < 2)
                resto = 0;
            else
                resto = 11 - resto;

            digito = digito + resto;

            // The input has exactly 11 digits here, so EndsWith compares its last two digits with
            // the two computed ones.
            return cpf.EndsWith(digito);
        }
        public static string BuscarUrlWebApi()
        {
            string url = Properties.Settings.Default.webapi;
            return url;
        }
        public static int ConvertMinutosEmMilisegundos(int valor)
        {
            // For example, 5 minutes gives 300000; anything above 35791 minutes is beyond the int
            // range.
            return valor * 60000;
        }
        public static string criptografaSenha(string senhaCripto)
        {
            // Uses the ChaveSenha setting as the key text for the overload below.
            return criptografaSenha(senhaCripto, Properties.Settings.Default.ChaveSenha);
        }
        /// <summary>
        /// The key is the 16-byte MD5 digest of the key's ASCII bytes, which Triple DES takes as a
        /// two-part key. With ECB no IV is used, so the same text and key always give the same
        /// Base64 result. ASCII turns non-ASCII characters into '?', so texts differing only there
        /// encrypt alike.
        /// </summary>
        public static string criptografaSenha(string senhaCripto, string chave)
        {
            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] key;
            key = md5.ComputeHash(Encoding.ASCII.GetBytes(chave));
            tdes.Key = key;
            tdes.Mode = CipherMode.ECB; //ECB mode 
            byte[] toEncrypt = System.Text.Encoding.ASCII.GetBytes(senhaCripto);
            return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(toEncrypt, 0, toEncrypt.Length));
        }
        /// <summary>
        /// Null and empty both become one space; any other value, whitespace included, is returned
        /// unchanged.
        /// </summary>
        public static string handleOracleEmptyString(string value)
        {
            //unable to save "" to oracle database, will meet a NOT NULL constraint error
            return string.IsNullOrEmpty(value) ? " " : value;
        }
    }
}
