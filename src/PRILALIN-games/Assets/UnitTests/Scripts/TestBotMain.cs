/*
 * Runs a load-test harness of bot devices inside Unity. On start it loads device tokens from files
 * under TestCfg.Path, trims that list with the skip and max settings, and opens a fresh numbered
 * result folder. A connect loop then builds one device per tick through the abstract CreateDevice
 * factory, handing each the shared FastLogger and CreatePlayer as its player factory, and every
 * frame passes the frame time to all created devices. A periodic stats pass merges per-player and
 * per-device counters, derives bet rates, writes the text into the TMP_Text fields and, when file
 * debugging is on, saves a timestamped report and keeps the newest ten.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using org.ElvoMex.Core;
using org.ElvoMex.Core.Model;
using org.ElvoMex.Tools;
using SolreTec.GameStats;
using TMPro;
using UnityEngine;

namespace SolreTec.TestBots
{
    public abstract class TestBotMain : MonoBehaviourTool
    {
        /// <summary>
        /// The five text fields must be assigned in the inspector, because the frame and stats
        /// passes write to them with no null checks.
        /// </summary>
        [SerializeField]
        private TMP_Text _mainData;
        [SerializeField]
        private TMP_Text _playerStats;
        [SerializeField]
        private TMP_Text _playerStates;
        [SerializeField]
        private TMP_Text _gameResultStats;
        [SerializeField]
        private TMP_Text _problemBets;
        /// <summary>
        /// When set, StartThis resets the log4net configuration before any settings or devices are
        /// loaded.
        /// </summary>
        [SerializeField]
        private bool _disableLogs;
        /// <summary>
        /// Chooses the plain tokens.txt loader, where every AccountId is 0, over parsing the
        /// per-account JSON files.
        /// </summary>
        [SerializeField]
        private bool _loadOnlyTokens;
        
        /// <summary>
        /// Devices created so far, in connect order; the frame update, the stats passes and
        /// DestroyThis all iterate this list.
        /// </summary>
        private List<TestBotDevice> _devices;
        
        /// <summary>
        /// Every state name ever reported stays here and is never removed, so a state no player is
        /// in right now still prints a zero row.
        /// </summary>
        private Dictionary<string, StateStats> _allStates;

        /// <summary>
        /// One logger shared by all devices, created in StartThis before any device is built.
        /// </summary>
        private FastLogger _logger;
        /// <summary>
        /// Position in DevicesLoaded of the next device to create; it is also passed to
        /// CreateDevice as that device's index.
        /// </summary>
        private int _connectedIndex;

        /// <summary>
        /// Stays null until StartThis fills it, then holds only the slice chosen by SkipDevices and
        /// MaxDevices.
        /// </summary>
        public List<TestDeviceInfo> DevicesLoaded;
        
        /// <summary>
        /// Exact-match keys shown in red by TotalStatsToString; a key containing "ErrorBalance" is
        /// checked first and is shown in yellow.
        /// </summary>
        private readonly HashSet<string> _highlightKeysRed = new()
        {
            "PlaceBetErrorWrongBetState",
            "CancelBetErrorWrongBetState",
            "TakeBetErrorWrongBetState",
            "PlaceBetGameClientNotConnected",
            "CancelBetGameClientNotConnected",
            "TakeBetGameClientNotConnected"
        };
        
        /// <summary>
        /// Both collections are created here, so DestroyThis and the stats passes can iterate them
        /// even before any device connects.
        /// </summary>
        public TestBotMain()
        {
            _devices = new List<TestBotDevice>();
            _allStates = new Dictionary<string, StateStats>();
            
            AddStart(StartThis);
            // The connect loop reads TimeDelayInitBots, so it is registered from this one-off
            // callback and not here, after StartThis has loaded the settings.
            AddOne(StartConnectLoop, 2);
            AddUpdate(UpdateThis);
            AddLoop(UpdateStats, 1, 2);
            AddDestroy(DestroyThis);

        }
        
        private void StartThis()
        {
            if (_disableLogs)
            {
                log4net.LogManager.ResetConfiguration();
            }

            Settings.Model = new SimpleModel();
            
            TestCfg.LoadSettings();
            
            // Sets TestCfg.PathResult, which SaveDataFile later writes under.
            InitResultFolder();
            
            _logger = new FastLogger(null);
            
            DevicesLoaded = new List<TestDeviceInfo>();
            DevicesLoaded.AddRange(_loadOnlyTokens ? LoadAllOnlyTokens() : LoadAllManyTokens());

            // With 50 loaded, SkipDevices 10 and MaxDevices 20, entries 10 to 29 remain; if fewer
            // than 20 are left after skipping, Take keeps whatever is there.
            DevicesLoaded = DevicesLoaded.Skip(TestCfg.Settings.SkipDevices).Take(TestCfg.Settings.MaxDevices).ToList();
            
            Debug.Log("START SUCCESS");
        }
        
        /// <summary>
        /// Only created devices are disposed; entries in DevicesLoaded that were never connected
        /// have no device object.
        /// </summary>
        private void DestroyThis()
        {
            foreach (TestBotDevice testDevice in _devices)
            {
                testDevice.Dispose();
            }
        }

        /// <summary>
        /// Each tick of this loop creates at most one device, so bots join one by one, spaced by
        /// TimeDelayInitBots.
        /// </summary>
        private void StartConnectLoop()
        {
            AddLoop(ConnectNextDevice, TestCfg.Settings.TimeDelayInitBots);
        }

        private void ConnectNextDevice()
        {
            // After every loaded entry has a device, the loop keeps firing but returns here.
            if (_connectedIndex >= DevicesLoaded.Count)
            {
                return;
            }

            TestDeviceInfo deviceInfo = DevicesLoaded[_connectedIndex];
            // Both loaders store tokens in the KeyGenUtils string form, so one conversion back to
            // bytes serves either source.
            var token = Google.Protobuf.ByteString.CopyFrom(KeyGenUtils.StringToByteArray(deviceInfo.Token));
            TestBotDevice testDevice = CreateDevice(token, _connectedIndex, deviceInfo.AccountId, _logger, CreatePlayer);
            // _connectedIndex only advances after Init succeeds and the device is listed, so if
            // Init throws, the next call starts again at the same entry.
            testDevice.Init();
            _devices.Add(testDevice);
            
            _connectedIndex++;
        }

        protected abstract TestBotPlayer CreatePlayer(int place, DynamicModel model, TestBotGameClient gameClient,
            FastLogger logger);
        protected abstract TestBotDevice CreateDevice(Google.Protobuf.ByteString token, int index, int accountId, FastLogger logger, Func<int, DynamicModel, TestBotGameClient, FastLogger, TestBotPlayer> playerFactory);

        /// <summary>
        /// Reads devices/tokens.txt, treating each line as one token already in key-string form. A
        /// missing devices folder yields an empty list, and every line, blank ones included,
        /// becomes an entry.
        /// </summary>
        public static List<TestDeviceInfo> LoadAllOnlyTokens()
        {
            string folder = System.IO.Path.Combine(TestCfg.Path, "devices");

            List<TestDeviceInfo> all = new List<TestDeviceInfo>();
            
            if (!Directory.Exists(folder))
            {
                return all;
            }
            
            folder = System.IO.Path.Combine(folder, "tokens.txt");
            
            string[] tokens = File.ReadAllLines(folder);
            foreach (string token in tokens)
            {
                all.Add(new TestDeviceInfo()
                {
                    AccountId = 0,
                    Token = token
                });    
            }

            return all;
        }


        /// <summary>
        /// Scans every *.json file in the devices folder line by line instead of using a JSON
        /// parser. It expects "account_id" and each "token" to start their own lines.
        /// </summary>
        public static List<TestDeviceInfo> LoadAllManyTokens()
        {
            string folder = System.IO.Path.Combine(TestCfg.Path, "devices");

            List<TestDeviceInfo> all = new List<TestDeviceInfo>();
            
            if (!Directory.Exists(folder))
            {
                return all;
            }
            
            string[] jsonFiles = Directory.GetFiles(folder, "*.json");
            foreach (string file in jsonFiles)
            {
                int accountId = 0;
                List<string> tokens = new List<string>();

                string[] lines = File.ReadAllLines(file);

                foreach (string line in lines)
                {
                    string trimmed = line.Trim();

                    // Only the first account_id that parses to a nonzero number is kept. Example:
                    // the line "account_id": 123, splits on ':' into " 123,", which is trimmed and
                    // stripped of its comma to give 123.
                    if (accountId == 0 && trimmed.StartsWith("\"account_id\""))
                    {
                        string[] valuePart = trimmed.Split(':');
                        if (valuePart.Length > 1 && int.TryParse(valuePart[1].Trim().TrimEnd(','), out int id))
                        {
                            accountId = id;
                        }
                    }
                    else if (trimmed.StartsWith("\"token\""))
                    {
                        // The opening quote is searched after the first colon. Example: "token":
                        // "abc=", has its colon at 7, quotes at 9 and 14, and yields abc=. A value
                        // with no quotes leaves firstQuote at -1, and the line is skipped.
                        int firstQuote = trimmed.IndexOf('"', trimmed.IndexOf(':') + 1);
                        int lastQuote = trimmed.IndexOf('"', firstQuote + 1);

                        if (firstQuote >= 0 && lastQuote > firstQuote)
                        {
                            string token = trimmed.Substring(firstQuote + 1, lastQuote - firstQuote - 1);
                            tokens.Add(token);
                        }
                    }
                }
                
                // Tokens from a file only count when that file produced a positive account id.
                // Each base64 token is decoded and re-encoded with ToKeyString, the same form that
                // LoadAllOnlyTokens reads directly. Invalid base64 makes FromBase64 throw and
                // stops the whole load.
                foreach (string t in tokens)
                {
                    if (accountId > 0 && !string.IsNullOrEmpty(t))
                    {
                        all.Add(new TestDeviceInfo()
                        {
                            AccountId = accountId,
                            Token = KeyGenUtils.ToKeyString(Google.Protobuf.ByteString.FromBase64(t))
                        });
                    }
                }
            }
            
            return all;
        }
        
        /// <summary>
        /// Keeps a run counter in PlayerPrefs so each start writes into its own folder: a stored 4
        /// becomes 5, giving result/test_5, and the first run ever gets test_1.
        /// </summary>
        private void InitResultFolder()
        {
            int lastTestNumber = 1;

            if (PlayerPrefs.HasKey("TestEnableCount"))
            {
                lastTestNumber = PlayerPrefs.GetInt("TestEnableCount") + 1;
            }

            PlayerPrefs.SetInt("TestEnableCount", lastTestNumber);

            TestCfg.PathResult = System.IO.Path.Combine(TestCfg.Path, "result", $"test_{lastTestNumber}");
            // If the folder already exists, for example after PlayerPrefs were cleared, it is
            // reused and no error is raised.
            if (!Directory.Exists(TestCfg.PathResult))
            {
                Directory.CreateDirectory(TestCfg.PathResult);
            }
        }

        /// <summary>
        /// Each device gets the same frame delta, and then the header text is refreshed.
        /// </summary>
        private void UpdateThis()
        {
            float deltaTime = Time.deltaTime;
            
            foreach (TestBotDevice testBotDevice in _devices)
            {
                testBotDevice.UpdateThis(deltaTime);
            }
            
            UpdateMainInfo();
        }
        
        private void UpdateMainInfo()
        {
            string mainData = GetMainData();
            _mainData.text = mainData;
        }

        /// <summary>
        /// Time.time is formatted as elapsed time, so 90.5 seconds shows as 00:01:30.5000. The
        /// settings summary, created/loaded device counts and the total player count follow.
        /// </summary>
        private string GetMainData()
        {
            string mainData =
                $"{TimeSpan.FromSeconds(Time.time):hh\\:mm\\:ss\\.ffff}\n" + TestCfg.Settings.ToMainString();
            mainData += $"\nDevices:{_devices.Count:N0}/{DevicesLoaded.Count:N0}";
            mainData += $"\nPlayers:{_devices.Sum(d => d.Players.Count):N0}";
            return mainData;
        }

        /// <summary>
        /// The order of steps sets the report layout: device counters and TCP stats first, then the
        /// header, player totals, the rate report and finally the current states.
        /// </summary>
        private void UpdateStats()
        {
            var result = new StringBuilder();
            var stats = CalculateStats();
            
            CalculateDeviceStats(result);

            var s = TotalStatsToString(stats);
            var res =  GetResultReport(stats);
            result.AppendLine(GetMainData());
            result.AppendLine(s);
            result.AppendLine(res);
            
            _playerStats.text = s;
            _gameResultStats.text = res;

            UpdatePlayerStates(result);
            
            if (TestCfg.Settings.FileDebug)
            {
                SaveDataFile(result);
            }
        }
        
        /// <summary>
        /// Files are named result_yyyyMMdd_HHmmss.txt, so two saves within the same second write to
        /// the same file.
        /// </summary>
        private void SaveDataFile(StringBuilder sb)
        {
            string folder = System.IO.Path.Combine(TestCfg.PathResult, "ResultLogs");
            string prefix = "result";
            
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            var timestamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            var filename = prefix + "_" + timestamp + ".txt";

            // N0 formatting can use a non-breaking space as the group separator in some cultures;
            // it is replaced with a plain space in the saved text.
            var text = sb.ToString().Replace('\u00A0', ' ');
            File.WriteAllText(System.IO.Path.Combine(folder, filename), text);
            
            // Only the ten newest reports by creation time are kept. A failed delete is printed to
            // the console and the loop moves on to the next file.
            var files = Directory.GetFiles(folder, prefix + "_*.txt")
                .Select(f => new FileInfo(f))
                .OrderByDescending(f => f.CreationTime)
                .ToList();

            if (files.Count > 10)
            {
                var oldFiles = files.Skip(10);
                foreach (var oldFile in oldFiles)
                {
                    try
                    {
                        oldFile.Delete();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("failed error " + oldFile.Name + ": " + e.Message);
                    }
                }
            }
        }

        private void UpdatePlayerStates(StringBuilder result)
        {
            string currentStatesStr = CollectCurrentStateStats();
            
            result.AppendLine(currentStatesStr);
            _playerStates.text = currentStatesStr;
        }
        
        /// <summary>
        /// Sums each key over all players that have Stats; players with null Stats are logged and
        /// skipped. Keys containing "PingMax" instead keep the largest positive value. Other keys
        /// containing "Ping" are averaged over the players whose value is positive. Example: values
        /// 100, 200 and 0 sum to 300, the count is 2, and the result is 150, using integer
        /// division.
        /// </summary>
        private Dictionary<string, long> CalculateStats()
        {
            var newStats = new Dictionary<string, long>();
            var sumValues = new Dictionary<string, long>();
            var countValues = new Dictionary<string, long>();
            var maxValues = new Dictionary<string, long>();
            
            foreach (TestBotDevice device in _devices)
            {
                foreach (TestBotPlayer testBotPlayer in device.Players)
                {
                    if (testBotPlayer.Stats == null)
                    {
                        Debug.LogError("Stats is NULL");
                        continue;
                    }

                    foreach (var testBotPlayerStat in testBotPlayer.Stats.Stats)
                    {
                        if (sumValues.ContainsKey(testBotPlayerStat.Key))
                        {
                            sumValues[testBotPlayerStat.Key] += testBotPlayerStat.Value;
                        }
                        else
                        {
                            sumValues[testBotPlayerStat.Key] = testBotPlayerStat.Value;
                        }

                        if (!testBotPlayerStat.Key.Contains("Ping") || testBotPlayerStat.Value <= 0)
                        {
                            continue;
                        }

                        if (testBotPlayerStat.Key.Contains("PingMax"))
                        {
                            if (maxValues.TryGetValue(testBotPlayerStat.Key, out long currentMax))
                            {
                                maxValues[testBotPlayerStat.Key] = Math.Max(currentMax, testBotPlayerStat.Value);
                            }
                            else
                            {
                                maxValues[testBotPlayerStat.Key] = testBotPlayerStat.Value;
                            }
                        }
                        else
                        {
                            if (countValues.ContainsKey(testBotPlayerStat.Key))
                            {
                                countValues[testBotPlayerStat.Key] += 1;
                            }
                            else
                            {
                                countValues[testBotPlayerStat.Key] = 1;
                            }
                        }
                    }
                }
            }

            foreach (var kvp in sumValues)
            {
                newStats[kvp.Key] = kvp.Value;
            }
            
            foreach (var kvp in countValues)
            {
                // Every key counted here was also summed above, so this lookup always finds an
                // entry.
                newStats[kvp.Key] = newStats[kvp.Key] / kvp.Value;
            }
            
            foreach (var kvp in maxValues)
            {
                newStats[kvp.Key] = kvp.Value;
            }
            
            return newStats;
        }
        
        /// <summary>
        /// Totals each device counter across all devices, lists them in ordinal key order, adds the
        /// TCP block, and sends the same text to _problemBets and the report.
        /// </summary>
        private Dictionary<string, long> CalculateDeviceStats(StringBuilder resultAll)
        {
            var newStats = new Dictionary<string, long>();
            
            var sb = new StringBuilder();
            
            foreach (TestBotDevice device in _devices)
            {
                foreach (var testBotPlayerStat in device.DeviceStats.Stats)
                {
                    if (newStats.ContainsKey(testBotPlayerStat.Key))
                    {
                        newStats[testBotPlayerStat.Key] += testBotPlayerStat.Value;
                    }
                    else
                    {
                        newStats[testBotPlayerStat.Key] = testBotPlayerStat.Value;
                    }
                }
            }

            foreach (var stat in newStats.OrderBy(k => k.Key, StringComparer.Ordinal))
            {
                sb.AppendLine($"{stat.Key}: {stat.Value:N0}");
            }
            
            InsertTcpStats(sb);
            
            resultAll.AppendLine(sb.ToString());
            _problemBets.text = sb.ToString();
            return newStats;
        }
        
        /// <summary>
        /// Each rate is a percentage and is 0 when its denominator is 0. The take rate divides by
        /// bets placed minus bets cancelled. Example: 200 placed, 20 cancelled and 150 taken give a
        /// cancel rate of 10.00% and a take rate of 83.33%. Wins of 950 on 1,000 bet give an RTP of
        /// 95.00%; jackpots of 30 and 20 raise RTP with JP to 100.00%.
        /// </summary>
        private string GetResultReport(Dictionary<string, long> stats)
        {
            long Get(string key) => stats.GetValueOrDefault(key, 0L);

            long placeSuccess = Get("PlaceBetSuccess");
            long luckyBets = Get("PlaceBetLucky");
            long sumBet = Get("PlaceBetSum");
            long cancelSuccess = Get("CancelBetSuccess");
            long takeSuccess = Get("TakeBetSuccess");
            long takeWin = Get("TakeBetWin");
            long jackpot = Get("EventJackpotSum");
            long jackpotGlobal = Get("EventJackpotGlobalSum");

            double cancelRate = placeSuccess > 0 ? (double)cancelSuccess / placeSuccess * 100.0 : 0;
            double takeRate = placeSuccess - cancelSuccess > 0 ? (double)takeSuccess / (placeSuccess - cancelSuccess) * 100.0 : 0;
            double betRtp = sumBet > 0 ? (double)takeWin / sumBet * 100.0 : 0;

            long winWithJackpot = takeWin + jackpot + jackpotGlobal;
            double rtpWithJp = sumBet > 0 ? (double)winWithJackpot / sumBet * 100.0 : 0;

            double luckyRate = placeSuccess > 0 ? (double)luckyBets / placeSuccess * 100.0 : 0;

            var sb = new StringBuilder();
            sb.Append("Bet Lucky: ").AppendFormat("{0:F2}%", luckyRate).AppendLine();
            sb.Append("Bet Take: ").AppendFormat("{0:F2}%", takeRate).AppendLine();
            sb.Append("Bet Cancel: ").AppendFormat("{0:F2}%", cancelRate).AppendLine();
            sb.Append("BET RTP: ").AppendFormat("{0:F2}%", betRtp).AppendLine();
            sb.Append("RTP with JP: ").AppendFormat("{0:F2}%", rtpWithJp).AppendLine();

            return sb.ToString();
        }

        /// <summary>
        /// Adds TextMeshPro color tags. The first matching rule wins: "ErrorBalance" is yellow, the
        /// exact red keys are red, "Lucky" is green and "Ping" is blue.
        /// </summary>
        private string TotalStatsToString(Dictionary<string, long> stats)
        {
            var sb = new StringBuilder();
            
            foreach (var stat in stats.OrderBy(k => k.Key, StringComparer.Ordinal))
            {
                if (stat.Key.Contains("ErrorBalance"))
                {
                    sb.AppendLine($"<color=yellow>{stat.Key}: {stat.Value:N0}</color>");
                }
                else if (_highlightKeysRed.Contains(stat.Key))
                {
                    sb.AppendLine($"<color=red>{stat.Key}: {stat.Value:N0}</color>");
                }
                else if (stat.Key.Contains("Lucky"))
                {
                    sb.AppendLine($"<color=green>{stat.Key}: {stat.Value:N0}</color>");
                }
                else if (stat.Key.Contains("Ping"))
                {
                    sb.AppendLine($"<color=blue>{stat.Key}: {stat.Value:N0}</color>");
                }
                else
                {
                    sb.AppendLine($"{stat.Key}: {stat.Value:N0}");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Groups players by the NameAction of their "CurrentState" timed entry, measuring time
        /// from TimeStart to DateTime.UtcNow. For each state it counts players and records the
        /// total and longest durations.
        /// </summary>
        private string CollectCurrentStateStats()
        {
            var currentStateMap = new Dictionary<string, StateStats>();

            foreach (TestBotDevice device in _devices)
            {
                foreach (TestBotPlayer player in device.Players)
                {
                    if (player.Stats != null &&
                        player.Stats.TimedStats.TryGetValue("CurrentState", out var timedAction))
                    {
                        TimeSpan duration = DateTime.UtcNow - timedAction.TimeStart;

                        if (!currentStateMap.TryGetValue(timedAction.NameAction, out var data))
                        {
                            data = new StateStats();
                            currentStateMap[timedAction.NameAction] = data;
                        }

                        data.Count++;
                        data.Total += duration;
                        if (duration > data.Max)
                        {
                            data.Max = duration;
                        }
                    }
                }
            }

            foreach (var state in currentStateMap.Keys)
            {
                _allStates.TryAdd(state, new StateStats());
            }

            var result = new StringBuilder();
            
            foreach (var kvp in _allStates)
            {
                if (currentStateMap.TryGetValue(kvp.Key, out var val))
                {
                    // Names are padded to 10 characters and counts to 4. The mm:ss.ff format shows
                    // only the minutes part, so 75 seconds prints as 01:15.00 and times of an hour
                    // or more wrap.
                    result.AppendLine($"{kvp.Key,-10} {val.Count,-4} max={val.Max:mm\\:ss\\.ff}, avg={val.Average:mm\\:ss\\.ff}");
                }
                else
                {
                    result.AppendLine($"{kvp.Key,-10} {0,-4} max=00:00.00, avg=00:00.00");
                }
            }
            
            return result.ToString();
        }

        /// <summary>
        /// Devices with no TcpStats are left out, and nothing is appended when none have any. Ping
        /// lines average the per-device averages and per-device maxima, while the Max lines take
        /// the highest value across devices. Long traffic averages use integer division, so 1,000
        /// bytes over 3 devices shows 333.
        /// </summary>
        private void InsertTcpStats(StringBuilder sb)
        {
            var deviceStats = _devices.Select(d => d.TcpStats).Where(s => s != null).ToList();
            int count = deviceStats.Count;
            if (count == 0) return;

            int transportConnected = deviceStats.Sum(s => s.TransportConnected);
            int transportDisconnected = deviceStats.Sum(s => s.TransportDisconnected);
            
            double pingResponse = deviceStats.Average(s => s.PingResponse.AveragePing);
            double pingComplete = deviceStats.Average(s => s.PingComplete.AveragePing);
            
            double pingResponseMaxAvgMax = deviceStats.Average(s => s.PingResponse.MaxPing);
            double pingCompleteMaxAvgMax = deviceStats.Average(s => s.PingComplete.MaxPing);
            
            int pingResponseMax = deviceStats.Max(s => s.PingResponse.MaxPing);
            int pingCompleteMax = deviceStats.Max(s => s.PingComplete.MaxPing);
                
            // The size averages are rounded to the nearest integer before printing.
            int requestSizeAverage = (int)Math.Round(deviceStats.Average(s => s.RequestSizeHandler.AverageSize));
            int requestSizeMax = deviceStats.Max(s => s.RequestSizeHandler.MaxSize);

            int responseSizeAverage = (int)Math.Round(deviceStats.Average(s => s.ResponseSizeHandler.AverageSize));
            int responseSizeMax = deviceStats.Max(s => s.ResponseSizeHandler.MaxSize);
            
            int responseNoTrxSizeAverage = (int)Math.Round(deviceStats.Average(s => s.ResponseSizeNoTrxHandler.AverageSize));
            int responseNoTrxSizeMax = deviceStats.Max(s => s.ResponseSizeNoTrxHandler.MaxSize);

            long sent30s = deviceStats.Sum(s => s.SentTraffic.Bytes);
            long recv30s = deviceStats.Sum(s => s.ReceivedTraffic.Bytes);
            
            double sentPerSec = deviceStats.Sum(s => s.SentTraffic.BytesPerSecond);
            double recvPerSec = deviceStats.Sum(s => s.ReceivedTraffic.BytesPerSecond);
            
            long sentTotal = deviceStats.Sum(s => s.SentTraffic.TotalBytes);
            long recvTotal = deviceStats.Sum(s => s.ReceivedTraffic.TotalBytes);

            sb
                .Append("TransportConnected: ").Append(transportConnected.ToString("N0")).AppendLine()
                .Append("TransportDisconnected: ").Append(transportDisconnected.ToString("N0")).AppendLine()
                .Append("PingResponse: ").Append(pingResponse.ToString("N0")).AppendLine()
                .Append("PingComplete: ").Append(pingComplete.ToString("N0")).AppendLine()
                .Append("PingResponseMaxAvg: ").Append(pingResponseMaxAvgMax.ToString("N0")).AppendLine()
                .Append("PingCompleteMaxAvg: ").Append(pingCompleteMaxAvgMax.ToString("N0")).AppendLine()
                .Append("PingResponseMax: ").Append(pingResponseMax.ToString("N0")).AppendLine()
                .Append("PingCompleteMax: ").Append(pingCompleteMax.ToString("N0")).AppendLine()
                .Append("RequestSizeAverage: ").Append(requestSizeAverage.ToString("N0")).AppendLine()
                .Append("RequestSizeMax: ").Append(requestSizeMax.ToString("N0")).AppendLine()
                .Append("ResponseSizeAverage: ").Append(responseSizeAverage.ToString("N0")).AppendLine()
                .Append("ResponseSizeMax: ").Append(responseSizeMax.ToString("N0")).AppendLine()
                .Append("ResponseNoTrxSizeAverage: ").Append(responseNoTrxSizeAverage.ToString("N0")).AppendLine()
                .Append("ResponseNoTrxSizeMax: ").Append(responseNoTrxSizeMax.ToString("N0")).AppendLine()
                .Append("AVG Sent 30s: ").Append((sent30s / count).ToString("N0")).AppendLine()
                .Append("AVG Sent window/s.: ").Append((sentPerSec / count).ToString("N0")).AppendLine()
                .Append("AVG Sent total: ").Append((sentTotal / count).ToString("N0")).AppendLine()
                .Append("AVG Received 30s: ").Append((recv30s / count).ToString("N0")).AppendLine()
                .Append("AVG Received window/s.: ").Append((recvPerSec / count).ToString("N0")).AppendLine()
                .Append("AVG Received total: ").Append((recvTotal / count).ToString("N0")).AppendLine()
                .Append("TOTAL Sent 30s: ").Append(sent30s.ToString("N0")).AppendLine()
                .Append("TOTAL Sent window/s.: ").Append(sentPerSec.ToString("N0")).AppendLine()
                .Append("TOTAL Sent total: ").Append(sentTotal.ToString("N0")).AppendLine()
                .Append("TOTAL Received 30s: ").Append(recv30s.ToString("N0")).AppendLine()
                .Append("TOTAL Received window/s.: ").Append(recvPerSec.ToString("N0")).AppendLine()
                .Append("TOTAL Received total: ").Append(recvTotal.ToString("N0")).AppendLine();
        }
        
        
        
        private class StateStats
        {
            public int Count;
            public TimeSpan Max;
            public TimeSpan Total;
            /// <summary>
            /// Returns the total divided by the count, or zero for an empty state; 3 players
            /// totaling 9 seconds average 3 seconds.
            /// </summary>
            public TimeSpan Average => Count > 0 ? TimeSpan.FromTicks(Total.Ticks / Count) : TimeSpan.Zero;

            /// <summary>
            /// Zeroes all three fields, after which Average returns TimeSpan.Zero.
            /// </summary>
            public void Reset()
            {
                Count = 0;
                Max = TimeSpan.Zero;
                Total = TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Writes the current TestCfg settings out through TestCfg.SaveSettings.
        /// </summary>
        private void CreateSettingFile()
        {
            TestCfg.SaveSettings();
        }
    }
}
