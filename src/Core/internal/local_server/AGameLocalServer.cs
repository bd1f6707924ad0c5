using System;
using SolreTec.Common.Internal.Client;
using UnityEngine;
using ZalmeNo.Internal.Proto.Cylarel;

namespace SolreTec.Common.Internal.LocalServer
{
    // The players' balances of a local server: every place (the seats 1..8, and 0 that bots count from) starts with StartBalance.
    public class LocalBalances
    {
        public const int Seats = 8;
        public const ulong StartBalance = 100000;

        public GameDataHoldRuntime<uint, PBalance> Balances { get; } = new GameDataHoldRuntime<uint, PBalance>();

        public LocalBalances()
        {
            for (uint place = 0; place <= Seats; place++)
            {
                Balances.SaveData(place, new PBalance {Place = place, Value = StartBalance});
            }
        }

        public void ChangeBalance(uint place, long delta)
        {
            var balance = Balances.LoadData(place);
            balance.Value = (ulong)Math.Max(0, (long)balance.Value + delta);
        }
    }

    // A game server inside the program (demo mode): answers requests and pushes events; the active one is Instance.
    public abstract class AGameLocalServer : MonoBehaviour
    {
        public static AGameLocalServer Instance { get; private set; }

        public LocalBalances Balances = new LocalBalances();
        public Action<PClientResponse> OnReceiveEvent;

        protected virtual void Awake()
        {
            Instance = this;
        }

        protected virtual void Update()
        {
        }

        public abstract PClientResponse RequestHandle(PClientRequest request);
    }
}
