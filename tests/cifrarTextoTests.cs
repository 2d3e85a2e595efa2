using System;
using Xunit;

/// <summary>
/// Pruebas de cifrado y descifrado AES de la clase cifrarTexto.
/// </summary>
public class cifrarTextoTests
{
    /// <summary>
    /// El cifrado coincide con el de openssl enc -aes-256-cbc con llave e IV en ceros.
    /// </summary>
    [Fact]
    public void cifrar_AES_igual_a_openssl()
    {
        Assert.Equal("bmvYc97WM+Bwk/N5ZahR3Q==", cifrarTexto.cifrar_AES("hola mundo"));
    }

    /// <summary>
    /// El descifrado devuelve el texto original, con letras fuera de ASCII y mas de un bloque.
    /// </summary>
    [Fact]
    public void desencripta_AES_devuelve_el_texto()
    {
        string texto = "Año de la canción: 20 € por niño";
        Assert.Equal(texto, cifrarTexto.desencripta_AES(cifrarTexto.cifrar_AES(texto)));
    }

    /// <summary>
    /// Una cadena que no es Base64, o cuyos bytes no forman un bloque entero, lanza Exception.
    /// </summary>
    [Fact]
    public void desencripta_AES_lanza_Exception_si_no_es_valido()
    {
        Assert.Throws<Exception>(() => cifrarTexto.desencripta_AES("no es base64!"));
        Assert.Throws<Exception>(() => cifrarTexto.desencripta_AES("AAAAAA=="));
    }
}
