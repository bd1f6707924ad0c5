/*
 * Client for a local HTTP service that scans, joins and leaves WiFi networks and checks
 * connectivity. The first MonoBehaviour instance registers itself as the static Instance and owns
 * a RestApiService built from BaseUrl with a JSON content-type header. Each method returns an
 * observable for one endpoint, and JsonUtility parses the bodies into the serializable classes
 * below. A request runs only when its observable is subscribed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;

namespace SolreTec.Common.SystemSrc
{
    public class WiFiApiClient : MonoBehaviour
    {
        /// <summary>
        /// Read only when the first instance wakes, so changing it later does not affect the
        /// service already built.
        /// </summary>
        public static string BaseUrl = "http://127.0.0.1:8081/api/v1";

        public static WiFiApiClient Instance { get; private set; }
        private RestApiService _restApiService;

        private void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                _restApiService = new RestApiService(BaseUrl, new Dictionary<string, string> { { "Content-Type", "application/json" } });
            }
            else
            {
                // A second client destroys its whole GameObject, so only the first one keeps a
                // service.
                Destroy(gameObject);
            }
        }

        private void OnDestroy()
        {
            // Clears Instance only when this object holds it, so destroying a duplicate leaves the
            // live client registered.
            if (Instance == this)
            {
                Instance = null;
            }
        }

        public IObservable<List<WiFiNetwork>> ScanWiFiNetworks() {
                return _restApiService.Get("/wifi/scan").Select(res => {
                    // An empty body gives an empty list rather than an error.
                    if (string.IsNullOrEmpty(res)) return new List<WiFiNetwork>();
                    // JsonUtility cannot read a top-level array, so the body is wrapped in an
                    // object with an "Array" field matching WiFiNetworkList. For example,
                    // [{"SSID":"x"}] becomes {"Array":[{"SSID":"x"}]}.
                    var networks = JsonUtility.FromJson<WiFiNetworkList>("{\"Array\":" + res + "}").Array;
                    return networks.ToList();
                });
            }

        public IObservable<string> ConnectToWiFi(WiFiConnectRequest connectRequest) {
            // Returns the raw response text rather than a parsed object.
            return _restApiService.Post("/wifi/connect", JsonUtility.ToJson(connectRequest));
        }

        public IObservable<NetConnectResponse> ConnectViaWps() {
            return _restApiService.Get<NetConnectResponse>("/wifi/wps");
        }

        public IObservable<NetConnectResponse> Disconnect() {
            
            return _restApiService.Get<NetConnectResponse>("/wifi/disconnect");
        }

        public IObservable<WiFiConnection> GetCurrentConnection() {
            return _restApiService.Get<WiFiConnection>("/wifi/");
        }
        
        public IObservable<NetConnectResponse> CheckConnection() {
            return _restApiService.Get<NetConnectResponse>("/check");
        }

        public IObservable<NetConnectResponse> Ping() {
            return _restApiService.Get<NetConnectResponse>("/ping");
        }
    }
    
    [Serializable]
    public class WiFiNetwork
    {
        /// <summary>
        /// JsonUtility matches field names exactly, so these PascalCase fields need PascalCase keys
        /// in the scan response, while WiFiConnection expects lowercase keys.
        /// </summary>
        public string SSID;
        public int SignalStrength;
        public string Security;
        public string BSSID;
        public bool Connected;
    }
    
    [Serializable]
    public class WiFiNetworkList
    {
        public WiFiNetwork[] Array;
    }

    [Serializable]
    public class WiFiConnection
    {
        public string ssid;
        public int signalStrength;
        public string ipAddress;
        public string macAddress;
    }

    [Serializable]
    public class WiFiConnectRequest
    {
        public string ssid;
        public string password;

        public WiFiConnectRequest(string ssid, string password) {
            this.ssid = ssid;
            this.password = password;
        }
    }

    [Serializable]
    public class NetConnectResponse
    {
        public string status;
        public string message;
    }
}
