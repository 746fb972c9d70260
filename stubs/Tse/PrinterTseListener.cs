// Emulated printer with a TSE: a listener on 127.0.0.1 that answers one JSON request per line
// ({"function": ..., "input": {...}}) with {"result": ..., "function": ..., "output": {...}}.
// The result is "EXECUTION_OK", "TSE1_ERROR_<device error>" or "OTHER_ERROR_<printer error>".
// The printer keeps a secret key; a host must authenticate with it before TSE commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace Stubs.Tse
{
    public sealed class PrinterTseListener : IDisposable
    {
        private readonly TcpListener m_Listener;
        private readonly TseDevice m_Device;
        private string m_SecretKey;

        /// <summary>Starts the printer on 127.0.0.1 (port 0 = any free port) with its TSE in the folder.</summary>
        public PrinterTseListener(string folder, int port = 0)
        {
            m_Device = TseDevice.Open(folder, true);
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)m_Listener.LocalEndpoint).Port;

        public void Dispose()
        {
            m_Listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream(), new UTF8Encoding(false)))
            using (var writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true })
            {
                bool hostAuthenticated = false;
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        JsonObject request = JsonNode.Parse(line).AsObject();
                        string function = (string)request["function"];
                        JsonObject input = request["input"] as JsonObject ?? new JsonObject();
                        var response = new JsonObject { ["function"] = function };
                        try
                        {
                            response["output"] = Execute(function, input, ref hostAuthenticated);
                            response["result"] = "EXECUTION_OK";
                        }
                        catch (TseDeviceException ex)
                        {
                            response["result"] = "TSE1_ERROR_" + Wormapi.WormError.swigToEnum(ex.Code).Name.Substring("WORM_ERROR_".Length);
                            if (ex.RemainingRetries.HasValue)
                            {
                                response["output"] = new JsonObject { ["remainingRetries"] = ex.RemainingRetries.Value };
                            }
                        }
                        catch (PrinterException ex)
                        {
                            response["result"] = "OTHER_ERROR_" + ex.Message;
                        }

                        writer.WriteLine(response.ToJsonString());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private sealed class PrinterException : Exception
        {
            public PrinterException(string code) : base(code)
            {
            }
        }

        private static int User(JsonObject input)
        {
            return (string)input["userId"] == "Administrator" ? TseDevice.UserAdmin : (string)input["userId"] == "TimeAdministrator" ? TseDevice.UserTimeAdmin : TseDevice.UserUnauthenticated;
        }

        private static byte[] Text(JsonObject input, string name)
        {
            string value = (string)input[name];
            return value == null ? null : Encoding.UTF8.GetBytes(value);
        }

        private JsonObject Execute(string function, JsonObject input, ref bool hostAuthenticated)
        {
            switch (function)
            {
                case "GetStorageInfo":
                    return StorageInfo();
                case "RegisterSecretKey":
                    if (m_SecretKey != null && !hostAuthenticated)
                    {
                        throw new PrinterException("HOST_AUTHENTICATION_FAILED");
                    }

                    m_SecretKey = (string)input["secretKey"];
                    return new JsonObject();
                case "AuthenticateHost":
                    hostAuthenticated = m_SecretKey != null && (string)input["secretKey"] == m_SecretKey;
                    if (!hostAuthenticated)
                    {
                        throw new PrinterException("HOST_AUTHENTICATION_FAILED");
                    }

                    return new JsonObject();
                case "DeauthenticateHost":
                    hostAuthenticated = false;
                    return new JsonObject();
            }

            if (!hostAuthenticated)
            {
                throw new PrinterException("HOST_AUTHENTICATION_FAILED");
            }

            switch (function)
            {
                case "SetUp":
                    m_Device.Setup(Array.Empty<byte>(), Text(input, "puk"), Text(input, "adminPin"), Text(input, "timeAdminPin"), null);
                    return new JsonObject();
                case "SetUpForPrinter":
                    m_Device.RegisterClient("Printer-" + Convert.ToHexString(m_Device.SerialNumber).Substring(0, 8));
                    return new JsonObject();
                case "AuthenticateUser":
                    m_Device.Login(User(input), Text(input, "pin"));
                    return new JsonObject();
                case "LogOut":
                    m_Device.Logout(User(input));
                    return new JsonObject();
                case "ChangePin":
                    m_Device.ChangePin(User(input), Text(input, "oldPin"), Text(input, "newPin"));
                    return new JsonObject();
                case "UnblockUser":
                    m_Device.Unblock(User(input), Text(input, "puk"), Text(input, "newPin"));
                    return new JsonObject();
                case "ChangePuk":
                    m_Device.ChangePuk(Text(input, "oldPuk"), Text(input, "newPuk"));
                    return new JsonObject();
                case "UpdateTime":
                    m_Device.UpdateTime((long)input["newDateTime"]);
                    return new JsonObject();
                case "RunTSESelfTest":
                    m_Device.RunSelfTest(null);
                    return new JsonObject();
                case "RegisterClient":
                    m_Device.RegisterClient((string)input["clientId"]);
                    return new JsonObject();
                case "StartTransaction":
                    return Response(m_Device.StartTransaction((string)input["clientId"], Text(input, "processData"), (string)input["processType"]));
                case "FinishTransaction":
                    return Response(m_Device.FinishTransaction((string)input["clientId"], (long)input["transactionNumber"], Text(input, "processData"), (string)input["processType"]));
                case "GetStartedTransactionList":
                    return new JsonObject { ["startedTransactionNumberList"] = new JsonArray(m_Device.ListStartedTransactions().Select(n => (JsonNode)n).ToArray()) };
                case "Export":
                    return new JsonObject { ["exportData"] = Convert.ToBase64String(m_Device.ExportTarFilteredTime((long)input["startDate"], (long)input["endDate"], null)) };
                case "FactoryReset":
                    m_Device.FactoryReset();
                    return new JsonObject();
                default:
                    throw new PrinterException("UNKNOWN_FUNCTION");
            }
        }

        private JsonObject StorageInfo()
        {
            return new JsonObject
            {
                ["tseInformation"] = new JsonObject
                {
                    ["serialNumber"] = Convert.ToBase64String(m_Device.SerialNumber),
                    ["tseInitializationState"] = m_Device.IsDecommissioned ? "DECOMMISSIONED" : m_Device.IsInitialized ? "INITIALIZED" : "UNINITIALIZED",
                    ["tsePublicKey"] = Convert.ToBase64String(m_Device.PublicKey),
                    ["signatureAlgorithm"] = TseDevice.SignatureAlgorithm,
                    ["logTimeFormat"] = TseDevice.LogTimeFormat,
                    ["formFactor"] = TseDevice.FormFactor,
                    ["certificate"] = Convert.ToBase64String(m_Device.Certificate),
                    ["createdSignatures"] = m_Device.CreatedSignatures,
                    ["maxSignatures"] = TseDevice.MaxSignatures,
                    ["timeUntilNextSelfTest"] = m_Device.TimeUntilNextSelfTest,
                },
            };
        }

        private static JsonObject Response(TseTransactionResponse response)
        {
            return new JsonObject
            {
                ["transactionNumber"] = response.TransactionNumber,
                ["signatureCounter"] = response.SignatureCounter,
                ["logTime"] = response.LogTime,
                ["serialNumber"] = Convert.ToBase64String(response.SerialNumber),
                ["signature"] = Convert.ToBase64String(response.Signature),
            };
        }
    }
}
