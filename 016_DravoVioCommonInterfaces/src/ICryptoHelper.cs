namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// SHA-256 hashes as lower-case hex; the keyed form is HMAC-SHA256.
    /// </summary>
    public interface ICryptoHelper
    {
        string SHA256StringHash(string input);
        string SHA256StringHash(string input, string secretKey);
    }
}
