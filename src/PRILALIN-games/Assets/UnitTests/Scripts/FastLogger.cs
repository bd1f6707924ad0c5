using System;
using System.IO;
using System.Threading;

namespace SolreTec.TestBots
{
    // One line per request and response of every bot (account, token, place, tag), written through a buffer
    // that is flushed each second; to <TestCfg.PathResult>/requests.log unless another file is given.
    public class FastLogger
    {
        private readonly StreamWriter _writer;
        private readonly Timer _flush;

        public FastLogger(string path)
        {
            path ??= Path.Combine(TestCfg.PathResult, "requests.log");
            _writer = new StreamWriter(new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            _flush = new Timer(_ => Flush(), null, 1000, 1000);
        }

        public void Info(int accountId, string tokenHex, int placeId, string tag)
        {
            lock (_writer)
            {
                _writer.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {accountId} {tokenHex} {placeId} {tag}");
            }
        }

        private void Flush()
        {
            lock (_writer)
            {
                _writer.Flush();
            }
        }
    }
}
