/*
 * Writes a Professional licence to the single path given on the command line, reads it back with
 * EncryptoLicense.Load, and prints the loaded fields, the offered algorithms and the hashes of
 * both the saved and the loaded copies. With any other number of arguments it prints usage and
 * exits with code 1.
 */
using System;
using MeltaZo.Encrypto.ModelData;

namespace MeltaZo.Encrypto.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <licence file>");
                return 1;
            }

            EncryptoLicense licence = new EncryptoLicense();
            // Defaults fill the algorithm lists before edition and version are set; the licence
            // tests show they offer every encryption and hash algorithm.
            licence.PopulateDefaultOptions();
            licence.Edition = ProductEdition.Professional;
            licence.Version = "1.0";
            licence.Save(args[0]);

            EncryptoLicense loaded = EncryptoLicense.Load(args[0]);
            // In the licence tests, only the loaded copy reports Configured as true; the object
            // that was saved still reports false.
            Console.WriteLine("Configured: " + loaded.Configured);
            Console.WriteLine("Edition: " + loaded.Edition);
            Console.WriteLine("Version: " + loaded.Version);
            Console.WriteLine("Encryption: " + String.Join(", ", loaded.GetAvailableEncryptionAlgs()));
            Console.WriteLine("Hash: " + String.Join(", ", loaded.GetAvailableHashAlgs()));
            // Both hashes are printed so a reader can see that the round trip leaves the hash
            // unchanged, as the licence tests assert.
            Console.WriteLine("Saved hash: " + licence.GetHash());
            Console.WriteLine("Loaded hash: " + loaded.GetHash());
            return 0;
        }
    }
}
