/*
 * Marks a web method so the SOAP pipeline attaches TraceExtension, the type ExtensionType returns;
 * Priority and Filename, which defaults to "log.txt", can be set in the attribute usage.
 */
using System;
using System.Xml.Serialization;

namespace csSOAPExtension
{
    [AttributeUsage(AttributeTargets.Method)]
    public class TraceExtensionAttribute : System.Web.Services.Protocols.SoapExtensionAttribute
    {
        private int priority;

        public override Type ExtensionType { get { return typeof(TraceExtension); } }
        public override int Priority { get { return priority; } set { priority = value; } }
        public string  Filename { get { return filename; } set { filename = value; } }
       
        private string filename = "log.txt";

     }
}
