// Stand-in for the Unity engine's WWW and WWWForm: a real HTTP GET, or a form POST, made with
// HttpClient (which honours the http_proxy environment variable). The request starts at once;
// `yield return www` resumes the coroutine when it is done.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));
    }

    public sealed class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> reply;

        public WWW(string url) { reply = Fetch(url, null); }
        public WWW(string url, WWWForm form) { reply = Fetch(url, form); }

        // The reply body; empty when the request failed.
        public string text => reply.Result;

        internal void Wait() => reply.Wait();

        static async Task<string> Fetch(string url, WWWForm form)
        {
            try
            {
                var response = form == null ? await client.GetAsync(url)
                    : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[www] " + url + ": " + e.Message);
                return "";
            }
        }
    }
}

// src/ imports UnityEngine.Networking but uses nothing from it; the namespace needs a type to exist.
namespace UnityEngine.Networking { internal static class Placeholder { } }
