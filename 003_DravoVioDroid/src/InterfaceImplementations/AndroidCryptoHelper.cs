/*
 * Computes SHA-256 digests of strings as lowercase hex text, either plain or keyed with HMAC. The
 * assembly attribute registers the class with the Xamarin.Forms dependency service, so shared code
 * reaches it through its interface.
 */
using DravoVio.CommonInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.AndroidCryptoHelper))]
namespace DravoVio.Droid.InterfaceImplementations
{
    public class AndroidCryptoHelper : ICryptoHelper
    {
        private List<Tuple<string, string, string>> Tuples = new List<Tuple<string, string, string>>();

        public string SHA256StringHash(string input)
        {
            using (SHA256 mySHA256 = new SHA256Managed())
            {
                // The text is hashed as UTF-8 bytes, and a null input throws.
                byte[] array = mySHA256.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < array.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits; 10 becomes "0a", so the 32-byte
                    // digest yields 64 characters.
                    sb.Append(array[i].ToString("x2"));
                }

                input = sb.ToString();
            }
            return input;
        }

        public string SHA256StringHash(string input, string secretKey)
        {
            using (HMACSHA256 mySHA256 = new HMACSHA256())
            {
                // Key and message are encoded as ASCII, which turns non-ASCII characters into '?'.
                // The same text can therefore hash differently than in the UTF-8 overload.
                ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
                mySHA256.Key = encoding.GetBytes(secretKey);

                byte[] array = mySHA256.ComputeHash(encoding.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < array.Length; i++)
                {
                    sb.Append(array[i].ToString("x2"));
                }

                input = sb.ToString();
            }
            return input;
        }
    }
}
