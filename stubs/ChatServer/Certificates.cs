// Stands in for the game's chat server's certificate: a CA made for this run and the certificate it issues for the chat host name.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace ChatServer
{
    /// <summary>
    /// A fresh CA and a server certificate for <see cref="HostName"/>, the name the SDK's chat client checks.
    /// Mono 6.8 has no CertificateRequest, so the certificates are written in DER here and signed with RSA/SHA-256.
    /// </summary>
    public class Certificates
    {
        public const string HostName = "chat-server.example";
        const string CaName = "chat stand-in test ca";

        public byte[] CaCertificate { get; private set; }
        public X509Certificate2 ServerCertificate { get; private set; }

        public Certificates()
        {
            var caKey = new RSACryptoServiceProvider(1024);
            var serverKey = NewServerKey();
            CaCertificate = Issue(CaName, caKey, caKey,
                Extension("2.5.29.19", true, Seq(new byte[] { 1, 1, 0xFF })),              // basicConstraints: CA
                Extension("2.5.29.15", true, new byte[] { 3, 2, 1, 0x06 }));                // keyUsage: keyCertSign, cRLSign
            byte[] server = Issue(HostName, serverKey, caKey,
                Extension("2.5.29.19", false, Seq()),                                        // basicConstraints: not a CA
                Extension("2.5.29.15", true, new byte[] { 3, 2, 5, 0xA0 }),                 // keyUsage: digitalSignature, keyEncipherment
                Extension("2.5.29.37", false, Seq(Oid("1.3.6.1.5.5.7.3.1"))),               // extKeyUsage: serverAuth
                Extension("2.5.29.17", false, Seq(Tlv(0x82, Encoding.ASCII.GetBytes(HostName))))); // subjectAltName: dNSName
            ServerCertificate = new X509Certificate2(server).CopyWithPrivateKey(serverKey);
        }

        /// <summary>
        /// The server certificate's key. Mono's TLS stack (btls) may fail to load a private key whose numbers start with
        /// a zero byte (about one key in fifty; the handshake then fails), so such a key is drawn again.
        /// </summary>
        static RSACryptoServiceProvider NewServerKey()
        {
            while (true)
            {
                var key = new RSACryptoServiceProvider(1024);
                RSAParameters p = key.ExportParameters(true);
                if (new[] { p.D, p.P, p.Q, p.DP, p.DQ, p.InverseQ }.All(b => b[0] != 0))
                {
                    return key;
                }
            }
        }

        /// <summary>
        /// Writes the CA where Mono's TLS stack (btls) looks for a user's trusted roots:
        /// {configHome}/.mono/new-certs/Trust/{subject hash}.0, in PEM. configHome is what XDG_CONFIG_HOME names.
        /// </summary>
        public void WriteMonoTrustedRoot(string configHome)
        {
            string dir = Path.Combine(configHome, ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(dir);
            // OpenSSL's subject hash: SHA-1 of the name's RDN sets in canonical form (CaName is already lower case UTF8String).
            byte[] sha1 = SHA1.Create().ComputeHash(NameSets(CaName));
            string file = Path.Combine(dir, BitConverter.ToUInt32(sha1, 0).ToString("x8") + ".0");
            File.WriteAllText(file, "-----BEGIN CERTIFICATE-----\n"
                + Convert.ToBase64String(CaCertificate, Base64FormattingOptions.InsertLineBreaks).Replace("\r\n", "\n")
                + "\n-----END CERTIFICATE-----\n");
        }

        static byte[] Issue(string subject, RSA subjectKey, RSA issuerKey, params byte[][] extensions)
        {
            byte[] sha256WithRsa = Seq(Oid("1.2.840.113549.1.1.11"), new byte[] { 5, 0 });
            RSAParameters p = subjectKey.ExportParameters(false);
            byte[] publicKey = Seq(Seq(Oid("1.2.840.113549.1.1.1"), new byte[] { 5, 0 }),
                Tlv(0x03, new byte[] { 0 }, Seq(Integer(p.Modulus), Integer(p.Exponent))));
            byte[] serial = Guid.NewGuid().ToByteArray();
            DateTime now = DateTime.UtcNow;
            byte[] tbs = Seq(
                Tlv(0xA0, Integer(new byte[] { 2 })),                                        // version 3
                Integer(serial),
                sha256WithRsa,
                Seq(NameSets(CaName)),                                                       // issuer
                Seq(Time(now.AddDays(-1)), Time(now.AddDays(7))),
                Seq(NameSets(subject)),
                publicKey,
                Tlv(0xA3, Seq(extensions)));
            byte[] signature = issuerKey.SignData(tbs, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return Seq(tbs, sha256WithRsa, Tlv(0x03, new byte[] { 0 }, signature));
        }

        static byte[] NameSets(string commonName)
        {
            return Tlv(0x31, Seq(Oid("2.5.4.3"), Tlv(0x0C, Encoding.UTF8.GetBytes(commonName))));
        }

        static byte[] Extension(string oid, bool critical, byte[] value)
        {
            return critical ? Seq(Oid(oid), new byte[] { 1, 1, 0xFF }, Tlv(0x04, value)) : Seq(Oid(oid), Tlv(0x04, value));
        }

        static byte[] Time(DateTime utc)
        {
            return Tlv(0x17, Encoding.ASCII.GetBytes(utc.ToString("yyMMddHHmmss") + "Z"));
        }

        static byte[] Oid(string oid)
        {
            return CryptoConfig.EncodeOID(oid);
        }

        static byte[] Integer(byte[] bigEndian)
        {
            byte[] b = bigEndian.SkipWhile(x => x == 0).ToArray();
            return Tlv(0x02, b.Length == 0 || b[0] >= 0x80 ? new byte[] { 0 }.Concat(b).ToArray() : b);
        }

        static byte[] Seq(params byte[][] parts)
        {
            return Tlv(0x30, parts);
        }

        static byte[] Tlv(byte tag, params byte[][] parts)
        {
            byte[] body = parts.SelectMany(x => x).ToArray();
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            if (body.Length < 0x80)
            {
                ms.WriteByte((byte)body.Length);
            }
            else
            {
                byte[] len = BitConverter.GetBytes(body.Length).Reverse().SkipWhile(x => x == 0).ToArray();
                ms.WriteByte((byte)(0x80 | len.Length));
                ms.Write(len, 0, len.Length);
            }
            ms.Write(body, 0, body.Length);
            return ms.ToArray();
        }
    }
}
