// Stand-in for the Crestron SIMPL# runtime's Crestron.SimplSharp.Cryptography: SHA1 hands on to .NET's SHA1.
namespace Crestron.SimplSharp.Cryptography
{
    public class SHA1
    {
        public static SHA1 Create() { return new SHA1(); }

        public byte[] ComputeHash(byte[] buffer) { return System.Security.Cryptography.SHA1.HashData(buffer); }
    }
}
