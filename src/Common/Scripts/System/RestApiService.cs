/*
 * Sends GET and POST requests with UnityWebRequest to a base URL plus an endpoint path and exposes
 * each one as a UniRx observable. The public observable methods wrap the IEnumerator overloads
 * with Observable.FromCoroutine, so the request runs as a coroutine once it is subscribed. Each
 * coroutine adds the stored headers and waits for the send. It then emits the body text or the
 * request once and completes, or it reports the error text through OnError. The generic overloads
 * map the body through JsonUtility.FromJson.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using org.ElvoMex.Core;
using UniRx;
using UnityEngine;
using UnityEngine.Networking;

namespace SolreTec.Common.SystemSrc
{

    public class RestApiService
    {
        private string _baseUrl;
        private Dictionary<string, string> _headers;

        /// <summary>
        /// The headers dictionary is kept by reference and applied to every request.
        /// </summary>
        public RestApiService(string baseUrl, Dictionary<string, string> headers)
        {
            _baseUrl = baseUrl;
            _headers = headers;
        }

        public IObservable<string> Get(string point) {
            return Observable.FromCoroutine<string>((observer, cancel) => Get(point, observer));
        }
        
        public IObservable<string> Post(string point, string json) {
            return Observable.FromCoroutine<string>((observer, cancel) => Post(point, json, observer));
        }
        
        /// <summary>
        /// Emits the finished UnityWebRequest instead of its text, so callers can read the status
        /// code or headers. The observer type in the lambda selects the third Post overload.
        /// </summary>
        public IObservable<UnityWebRequest> PostRaw(string point, string json) {
            return Observable.FromCoroutine<UnityWebRequest>((observer, cancel) => Post(point, json, observer));
        }
        
        /// <summary>
        /// JsonUtility needs a JSON object whose keys match the field names of T, so a top-level
        /// array cannot be parsed this way.
        /// </summary>
        public IObservable<T> Get<T>(string point) {
            return Get(point).Select(JsonUtility.FromJson<T>);
        }
        
        public IObservable<T> Post<T>(string point, string json) {
            return Post(point, json).Select(JsonUtility.FromJson<T>);
        }

        public IEnumerator Get(string point, IObserver<string> observer) {
            // The path is appended as it is, with no separator, so each point carries its own
            // leading slash, as in "/ping".
            string url = _baseUrl + point;
            Log.Debug("GET " + url);

            // UnityWebRequest.Get supplies its own download handler, so unlike the POST methods
            // none is assigned here.
            UnityWebRequest request = UnityWebRequest.Get(url);
            foreach (var header in _headers) {
                request.SetRequestHeader(header.Key, header.Value);
            }

            yield return request.SendWebRequest();

            // HTTP error statuses give ProtocolError rather than Success, so they also end in
            // OnError with the error text and no body is emitted.
            if (request.result == UnityWebRequest.Result.Success) {
                
                Log.Debug("GET RESPONSE " + request.downloadHandler.text);
                observer.OnNext(request.downloadHandler.text);
                observer.OnCompleted();
            }
            else {
                observer.OnError(new Exception(request.error));
            }
        }
        
        public IEnumerator Post(string point, string json, IObserver<string> observer) {
            string url = _baseUrl + point;
            
            Log.Debug("POST " + url + " content length=" + json?.Length);
            
            UnityWebRequest request = new UnityWebRequest(url, "POST");
            
            // The JSON string is sent as raw UTF-8 bytes, and the content type comes only from the
            // stored headers.
            var bodyRaw = Encoding.UTF8.GetBytes(json);
            request.uploadHandler = new UploadHandlerRaw(bodyRaw);
            request.downloadHandler = new DownloadHandlerBuffer();
            
            foreach (var header in _headers) {
                request.SetRequestHeader(header.Key, header.Value);
            }

            yield return request.SendWebRequest();

            if (request.result == UnityWebRequest.Result.Success) {
                
                Log.Debug("POST RESPONSE " + request.downloadHandler.text);
                observer.OnNext(request.downloadHandler.text);
                observer.OnCompleted();
            }
            else {
                observer.OnError(new Exception(request.error));
            }
        }
        
        /// <summary>
        /// Follows the same flow as the string Post, and only the emitted value differs.
        /// </summary>
        public IEnumerator Post(string point, string json, IObserver<UnityWebRequest> observer) {
            string url = _baseUrl + point;
            Log.Debug("POST " + url + " content length=" + json?.Length);

            UnityWebRequest request = new UnityWebRequest(url, "POST");
            
            var bodyRaw = Encoding.UTF8.GetBytes(json);
            request.uploadHandler = new UploadHandlerRaw(bodyRaw);
            request.downloadHandler = new DownloadHandlerBuffer();
            
            foreach (var header in _headers) {
                request.SetRequestHeader(header.Key, header.Value);
            }

            yield return request.SendWebRequest();

            if (request.result == UnityWebRequest.Result.Success) {
                
                Log.Debug("POST RESPONSE " + request.downloadHandler.text);
                observer.OnNext(request);
                observer.OnCompleted();
            }
            else {
                observer.OnError(new Exception(request.error));
            }
        }
    }
}
