#:project ../src/Security.csproj

// Ejemplo: cifra cada argumento y lo descifra de vuelta.
foreach (string texto in args)
{
    string cifrado = cifrarTexto.cifrar_AES(texto);
    Console.WriteLine(cifrado);
    Console.WriteLine(cifrarTexto.desencripta_AES(cifrado));
}
