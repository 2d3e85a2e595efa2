/*
 * Turns text into Base64 ciphertext with AES in CBC mode and PKCS7 padding, and turns it back
 * again. cifrar_AES encodes the text as UTF-8, encrypts it and Base64-encodes the bytes, while
 * desencripta_AES reverses those steps. Both methods decode the same embedded Base64 key and IV
 * strings, so text round-trips only while both pairs of strings stay identical. The class keeps no
 * state.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

public class cifrarTexto
{
    /// <summary>
    /// A private constructor keeps callers from creating instances, so the class is used through
    /// its static methods.
    /// </summary>
    private cifrarTexto()
    {
        // Constructor del objeto cifrarTexto
    }

    /// <summary>
    /// Funcion Que recibe datos como una cadena de texto y devuelve la cadena de texto ya encriptada, en AES, dentro de utf8.
    /// </summary>
    /// <param name="strtoencrypt">Cadena de texto</param>
    /// <returns>String</returns>
    public static string cifrar_AES(string strtoencrypt)
    {
        byte[] arreglobytes = System.Text.Encoding.UTF8.GetBytes(strtoencrypt);
        string strpassword = "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=";
        string stralt = "AAAAAAAAAAAAAAAAAAAAAA==";

        System.IO.MemoryStream ememoria = new System.IO.MemoryStream();
        using (System.Security.Cryptography.AesManaged aes = new System.Security.Cryptography.AesManaged())
        {
            byte[] bytekey;
            bytekey = System.Convert.FromBase64String(strpassword);

            aes.BlockSize = 128;
            // The key size comes from the decoded key. A 44-character Base64 string ending in one
            // '=' decodes to 32 bytes, which gives 256 bits and matches the fixed 256 in
            // desencripta_AES.
            aes.KeySize = bytekey.Length * 8;

            aes.Key = bytekey;
            aes.IV = System.Convert.FromBase64String(stralt);
            aes.Mode = System.Security.Cryptography.CipherMode.CBC;
            aes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            using (System.Security.Cryptography.CryptoStream cryptostream = new System.Security.Cryptography.CryptoStream(ememoria, aes.CreateEncryptor(aes.Key, aes.IV), System.Security.Cryptography.CryptoStreamMode.Write))
            {
                cryptostream.Write(arreglobytes, 0, arreglobytes.Length);
                // This writes the last padded block. PKCS7 output is a multiple of 16 bytes, so 5
                // input bytes become 16 and 16 input bytes become 32.
                cryptostream.FlushFinalBlock();
            }
        }
        // MemoryStream.ToArray still works after disposing the CryptoStream has closed ememoria.
        byte[] arrencriptado = ememoria.ToArray();

        return System.Convert.ToBase64String(arrencriptado);
    }

    /// <summary>
    /// Funcion que desencripta una cadena de texto en utf8 proveniente de un objeto aes
    /// </summary>
    /// <param name="strencrypted">cadena de texto encriptada</param>
    /// <returns>string</returns>
    public static string desencripta_AES(string strencrypted)
    {
        try
        {
            using System.Security.Cryptography.AesCryptoServiceProvider aesprovider = new System.Security.Cryptography.AesCryptoServiceProvider();
            string strpassword = "AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=";
            string stralt = "AAAAAAAAAAAAAAAAAAAAAA==";
            byte[] bytekey = System.Convert.FromBase64String(strpassword);

            aesprovider.BlockSize = 128;
            // The key size is set before Key is assigned, and the key decoded above must be 32
            // bytes to match it.
            aesprovider.KeySize = 256;
            aesprovider.IV = System.Convert.FromBase64String(stralt);
            aesprovider.Key = bytekey;
            aesprovider.Mode = System.Security.Cryptography.CipherMode.CBC;
            aesprovider.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            byte[] encryptedbytes = System.Convert.FromBase64String(strencrypted);

            using (System.Security.Cryptography.ICryptoTransform icryptotransform = aesprovider.CreateDecryptor())
            {
                // TransformFinalBlock decrypts the whole buffer in one call and removes the
                // padding. Bad Base64, a length that is not a block multiple, or bad padding
                // throws.
                byte[] valordesencriptado = icryptotransform.TransformFinalBlock(encryptedbytes, 0, encryptedbytes.Length);
                return System.Text.Encoding.UTF8.GetString(valordesencriptado);
            }
        }
        catch (Exception e)
        { throw new Exception(e.Message); }
    }

}
