// Stand-in for the vendor framework: marks a request type with its HTTP method and its path (Api)
// under the service's host.
using System;

namespace Sytazo.Net.Http
{
    /// <summary>
    /// The method and path of a request type, e.g. [Request(RequestMethod.Get, "class/list")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequestAttribute : Attribute
    {
        public RequestAttribute(RequestMethod requestMethod, string api)
        {
            RequestMethod = requestMethod;
            Api = api;
        }

        public RequestMethod RequestMethod { get; }

        public string Api { get; }
    }

    public enum RequestMethod
    {
        Get,
        Post
    }
}
