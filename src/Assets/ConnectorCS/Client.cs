/*
 * Wraps a WebClient for GET requests that return JSON. A caller sets uri, may call Encode and
 * Query, then calls Connection, which downloads the body into result. The Result overloads
 * re-parse that stored text with SimpleJSON on every call and pull out one field by key or index.
 * They only return data after a Connection that stored a non-empty body. Connection and Result
 * report problems as plain strings, not exceptions.
 */
using UnityEngine;
using System.Net;
using System.Text;
using SimpleJSON;
using System;

namespace _Connector
{
    public class Client {

        /// <summary>
        /// One WebClient per Client, so parameters added through Query stay on every later download
        /// made by this instance.
        /// </summary>
        WebClient client = new WebClient();

        public string result { get; set; }
        public string uri { get; set; }

        public Client () {
            Start();
        }

        /// <summary>
        /// A plain private method called from the constructor, not a Unity callback, since Client
        /// is not a MonoBehaviour. Clearing WebRequest.DefaultWebProxy changes the default for
        /// every WebRequest in the process, not only this client.
        /// </summary>
        void Start () {

            client.Proxy = null;
            WebRequest.DefaultWebProxy = null;
        }

        public void Encode()
        {
            client.Encoding = Encoding.UTF8;
        }

        public void Query (string name, string value)
        {
            client.QueryString.Add(name, value);
        }

        public string Connection()
        {
            if (string.IsNullOrEmpty(uri))
            {
                return "You didn't give any URI.. :( ";
            }

            try
            {
                // DownloadString blocks until the whole body arrives, so a caller on the main
                // thread waits for the server.
                result = client.DownloadString(uri);
                if (string.IsNullOrEmpty(result))
                {
                    Debug.Log("NoRsponse");
                    return "No response found.. :( ";
                }
                else
                {
                    Debug.Log(result);
                    var N = JSON.Parse(result);
                    return "Connection establish.. :) ";
                }

            }
            catch (WebException ex)
            {
                // A 404 gets its own message. Other protocol errors, connection failures and any
                // other WebException status all end in the same generic message, and result keeps
                // its previous value.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    if (((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.NotFound)
                    {
                        return "Error 404";
                    }
                }
                else if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    return "Web Exception";
                }
            }
            return "Web Exception";
        }

        public string Result(string name, string value)
        {
            if (string.IsNullOrEmpty(result))
            {
                return "Pls.. Do query first.. :( ";
            }

            // For {"a":{"b":"x"}}, Result("a","b") gives "x"; SimpleJSON converts the node to a
            // string.
            var N = JSON.Parse(result);
            return N[name][value];

        }

        public string Result(string name, int value)
        {
            
            if (string.IsNullOrEmpty(result))
            {
                return "Pls.. Do query first.. :( ";
            }

            var N = JSON.Parse(result);
            return N[name][value];
        }


        public void LogResult()
        {
            if (string.IsNullOrEmpty(result))
            {
                Debug.Log("Pls.. Do query first.. :( ");
            }
            Debug.Log(result);
        }

        public string Result(string name)
        {
            // Unlike the two-key overloads, these return the text "Null" when nothing was
            // downloaded, so a caller comparing against "1" or "ok" sees a mismatch.
            if (string.IsNullOrEmpty(result))
            {
                return "Null";
            }
            var N = JSON.Parse(result);
            string value = N[name];
            Debug.Log("string one" + value);
            return value;
        }

        public string Result (int name)
        {
            if (string.IsNullOrEmpty(result))
            {
                return "Null";
            }
            var N = JSON.Parse(result);
            string value = N[name];
            Debug.Log("Value is here : " + value);
            return value;
        }

        public string Result (int sequence, string name)
        {
            if (string.IsNullOrEmpty(result))
            {
                return "Null";
            }
            var N = JSON.Parse(result);
            return N[sequence][name];
        }
    }
}
