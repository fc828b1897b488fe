using System;
using System.IO;
using System.Web.Services.Protocols;

namespace csSOAPExtension
{
    /// <summary>
    /// Writes every SOAP request and response of a web method that carries a
    /// TraceExtensionAttribute to the attribute's Filename.
    /// </summary>
    public class TraceExtension : SoapExtension
    {
        private Stream oldStream;
        private Stream newStream;
        private string filename;

        /// <summary>
        /// The message passes through newStream, so it can be read before it goes on.
        /// </summary>
        public override Stream ChainStream(Stream stream)
        {
            oldStream = stream;
            newStream = new MemoryStream();
            return newStream;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return ((TraceExtensionAttribute)attribute).Filename;
        }

        public override object GetInitializer(Type WebServiceType)
        {
            return WebServiceType.FullName + ".log";
        }

        public override void Initialize(object initializer)
        {
            filename = (string)initializer;
        }

        public override void ProcessMessage(SoapMessage message)
        {
            switch (message.Stage)
            {
                case SoapMessageStage.AfterSerialize:
                    WriteOutput(message);
                    break;
                case SoapMessageStage.BeforeDeserialize:
                    WriteInput(message);
                    break;
            }
        }

        /// <summary>
        /// The serialized outgoing message is logged, then copied on to the network stream.
        /// </summary>
        private void WriteOutput(SoapMessage message)
        {
            newStream.Position = 0;
            WriteMessage(message is SoapServerMessage ? "SoapResponse" : "SoapRequest", newStream);
            Copy(newStream, oldStream);
        }

        /// <summary>
        /// The incoming message is copied from the network stream, logged, and handed on for
        /// deserialization.
        /// </summary>
        private void WriteInput(SoapMessage message)
        {
            Copy(oldStream, newStream);
            newStream.Position = 0;
            WriteMessage(message is SoapServerMessage ? "SoapRequest" : "SoapResponse", newStream);
        }

        /// <summary>
        /// Leaves aBericht at its start, ready to be read on.
        /// </summary>
        private void WriteMessage(string aSoort, Stream aBericht)
        {
            string sBericht = new StreamReader(aBericht).ReadToEnd();
            aBericht.Position = 0;
            using (StreamWriter w = new StreamWriter(filename, true))
            {
                w.WriteLine("-----" + aSoort + " at " + DateTime.Now);
                w.WriteLine(sBericht);
            }
        }

        private static void Copy(Stream from, Stream to)
        {
            TextReader reader = new StreamReader(from);
            TextWriter writer = new StreamWriter(to);
            writer.Write(reader.ReadToEnd());
            writer.Flush();
        }
    }
}
