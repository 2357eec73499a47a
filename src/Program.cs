/*
 * Prints one tab-separated line per command-line argument, treating each as an IP address numbered
 * from 1 and filled in by GeoDetails.
 */
namespace TheTracer {
    using System;

    internal class Program {
        public static void Main(string[] args) {
            for (int i = 0; i < args.Length; i++) {
                Hop hop = new Hop();
                hop.ID = i + 1;
                hop.IP = args[i];
                hop.GeoDetails();
                Console.WriteLine(string.Join("\t", hop.ID, hop.IP, hop.Country, hop.Latitude, hop.Longitude, hop.GMT));
            }
        }
    }
}
