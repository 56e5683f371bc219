// Stand-in for the management service: the system-info plugin's requests. See ServiceState.cs.
// A host scan ends at once: it reads this machine (there is no agent to ask) together with what the
// state holds for the host, and keeps the result per host; each SP*Get*Info answers its section.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml;
using Norravo.DRANENEX.Shared.Entities;

namespace ManagementService.StandIn
{
    public partial class ServiceState
    {
        /// <summary>
        /// The last scan's result per host guid.
        /// </summary>
        private readonly Dictionary<string, ProtoSPCDataType> systemInfo =
            new Dictionary<string, ProtoSPCDataType>(StringComparer.OrdinalIgnoreCase);

        private void RegisterSystemInfo()
        {
            Handlers[RequestAction.SPScanHost] = SPScanHost;
            Handlers[RequestAction.SPGetHostAudioInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostCpuInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostGraphicsInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostHardDrivesInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostMemoryInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostMotherboardInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostOpticalDrivesInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostOsInfo] = SPGetHostInfo;
            Handlers[RequestAction.SPGetHostPeripheralsInfo] = SPGetHostInfo;
            Handlers[RequestAction.SpGetHostNetworkInfo] = SPGetHostInfo;
        }

        private void SPScanHost(Call call)
        {
            ProtoHostType host = call.Request.hostSettings == null ? null : FindHost(call.Request.hostSettings.guid);
            if (host == null)
            {
                call.Reply(ErrorCode.Unknown);
                return;
            }
            ProtoSPCDataType data = ScanThisMachine(host);
            call.Started();
            systemInfo[host.settings.guid] = data;
            call.Notify(NotificationStatus.SimpleProgress, 100);
            call.Reply(ErrorCode.NoError);
        }

        /// <summary>
        /// Answers the requested section of the host's last scan; a host never scanned has none.
        /// </summary>
        private void SPGetHostInfo(Call call)
        {
            ProtoSPCDataType data;
            if (call.Request.hostSettings == null || call.Request.hostSettings.guid == null
                || !systemInfo.TryGetValue(call.Request.hostSettings.guid, out data))
            {
                call.Reply(ErrorCode.EmptyDataSetReturned);
                return;
            }
            ProtoSPCDataType section = new ProtoSPCDataType();
            switch (call.Action)
            {
                case RequestAction.SPGetHostAudioInfo: section.audio = data.audio; break;
                case RequestAction.SPGetHostCpuInfo: section.cpus = data.cpus; break;
                case RequestAction.SPGetHostGraphicsInfo: section.graphics = data.graphics; break;
                case RequestAction.SPGetHostHardDrivesInfo: section.hardDrives = data.hardDrives; break;
                case RequestAction.SPGetHostMemoryInfo: section.memory = data.memory; break;
                case RequestAction.SPGetHostMotherboardInfo: section.motherboard = data.motherboard; break;
                case RequestAction.SPGetHostOpticalDrivesInfo: section.opticalDrives = data.opticalDrives; break;
                case RequestAction.SPGetHostOsInfo: section.os = data.os; break;
                case RequestAction.SPGetHostPeripheralsInfo: section.peripherals = data.peripherals; break;
                case RequestAction.SpGetHostNetworkInfo: section.network = data.network; break;
            }
            call.Started();
            call.Reply(new ProtoResponseType { speccyData = section });
        }

