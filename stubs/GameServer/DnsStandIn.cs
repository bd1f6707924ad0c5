// Stand-in for the DNS server that IpResolveGetter asks (8.8.8.8 in the code; runs and tests point it here):
// a UDP resolver on 127.0.0.1 that answers each A query for a name with this machine (127.0.0.1, or the loopback
// address that names gives it, e.g. a second server of this machine at 127.0.0.2), and a query for a literal address
// with no answer (as a public resolver does).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class DnsStandIn : IDisposable
    {
        private readonly UdpClient _udp;
        private readonly Dictionary<string, IPAddress> _names = new Dictionary<string, IPAddress>();

        public int Port { get; }

        public DnsStandIn(int port = 0, Dictionary<string, string> names = null)
        {
            foreach (var name in names ?? new Dictionary<string, string>())
            {
                _names[name.Key] = IPAddress.Parse(name.Value);
            }
            _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Port = ((IPEndPoint)_udp.Client.LocalEndPoint).Port;
            new Thread(Run) {IsBackground = true}.Start();
        }

        public void Dispose() => _udp.Close();

        private void Run()
        {
            try
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var query = _udp.Receive(ref from);
                    var answer = Answer(query);
                    _udp.Send(answer, answer.Length, from);
                }
            }
            catch (Exception)
            {
            }
        }

        private byte[] Answer(byte[] query)
        {
            var labels = new List<string>();
            var end = 12;
            while (query[end] != 0)
            {
                labels.Add(Encoding.ASCII.GetString(query, end + 1, query[end]));
                end += query[end] + 1;
            }
            end += 5;
            var name = string.Join(".", labels);
            var isName = !IPAddress.TryParse(name, out _);
            var response = new List<byte>(query[..end]);
            response[2] = 0x81;
            response[3] = 0x80;
            response[7] = (byte)(isName ? 1 : 0);
            if (isName)
            {
                response.AddRange(new byte[] {0xC0, 0x0C, 0, 1, 0, 1, 0, 0, 0, 60, 0, 4});
                response.AddRange(_names.GetValueOrDefault(name, IPAddress.Loopback).GetAddressBytes());
            }
            return response.ToArray();
        }
    }
}
