// Stand-in for the web location service that the start-up look-up downloads (none can be had
// here): a small HTTP server on 127.0.0.1 that answers with the caller's own address and the
// country and city that stubs/ranges.txt gives for it, and serves the update page.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DesStubs
{
    public class clssLocationServer : clssServer
    {
        string[] Ranges;

        /// <summary>Each line of the range file: first address, last address, country, city.</summary>
        public clssLocationServer(string strRangeFile)
        {
            Ranges = File.ReadAllLines(strRangeFile).Where(l => l.Trim() != "" && !l.StartsWith("#")).ToArray();
        }

        protected override void funServe(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string request = reader.ReadLine() ?? "";
                    while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                    string[] parts = request.Split(' ');
                    string path = parts.Length > 1 ? parts[1] : "/";
                    string ip = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                    string body;
                    int status = 200;
                    if (path == "/update")
                        body = "<html><body><h1>DES Algorithm Teacher</h1><p>A newer version is available.</p></body></html>";
                    else if (path == "/" || path.StartsWith("/?"))
                    {
                        string[] place = funLookUp(ip);
                        body = "<location><ip>" + ip + "</ip><country>" + place[0] + "</country><city>" + place[1] + "</city></location>";
                    }
                    else { status = 404; body = "Not found"; }
                    Console.WriteLine("HTTP " + request + " from " + ip + ": " + status);
                    byte[] b = Encoding.UTF8.GetBytes(body);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(b, 0, b.Length);
                }
                catch (IOException) { }
            }
        }

        /// <summary>Country and city of the first range that holds the address; empty if none.</summary>
        string[] funLookUp(string strIp)
        {
            uint ip = funNumber(strIp);
            foreach (string line in Ranges)
            {
                string[] f = line.Split('\t');
                if (f.Length >= 4 && funNumber(f[0]) <= ip && ip <= funNumber(f[1])) return new[] { f[2], f[3] };
            }
            return new[] { "", "" };
        }

        static uint funNumber(string strIp)
        {
            byte[] b = IPAddress.Parse(strIp.Trim()).GetAddressBytes();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }
    }
}