        /// <summary>
        /// This machine's plain values, with what the state knows of the host (its name, cpu and
        /// graphics). Audio, motherboard and peripherals stay empty: only an agent could tell them.
        /// </summary>
        private static ProtoSPCDataType ScanThisMachine(ProtoHostType host)
        {
            XmlDocument document = new XmlDocument();
            List<ProtoSPCHardDriveType> hardDrives = new List<ProtoSPCHardDriveType>();
            List<ProtoSPCCdromType> opticalDrives = new List<ProtoSPCCdromType>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.CDRom)
                {
                    opticalDrives.Add(new ProtoSPCCdromType { Any = Elements(document, "name", drive.Name) });
                }
                else if (drive.DriveType == DriveType.Fixed && drive.IsReady)
                {
                    hardDrives.Add(new ProtoSPCHardDriveType
                    {
                        Any = Elements(document, "name", drive.Name, "format", drive.DriveFormat,
                            "totalSize", drive.TotalSize, "freeSpace", drive.TotalFreeSpace)
                    });
                }
            }
            return new ProtoSPCDataType
            {
                os = new ProtoSPCOsType
                {
                    Any = Elements(document, "computerName", host.settings.name, "name", Environment.OSVersion.VersionString,
                        "version", Environment.OSVersion.Version, "is64Bit", Environment.Is64BitOperatingSystem)
                },
                cpus = new ProtoSPCCpusType { Any = Elements(document, "name", host.cpu, "count", Environment.ProcessorCount) },
                memory = new ProtoSPCMemoryType { Any = Elements(document, "totalKB", MemTotalKB()) },
                graphics = new ProtoSPCGraphicsType { Any = Elements(document, "name", host.graphics) },
                hardDrives = new ProtoSPCDataTypeHardDrives { drive = hardDrives.ToArray() },
                opticalDrives = new ProtoSPCDataTypeOpticalDrives { drive = opticalDrives.ToArray() },
                network = NetworkInfo(host),
                audio = new ProtoSPCAudioType(),
                motherboard = new ProtoSPCMotherboardType(),
                peripherals = new ProtoSPCPeripheralsType()
            };
        }

        private static ProtoSPCNetworkType NetworkInfo(ProtoHostType host)
        {
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            // Linux gives "(none)" for a machine in no domain.
            string domain = properties.DomainName == "(none)" ? null : properties.DomainName;
            bool isDomain = !string.IsNullOrEmpty(domain);
            List<ProtoSPCNetworkAdapterType> adapters = new List<ProtoSPCNetworkAdapterType>();
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                IPInterfaceProperties ip = adapter.GetIPProperties();
                UnicastIPAddressInformation address = ip.UnicastAddresses
                    .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                GatewayIPAddressInformation gateway = ip.GatewayAddresses.FirstOrDefault();
                adapters.Add(new ProtoSPCNetworkAdapterType
                {
                    id = adapters.Count,
                    name = adapter.Name,
                    ip = address == null ? null : address.Address.ToString(),
                    subnetMask = address == null || address.IPv4Mask == null ? null : address.IPv4Mask.ToString(),
                    gateway = gateway == null ? null : gateway.Address.ToString(),
                    mac = adapter.GetPhysicalAddress().ToString()
                });
            }
            return new ProtoSPCNetworkType
            {
                netbiosName = host.settings.name,
                dnsName = isDomain ? properties.HostName + "." + domain : properties.HostName,
                isDomain = isDomain,
                domainName = domain,
                isWorkgroup = !isDomain,
                isConnected = NetworkInterface.GetIsNetworkAvailable(),
                adapters = adapters.ToArray()
            };
        }

        /// <summary>
        /// The MemTotal line of /proc/meminfo, or null where there is none.
        /// </summary>
        private static string MemTotalKB()
        {
            if (!System.IO.File.Exists("/proc/meminfo"))
            {
                return null;
            }
            string line = System.IO.File.ReadAllLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemTotal:", StringComparison.Ordinal));
            return line == null ? null : line.Substring("MemTotal:".Length).Trim().Split(' ')[0];
        }

        /// <summary>
        /// One element per name and value pair, as text; a null value gives no element.
        /// </summary>
        private static XmlElement[] Elements(XmlDocument document, params object[] namesAndValues)
        {
            List<XmlElement> elements = new List<XmlElement>();
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
            {
                if (namesAndValues[i + 1] != null)
                {
                    XmlElement element = document.CreateElement((string)namesAndValues[i]);
                    element.InnerText = Convert.ToString(namesAndValues[i + 1], System.Globalization.CultureInfo.InvariantCulture);
                    elements.Add(element);
                }
            }
            return elements.ToArray();
        }
    }
}
