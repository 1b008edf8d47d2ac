/*
 * Gathers string helpers: culture-specific formatting, character-class tests that IsPasswordStrong
 * scores, trimming and SecureString conversion, plus two encryption schemes. The byte-array
 * Encrypt and Decrypt pass buffers to native routines that change them in place. The four RSA
 * methods take a key from a named key container or from an XML file and turn UTF-8 text into
 * Base64 ciphertext and back. They signal a crypto failure only by a console message and an empty
 * string.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;


namespace Cyrivik.Dropbox.HelpingExtensions
{
    public static class StringExtensions
    {       
        /// <summary>
        /// Default key container name shared by EncryptStringUsingRegistryKey and
        /// DecryptStringUsingRegistryKey, so text encrypted with the default decrypts with the
        /// default.
        /// </summary>
        private const string _EncryptDecryptKey = "CD51FD41-3037-4389-8FC2-E108BA034525";
        

        #region Encrypt / Decrypt Beta

        /// <summary>
        /// The native routine rewrites the array in place, and the managed Decrypt extension below
        /// reads its result back from the same buffer.
        /// </summary>
        [DllImport("ldmsinst.dll", EntryPoint = "Decrypt", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Decrypt(int pwdLen, byte[] pwd);

        [DllImport("ldmsinst.dll", EntryPoint = "Encrypt", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Encrypt(int length, byte[] data);
        #endregion

        public static string Format(this string format, IFormatProvider provider, params object[] args)
        {
            return string.Format(provider, format, args);
        }

        /// <summary>
        /// For example, "{0:N1}".FormatInvariant(1234.5) gives "1,234.5" on every machine, which
        /// suits text that is stored or parsed back.
        /// </summary>
        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        }

        /// <summary>
        /// Follows the thread's culture, so the same call can give "1.234,5" under a German
        /// culture.
        /// </summary>
        public static string FormatCurrent(this string format, params object[] args)
        {
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, format, args);
        }

        /// <summary>
        /// Returns at the first listed character found, so "abc" checked against "xyzc" is true; an
        /// empty list always gives false.
        /// </summary>
        public static bool ContainsAnyOf(this string password, char[] listofcharacters)
        {
            foreach (char c in listofcharacters)
            {
                if (password.Contains(c.ToString())) return true;
            }
            return false;
        }

        public static bool ContainsAnyOf(this string password, string listofcharacters)
        {
            return ContainsAnyOf(password, listofcharacters.ToCharArray());
        }
        /// <summary>
        ///  Checks if a string contains any space characters
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static bool HasSpaces(string txt)
        {
            if (txt.Contains(" "))
            {
                return true;
            }
            return false;
        }

        public static bool HasUppercaseCharacter(string str)
        {
            // Lower-casing changes only uppercase letters, so any difference means one exists:
            // "abc" gives false and "aBc" gives true.
            if (string.Compare(str, str.ToLower(), false) == 0) return false;
            return true;
        }

        /// <summary>
        /// Mirrors HasUppercaseCharacter: the string differs from its upper-cased copy only if it
        /// holds a lowercase letter.
        /// </summary>
        public static bool HasLowercaseCharacter(string str)
        { if (string.Compare(str, str.ToUpper(), false) == 0) return false;
            return true;
        }

        public static bool HasDigit(string str)
        {
            // Matches a single ASCII digit anywhere in the string.
            Regex digitPattern = new Regex(@"[0-9]");
            return digitPattern.IsMatch(str);
        }


        public static bool HasNonAlphaNumeric(string str)
        {
            string stripped = str;
            // Strips ASCII digits and letters, and whatever remains counts, including spaces and
            // accented letters; "ab1!" leaves "!" and gives true.
            Regex digitPattern = new Regex(@"[0-9]");
            Regex letterPattern = new Regex(@"[a-z]", RegexOptions.IgnoreCase);
            stripped = digitPattern.Replace(stripped, "");
            stripped = letterPattern.Replace(stripped, "");
          
            return stripped.Length > 0;
        }

        /// <summary>
        /// Sets first letter of a string to upper case.
        /// </summary>
        /// <param name="inString">Input string</param>
        /// <returns>String with first character as upper cases</returns>
        public static string FirstLetterUpperCase(this string inString)
        {
            // Check for empty string.
            if (string.IsNullOrEmpty(inString)) return string.Empty;

            // Get the first character and upper it.
            string upperLetter = inString.Substring(0, 1).ToUpper();

            // Make it as substring and leave from second character and combine them.
            upperLetter += inString.Substring(1, inString.Length - 1);
            // For "hello" this gives "Hello"; a one-character string works because the remaining
            // substring is empty.
            return upperLetter;
        }

        public static string LimitTo(this string data, int length)
        {
            // Strings no longer than length come back whole: "abcdef".LimitTo(3) is "abc" and
            // "ab".LimitTo(3) is "ab".
            return data.Length < length ? data : data.Substring(0, length);
        }

        public static SecureString ConvertToSecureString(this string password)
        {
            SecureString secureString = new SecureString();
            if (password == null)
                throw new ArgumentNullException("password");

            // Copies the characters one at a time; the result is left writable, and the caller
            // owns it and is responsible for disposing it.
            foreach (char c in password)
                secureString.AppendChar(c);

            return secureString;
        }

        public static bool IsPasswordStrong(this string password)
        {
            // Scores one point each for uppercase, lowercase, non-alphanumeric and digit, and
            // needs three points: "Abcdef1" passes and "abcdef12" fails. Length plays no part.
            var tests = 0;
            if (HasUppercaseCharacter(password)) tests += 1;
            if (HasLowercaseCharacter(password))
            {
                tests += 1;
            }
            if (HasNonAlphaNumeric(password))
            {
                tests += 1;
            }
            if (HasDigit(password))
            {
                tests += 1;
            }
            return tests > 2;
        }

        /// <summary>
        ///     Encrypt a string in memory using the native encryption library
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static byte[] Encrypt(this string password)
        {
            try
            {
                ASCIIEncoding ascii = new ASCIIEncoding();
                // ASCII encoding turns each non-ASCII character into '?', so such characters do
                // not survive a round trip.
                byte[] passwordBytes = ascii.GetBytes(password);
                // The native call encrypts the buffer in place, which is why the same array is
                // returned.
                Encrypt(passwordBytes.Length, passwordBytes);
                return passwordBytes;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///     Decrypts the encrypted password value and returns it as a string
        ///     with null characters removed
        /// </summary>
        /// <param name="encryptedPwd"></param>
        public static string Decrypt(this byte[] encryptedPwd)
        {
            string decryptedPassword = string.Empty;
            try
            {
                // Decrypts in place, so the caller's array is overwritten with plaintext bytes.
                Decrypt(encryptedPwd.Length, encryptedPwd);
                // Decodes with the system ANSI code page, then removes every NUL character
                // wherever it appears.
                decryptedPassword = Encoding.Default.GetString(encryptedPwd);
                decryptedPassword = decryptedPassword.Replace("\0", string.Empty);
            }
            catch (Exception e)
            {
                throw e;
            }
            return decryptedPassword;
        }

        public static string EncryptStringUsingRegistryKey(this string encryptValue, string publicKey = _EncryptDecryptKey)
        {
            string encrypedValue = string.Empty;

            if (string.IsNullOrEmpty(publicKey))
                throw new System.ArgumentNullException("You must provide the name of the registry key for the public key");

            // Provider type 1 is RSA full; the named container is opened, or created with a new
            // key pair if it does not exist yet.
            System.Security.Cryptography.CspParameters cspParams = new System.Security.Cryptography.CspParameters(1);
            cspParams.KeyContainerName = publicKey;
            cspParams.ProviderName = "Microsoft Strong Cryptographic Provider";
            try
            {
                using System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);

                byte[] rgb = System.Text.Encoding.UTF8.GetBytes(encryptValue);

                // Passing false selects PKCS#1 v1.5 padding, which caps the input: with a 1024-bit
                // key, at most 117 UTF-8 bytes (128 minus 11). Longer text throws and is caught
                // below.
                byte[] encryptedData = rsa.Encrypt(rgb, false);
                encrypedValue = Convert.ToBase64String(encryptedData);
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                // Because even empty input encrypts to non-empty Base64, an empty result here
                // marks failure.
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return encrypedValue;
        }

        public static string EncryptStringUsingXMLFile(this string encryptValue, string publicKeyPath)
        {
            string encrypedValue = string.Empty;
            if (string.IsNullOrEmpty(publicKeyPath))
                throw new System.ArgumentNullException("You must provide the path to a xml file for the public key");

            string keyXml;

            // The file is read outside the try block, so a missing or unreadable file throws to
            // the caller instead of yielding an empty string.
            using (StreamReader reader = new StreamReader(publicKeyPath))
            {
                keyXml = reader.ReadToEnd();
            }

            System.Security.Cryptography.CspParameters cspParams = new System.Security.Cryptography.CspParameters(1);
            try
            {

                // No container name is set, so the key imported from the XML is the one used;
                // public parameters alone suffice to encrypt.
                using System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);
                rsa.FromXmlString(keyXml);

                byte[] rgb = System.Text.Encoding.UTF8.GetBytes(encryptValue);

                byte[] encryptedData = rsa.Encrypt(rgb, false);
                encrypedValue = Convert.ToBase64String(encryptedData);
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return encrypedValue;
        }

        /// <summary>
        /// Needs the private key held in the named container; with both defaults it reverses
        /// EncryptStringUsingRegistryKey.
        /// </summary>
        public static string DecryptStringUsingRegistryKey(this string decryptValue, string privateKey = _EncryptDecryptKey)
        {
            string cleartext = string.Empty;
            if (string.IsNullOrEmpty(privateKey))
                throw new System.ArgumentNullException("You must provide the name of the registry key for the public key");

            System.Security.Cryptography.CspParameters cspParams = new System.Security.Cryptography.CspParameters(1);
            cspParams.KeyContainerName = privateKey;
            cspParams.ProviderName = "Microsoft Strong Cryptographic Provider";

            try
            {
                using System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);

                // Input that is not valid Base64 throws FormatException, which the general catch
                // below turns into an empty result.
                byte[] cipherbytes = Convert.FromBase64String(decryptValue);
                // The padding must match the encryption side, which also passes false.
                byte[] decryptedBytes = rsa.Decrypt(cipherbytes, false);

                cleartext = System.Text.Encoding.UTF8.GetString(decryptedBytes);
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return cleartext;
        }

        public static string DecryptStringUsingXMLFile(this string decryptValue, string privateKeyPath)
        {
            string cleartext = string.Empty;
            if (string.IsNullOrEmpty(privateKeyPath))
                throw new System.ArgumentNullException("You must provide the name of the registry key for the public key");

            string keyXml;

            using (StreamReader reader = new StreamReader(privateKeyPath))
            {
                keyXml = reader.ReadToEnd();
            }

            System.Security.Cryptography.CspParameters cspParams = new System.Security.Cryptography.CspParameters(1);
            cspParams.ProviderName = "Microsoft Strong Cryptographic Provider";

            try
            {
                using System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider(cspParams);
                // The XML must carry private parameters, as written by ToXmlString(true); with a
                // public-only key Decrypt fails and the method returns an empty string.
                rsa.FromXmlString(keyXml);

                byte[] cipherbytes = Convert.FromBase64String(decryptValue);
                byte[] decryptedBytes = rsa.Decrypt(cipherbytes, false);

                cleartext = System.Text.Encoding.UTF8.GetString(decryptedBytes);
            }
            catch (System.Security.Cryptography.CryptographicException e)
            {
                Console.WriteLine(e.Message);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return cleartext;
        }
    }
}
