/*
 * Chooses the server the game client should connect to and remembers the choice on disk.
 * FindBestServer resolves the configured connections through IpResolveGetter, then PingServers
 * tries the entries one after another: ConnectToServer points the shared game TCP client at the IP
 * and MeasurePing times a series of ping requests. The winner, or a fallback from the first
 * configured connection when anything fails, goes through HandleResult, which clears the
 * connecting flag in GlobalModel and saves or deletes best_server.txt. Every check reuses the one
 * client given to FindBestServer, so checks must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using static org.ElvoMex.Core.Settings;
using org.ElvoMex.Tools.Internal;
using SolreTec.Common.Internal.Middleware;
using UniRx;

namespace SolreTec.Common.Internal.Client
{
    public class ServerPinger : IDisposable
    {
        private readonly ILog _log = LogManager.GetLogger("PING_CHECKER");
        private readonly PingConfig _config;
        private readonly CompositeDisposable _disposables = new CompositeDisposable();
        private readonly IpResolveGetter _ipResolveGetter;
        private ServerAddressData _loadedData;
        private bool _disposed;
        /// <summary>
        /// Set on each FindBestServer call and re-initialised for every server being pinged.
        /// </summary>
        private IGameTcpClient<MwRequest, MwResponse> _client;
        private Func<MwRequest> _pingRequestFunc;

        public ServerPinger(Func<MwRequest> pingRequestFunc, PingConfig config = null) {
            _pingRequestFunc = pingRequestFunc;
            _config = config ?? PingConfig.Default;
            _ipResolveGetter = new IpResolveGetter();
            _loadedData = LoadSavedServer();
        }

        /// <summary>
        /// Once subscribed, this yields one server and completes. A failure while resolving or
        /// pinging is logged and replaced by the fallback instead of being passed on. The
        /// connecting flag is raised at subscription and cleared in HandleResult.
        /// </summary>
        public IObservable<ServerAddressData> FindBestServer(UrlType urlType, IGameTcpClient<MwRequest, MwResponse> client,bool loadSaved = true) {
            _client = client;
            if (_disposed) {
                return Observable.Throw<ServerAddressData>(new ObjectDisposedException(nameof(ServerPinger)));
            }

            return Observable.Create<ServerAddressData>(observer => {
                GlobalModel.Set("PingConnectingMessage", true);
                _log.Info("Starting server ping check");
                
                return GetServersToCheck(urlType,loadSaved)
                    .SelectMany(servers => {
                        if (servers.Count == 0) {
                            _log.Error("No servers available");
                            return Observable.Return(GetFallbackServer(urlType));
                        }
                        
                        // With one entry nothing is pinged, so its Ping stays 0 and HandleResult
                        // deletes any saved server instead of saving this one.
                        if (servers.Count == 1) {
                            return Observable.Return(servers.First());
                        }
                        
                        // SelectIps keeps connection order, so this entry comes from the first
                        // configured connection; it is the main server the others must beat.
                        var mainServer = servers.First();
                        return PingServers(servers, mainServer);
                    })
                    .ObserveOnMainThread()
                    .Subscribe(
                        bestServer => {
                            // Runs after ObserveOnMainThread, so HandleResult and the outer
                            // observer are called on the main thread.
                            HandleResult(bestServer, urlType);
                            observer.OnNext(bestServer);
                            observer.OnCompleted();
                        },
                        error => {
                            _log.Error($"Ping check failed: {error}");
                            var fallback = GetFallbackServer(urlType);
                            HandleResult(fallback, urlType);
                            observer.OnNext(fallback);
                            observer.OnCompleted();
                        }
                    );
            });
        }

        /// <summary>
        /// Starts from an empty list, so only freshly resolved addresses are checked; a null result
        /// becomes empty, which FindBestServer turns into the fallback.
        /// </summary>
        private IObservable<List<ServerAddressData>> GetServersToCheck(UrlType urlType, bool loadSaved) {
            var connections = Cfg.AvailableConnections[urlType];
            
            return _ipResolveGetter.SelectIps(connections, new List<ServerAddressData>())
                .Select(servers => servers ?? new List<ServerAddressData>());
        }

        /// <summary>
        /// checkNext takes the next entry and is called again only from the previous ping's result
        /// or error, so servers are checked strictly in sequence. A main-address ping under
        /// MainServerPingThreshold ends the search at once. Otherwise, when the list runs out, the
        /// main server is kept unless it failed while another answered, or another address beats it
        /// by more than PingDifferentBetweenMainServer.
        /// </summary>
        private IObservable<ServerAddressData> PingServers(
            List<ServerAddressData> servers, 
            ServerAddressData mainServer) {
            
            return Observable.Create<ServerAddressData>(observer => {
                var serverIndex = 0;
                ServerAddressData bestServer = null;
                
                Action checkNext = null;
                checkNext = () => {
                    //check end
                    if (serverIndex >= servers.Count) {
                        // With defaults, main 700 ms against best 450 ms differs by 250, more than
                        // 200, so the other server wins; main 600 against 450 differs by 150 and
                        // main stays. If nothing answered, main is returned with Ping 0.
                        var bestServer2 = mainServer;
                        if (mainServer.Ping == 0 && bestServer != null && bestServer.Ping > 0) {
                            _log.Info($"Main server ping = 0, choose bestServer={bestServer.Ping}");
                            bestServer2 = bestServer;
                        } else if (bestServer != null && bestServer.Address != mainServer.Address &&
                                   mainServer.Ping - bestServer.Ping > _config.PingDifferentBetweenMainServer) {
                            _log.Info($"BestServer = {bestServer.Ip}: {mainServer.Ping}>{bestServer.Ping} on {_config.PingDifferentBetweenMainServer}");
                            bestServer2 = bestServer;
                        }
                        _log.Info($"Choosing best server = {bestServer2.Ip}");
                        observer.OnNext(bestServer2);
                        observer.OnCompleted();
                        return;
                    }
                    
                    var server = servers[serverIndex++];
                    
                    PingSingleServer(server)
                        .Subscribe(
                            ping => {
                                server.Ping = ping;
                                _log.Info($"Server {server.Address}: {ping}ms");
                                
                                // Compares Address, not the entry, so any resolved IP of the main
                                // host qualifies; with the default 500, a 120 ms reply stops the
                                // loop and later servers are never pinged.
                                if (server.Address == servers[0].Address && ping > 0  && ping < _config.MainServerPingThreshold) {
                                    _log.Info($"Select main server, ping = {ping} < {_config.MainServerPingThreshold}");
                                    bestServer = server;
                                    observer.OnNext(server);
                                    observer.OnCompleted();
                                    return;
                                }
                                if (ping > 0) {
                                    if (bestServer == null || 
                                        ping < bestServer.Ping) {
                                        bestServer = server;
                                    }
                                }
                                
                                checkNext();
                            },
                            error => {
                                _log.Info($"Failed to ping {server.Address}: {error.Message}");
                                // A failed connect or measurement is stored as 0, so it cannot be
                                // chosen, and the loop moves on.
                                server.Ping = 0;
                                checkNext();
                            }
                        );
                };
                checkNext();
                return Disposable.Empty;
            });
        }

        /// <summary>
        /// A connect timeout arrives here as an error, which PingServers records as Ping 0.
        /// </summary>
        private IObservable<long> PingSingleServer(ServerAddressData server) {
            _log.Debug($"Starting ping test for [{server.Address}][{server.Ip}]");
            return ConnectToServer(server)
                .SelectMany(_ => MeasurePing(server))
                .Do(avgPing => {
                    _log.Info(avgPing > 0 
                        ? $"Average ping for [{server.Address}][{server.Ip}] = {avgPing}ms"
                        : $"No successful pings for [{server.Address}][{server.Ip}]");
                });
        }

        /// <summary>
        /// Polls IsConnected every 100 ms; the first true completes the observable, and no true
        /// within ConnectionTimeout (1500 ms by default) ends it with a TimeoutException.
        /// </summary>
        private IObservable<Unit> ConnectToServer(ServerAddressData server) {
            _client.Init(new TcpConfig {
                Host = server.Ip,
                Port = server.Port,
                DebugMode = Cfg.TestMode
            }, _log);
            return Observable.Interval(TimeSpan.FromMilliseconds(100))
                .Select(_ => _client.IsConnected())
                .Where(x => x)
                .Take(1)
                .Select(_ => Unit.Default)
                .Timeout(TimeSpan.FromMilliseconds(_config.ConnectionTimeout));
        }

        /// <summary>
        /// Sends PingAttempts + 1 requests in turn, drops the first as a warmup and emits the
        /// truncated average of the positive times, or 0 if none counted. With defaults 4 requests
        /// go out; counted pings of 40, 50 and 61 average 50.33, reported as 50. A failed or
        /// timed-out request (PingTimeout, 1000 ms by default) is logged as 0 and the sequence
        /// continues.
        /// </summary>
        private IObservable<long> MeasurePing(ServerAddressData server) {
            return Observable.Create<long>(observer => {
                var pings = new List<long>();
                var attemptCount = 0;
                var totalAttempts = _config.PingAttempts + 1; // +1 для прогревочного пинга
                
                Action sendNextPing = null;
                sendNextPing = () => {
                    // Проверяем, все ли пинги отправлены
                    if (attemptCount >= totalAttempts) {
                        long avgPing = pings.Count > 0 ? (long)pings.Average() : 0;
                        observer.OnNext(avgPing);
                        observer.OnCompleted();
                        return;
                    }

                    // Captured before the increment so the callbacks below know their own attempt
                    // number after attemptCount has moved on.
                    var currentAttempt = attemptCount + 1;
                    var isWarmupPing = currentAttempt == 1;
                    attemptCount++;

                    _client.Send(_pingRequestFunc())
                        .Select(response => {
                            if (response.Ping?.Time == null) {
                                throw new Exception("Invalid ping response");
                            }
                            DateTime now = DateTime.Now;
                            // Ping.Time is read as a Windows file time, and the milliseconds from
                            // it to the local clock become this attempt's ping.
                            DateTime then = DateTime.FromFileTime((long)response.Ping.Time);
                            long result = (long)(now - then).TotalMilliseconds;
                            return result;
                        })
                        .Timeout(TimeSpan.FromMilliseconds(_config.PingTimeout))
                        .Subscribe(
                            ping => {
                                if (isWarmupPing) {
                                    _log.Info($"[{server.Ip}] warmup ping = {ping}ms (not counted)");
                                } else {
                                    if (ping > 0) {
                                        pings.Add(ping);
                                    }
                                    _log.Info($"[{server.Ip}] ping[{currentAttempt - 1}] = {ping}ms");
                                }
                                
                                // Отправляем следующий пинг (включая прогревочный)
                                if (currentAttempt < totalAttempts) {
                                    // Between attempts the next request waits PingInterval (100 ms
                                    // by default); after the last one sendNextPing runs at once
                                    // and, finding attemptCount at the total, emits the average.
                                    Observable.Timer(TimeSpan.FromMilliseconds(_config.PingInterval))
                                        .Subscribe(_ => sendNextPing());
                                } else {
                                    sendNextPing(); // Все пинги отправлены
                                }
                            },
                            error => {
                                _log.Info(isWarmupPing 
                                    ? $"[{server.Ip}] warmup ping = 0ms (error: {error.Message})"
                                    : $"[{server.Ip}] ping[{currentAttempt - 1}] = 0ms (error: {error.Message})");
                                
                                if (currentAttempt < totalAttempts) {
                                    Observable.Timer(TimeSpan.FromMilliseconds(_config.PingInterval))
                                        .Subscribe(_ => sendNextPing());
                                } else {
                                    sendNextPing();
                                }
                            }
                        );
                };
                
                sendNextPing();
                
                return Disposable.Empty;
            });
        }

        /// <summary>
        /// Keeps best_server.txt only for a server with a measured ping; fallbacks and unpinged
        /// single servers carry Ping 0, so the file is deleted.
        /// </summary>
        private void HandleResult(ServerAddressData server, UrlType urlType) {
            GlobalModel.Set("PingConnectingMessage", false);
            if (server != null && server.Ping > 0) {
                SaveBestServer(server);
                _log.Info($"Selected server: {server.Address} ({server.Ping}ms)");
            } else {
                RemoveSavedServer();
                _log.Warn($"Using fallback server: {server?.Address}");
            }
        }

        /// <summary>
        /// Uses the first configured host as both Address and Ip without resolving it, and leaves
        /// Ping at 0.
        /// </summary>
        private ServerAddressData GetFallbackServer(UrlType urlType) {
            var first = Cfg.AvailableConnections[urlType].FirstOrDefault();
            return new ServerAddressData {
                Address = first.AddressTcp,
                Ip = first.AddressTcp,
                Port= first.PortTcp,
            };
        }

        private ServerAddressData LoadSavedServer() {
            var path = GetSavePath();
            return DataSaver.IsExists(path) 
                ? DataSaver.Load<ServerAddressData>(path, false)
                : null;
        }

        private void SaveBestServer(ServerAddressData server) {
            DataSaver.Save(server, GetSavePath(), false);
        }

        private void RemoveSavedServer() {
            DataSaver.Remove(GetSavePath());
        }

        private string GetSavePath() {
            return DataSaver.CombineEndPoint(Cfg.PathInfoFolder, "best_server.txt");
        }

        /// <summary>
        /// A second call does nothing; after the first, FindBestServer returns an
        /// ObjectDisposedException error.
        /// </summary>
        public void Dispose() {
            if (_disposed) return;
            _disposed = true;
            GlobalModel.Set("PingConnectingMessage", false);
            _disposables.Dispose();
        }
    }
}
