using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.IO;

namespace InstallCertificate
{
    class Program
    {
        static void InstallCertificate(string cerFileName)
        {
            X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            try
            {
                // This message is written before loading, so it appears even when the file then
                // fails to load or the store cannot be opened.
                Console.WriteLine(String.Format("Installed certificate: {0}", cerFileName));

                X509Certificate2 certificate=new X509Certificate2(cerFileName);
                store.Open(OpenFlags.ReadWrite);

                // Only the serial number is matched, so a different certificate with the same
                // serial counts as already installed; false means invalid or expired certificates
                // are matched too.
                X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySerialNumber, certificate.SerialNumber, false);

                if (found.Count==0)
                {
                    store.Add(certificate);

                    Console.WriteLine("Installation was successful.");
                }
                else
                {
                    Console.WriteLine("Certificate is already installed.");
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(String.Format("Error: {0}", ex.Message));
                Thread.Sleep(500);
            }
            finally
            {
                store.Close();
            }

        }

        static void Main(string[] args)
        {
            Console.WriteLine("Install Certificate");
            Console.WriteLine("Copyright (c)2011 Jane Sample");
            Console.WriteLine("");

            // Only the first argument is used; with none, or a missing file, nothing is installed.
            if(args.Length>0 && File.Exists(args[0]))
            {
                InstallCertificate(args[0]);
            }
            else
            {
                Console.WriteLine("Error: Certificate file was not found.");
                Thread.Sleep(500);

            }
        }
    }
}
