/*
 * Turns the configured server hosts into one entry per distinct IPv4 address by sending its own
 * DNS A query over UDP. SelectIps works on a background task and calls ResolveDomainSync for each
 * host in order. That method sends the packet from BuildQuery, checks the reply header and passes
 * it to ParseResponse, which uses SkipName to step over encoded names. Entries keep the order of
 * the connections, so the first host's addresses come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UniRx;
using org.ElvoMex.Tools.Internal;

namespace SolreTec.Common.Internal.Client
{
    public class IpResolveGetter {
	    // The resolver asked (a setting: runs and tests point it at this machine).
	    public static string DnsServer = "8.8.8.8";
	    public static int DnsPort = 53;

	    /// <summary>
	    /// Emits a single list and completes. The list starts as a copy of list and gains only IPs
	    /// not already present, so an IP shared by two hosts keeps the first host's Address and
	    /// Port. Errors for one host are swallowed and that host is skipped.
	    /// </summary>
	    public IObservable<List<ServerAddressData>> SelectIps(List<ServerDataConnection> connections, List<ServerAddressData> list) {
		    return Observable.Create<List<ServerAddressData>>(observer =>
		    {
			    Task.Run(() =>
			    {
				    try {
					    var rsl = new List<ServerAddressData>(list);
					    foreach (ServerDataConnection connection in connections) {
						    try {
							    // Быстрый DNS запрос через UDP
							    List<IPAddress> resolvedIps = ResolveDomainSync(connection.AddressTcp, DnsServer, DnsPort);
							    // No addresses, from a wrong ID, a non-response or no A records,
							    // means the host is read as a literal IP. IPAddress.Parse throws
							    // on a name, and the catch below then drops the host.
							    if (resolvedIps.Count == 0) {
								    resolvedIps.Add(IPAddress.Parse(connection.AddressTcp));
							    }
	
							    foreach (IPAddress resolvedIp in resolvedIps) {
								    var ipString = resolvedIp.ToString();
	
								    if (rsl.All(d => d.Ip != ipString)) {
									    rsl.Add(new ServerAddressData {
										    Address = connection.AddressTcp,
										    Ip = ipString,
										    Port = connection.PortTcp,
									    });
								    }
							    }
						    }
						    catch (Exception) {
							    // игнорируем ошибки DNS
						    }
					    }
					    
					    observer.OnNext(rsl);
					    observer.OnCompleted();
				    }
				    catch (Exception ex) {
					    observer.OnError(ex);
				    }
			    });
			    return Disposable.Empty;
		    }).ObserveOn(Scheduler.ThreadPool)
			    .SubscribeOn(Scheduler.ThreadPool);
	    }
	    
	    // Синхронный UDP DNS запрос для максимальной скорости
	    private List<IPAddress> ResolveDomainSync(string domain, string dnsServer, int port = 53, int timeoutMs = 1500) {
		    // The send and receive timeouts (1500 ms by default) make Receive throw instead of
		    // waiting forever, and the caller's catch then skips the host.
		    var udpClient = new UdpClient();
		    udpClient.Client.ReceiveTimeout = timeoutMs;
		    udpClient.Client.SendTimeout = timeoutMs;
            
		    try {
			    udpClient.Connect(dnsServer, port);
                
			    // DNS запрос
			    byte[] dnsQuery = BuildQuery(domain);
			    udpClient.Send(dnsQuery, dnsQuery.Length);
                
			    // Получение ответа
			    var remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
			    // A reply is accepted only if its first two bytes echo the query ID and bit 0x80
			    // of byte 2, the DNS response flag, is set. Otherwise an empty list is returned.
			    byte[] response = udpClient.Receive(ref remoteEndPoint);
                
			    // Ответ должен относиться к нашему запросу
			    if (response == null || response.Length < 12 ||
			        response[0] != dnsQuery[0] || response[1] != dnsQuery[1] ||
			        (response[2] & 0x80) == 0) {
				    return new List<IPAddress>();
			    }
                
			    return ParseResponse(response).ToList();
		    } finally {
			    // Runs on every path, including a timeout exception.
			    udpClient.Close();
		    }
	    }

	    /// <summary>
	    /// Builds a 12-byte header with a random ID, recursion desired and one question, then the
	    /// name as length-prefixed labels and type A, class IN. For example "a.bc" becomes 01 'a'
	    /// 02 'b' 'c' 00 followed by 00 01 00 01.
	    /// </summary>
	    private byte[] BuildQuery(string domain) {
		    var idBytes = new byte[2];
		    using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider()) {
			    rng.GetBytes(idBytes);
		    }
		    // The two random bytes are joined big-endian here and split again in the header, so
		    // packet bytes 0 and 1 equal idBytes, which ResolveDomainSync compares against the
		    // reply.
		    ushort id = (ushort)((idBytes[0] << 8) | idBytes[1]);
            
		    var query = new List<byte> {
			    (byte)(id >> 8), (byte)(id & 0xFF),
			    0x01, 0x00, // Standard query
			    0x00, 0x01, // Questions: 1
			    0x00, 0x00, // Answer RRs: 0
			    0x00, 0x00, // Authority RRs: 0
			    0x00, 0x00  // Additional RRs: 0
		    };

		    // Кодирование домена
		    string[] parts = domain.Split('.');
		    foreach (string part in parts) {
			    query.Add((byte)part.Length);
			    query.AddRange(System.Text.Encoding.ASCII.GetBytes(part));
		    }
		    query.Add(0x00); // Конец домена

		    // Type A (IPv4) и Class IN
		    query.AddRange(new byte[] { 0x00, 0x01, 0x00, 0x01 });

		    return query.ToArray();
	    }

	    /// <summary>
	    /// Skips each question (name plus 4 bytes of type and class), then reads each answer's
	    /// 10-byte fixed part and keeps only type 1 records with 4 data bytes. Other records are
	    /// stepped over by their data length, and a truncated reply returns what was gathered so
	    /// far.
	    /// </summary>
	    private IEnumerable<IPAddress> ParseResponse(byte[] response) {
		    var ips = new List<IPAddress>();
		    if (response == null || response.Length < 12) {
			    return ips;
		    }
            
		    ushort answerCount = (ushort)((response[6] << 8) | response[7]);
		    int offset = 12;
            
		    // Пропускаем вопросы
		    ushort questionCount = (ushort)((response[4] << 8) | response[5]);
		    for (int i = 0; i < questionCount; i++) {
			    offset = SkipName(response, offset);
			    if (offset < 0 || offset + 4 > response.Length) {
				    return ips;
			    }
			    offset += 4; // +4 для Type и Class
		    }
            
		    // Парсим ответы
		    for (int i = 0; i < answerCount; i++) {
			    offset = SkipName(response, offset);
			    if (offset < 0 || offset + 10 > response.Length) {
				    break;
			    }
                
			    ushort type = (ushort)((response[offset] << 8) | response[offset + 1]);
			    // The data length is at bytes 8-9 of the fixed part, after 2 type, 2 class and 4
			    // TTL bytes.
			    ushort dataLength = (ushort)((response[offset + 8] << 8) | response[offset + 9]);
			    offset += 10;
			    if (offset + dataLength > response.Length) {
				    break;
			    }
                
			    if (type == 1 && dataLength == 4) { // Type A (IPv4)
				    byte[] ipBytes = new byte[dataLength];
				    Array.Copy(response, offset, ipBytes, 0, dataLength);
				    ips.Add(new IPAddress(ipBytes));
			    }
                
			    offset += dataLength;
		    }
            
		    return ips;
	    }

	    /// <summary>
	    /// Returns the index just past an encoded name, or -1 if it runs off the end. A compression
	    /// pointer (top two bits set) takes two bytes and ends the name without being followed.
	    /// Example: from index 12, bytes 03 'w' 'w' 'w' 00 step to 16, find the zero and return 17.
	    /// </summary>
	    private int SkipName(byte[] response, int index) {
		    while (index >= 0 && index < response.Length) {
			    byte length = response[index];
			    if ((length & 0xC0) == 0xC0) {
				    // Указатель
				    return index + 2 <= response.Length ? index + 2 : -1;
			    }
			    else if (length == 0) {
				    // Конец имени
				    return index + 1;
			    }
                
			    index += length + 1;
		    }
		    return -1;
	    }
    }

    /// <summary>
    /// Ping is filled in by ServerPinger, where 0 means no successful measurement, and this object
    /// is what gets saved as the remembered best server.
    /// </summary>
    public class ServerAddressData {
	    public string Address { get; set; }
	    public string Ip { get; set; }
	    public int Port { get; set; }
	    public long Ping { get; set; }
	
	    public override string ToString() {
		    return $"{nameof(Address)}: {Address}, {nameof(Ip)}: {Ip}, {nameof(Port)}: {Port}, {nameof(Ping)}: {Ping}";
	    }
    }
}
