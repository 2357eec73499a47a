/*
 * Holds one network hop record (address, status, round-trip times, location) and can fill in its
 * location from the IPInfoDB ip-city service. GeoDetails sends a GET with the current IP, reads
 * the first response line, splits it on semicolons and copies fixed positions into the location
 * fields.
 */
namespace TheTracer {
    using System;

    internal class Hop {
        public int ID;
        public string IP;
        public string Status;
        public long RTT;
        public long RTTmin;
        public long RTTmax;
        public long RTTmed;
        public string Country;
        public string Latitude;
        public string Longitude;
        public string GMT;

        /// <summary>
        /// Strings start empty and numbers zero, so no field is null before GeoDetails or a caller
        /// sets it.
        /// </summary>
        public Hop() {
            this.ID = 0;
            this.IP = "";
            this.Status = "";
            this.RTT = 0L;
            this.RTTmin = 0L;
            this.RTTmax = 0L;
            this.RTTmed = 0L;
            this.Country = "";
            this.Latitude = "";
            this.Longitude = "";
            this.GMT = "";
        }

        public void GeoDetails() {
            string requestUriString;
            string apiKey = "YOUR_IPINFODB_API_KEY";
            requestUriString = "http://api.ipinfodb.com/v3/ip-city/?key=" + apiKey + "&ip=" + this.IP;
            System.Net.WebRequest request = System.Net.WebRequest.Create(requestUriString);
            request.Method = "GET";
            using System.Net.WebResponse response = request.GetResponse();
            using System.IO.StreamReader reader = new System.IO.StreamReader(response.GetResponseStream());
            string line = reader.ReadLine();
            // Only the first line is read; an empty body gives null and leaves every field
            // unchanged.
            if (line != null) {
                // Fields are picked by position, so the line must hold at least eleven
                // semicolon-separated parts for index 10 to exist.
                string[] fields = line.Split(';');
                // Replaces IP with the address the service reports.
                this.IP = fields[2];
                this.Country = fields[4];
                this.Latitude = fields[8];
                this.Longitude = fields[9];
                this.GMT = fields[10];
            }
            else {
                reader.Close();
                response.Close();
                return;
            }
            reader.Close();
            response.Close();
        }
    }
}
