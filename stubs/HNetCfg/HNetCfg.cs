// Stand-in for Windows Firewall's COM classes HNetCfg.FwMgr and HNetCfg.FWOpenPort, built into FirewallRules.exe off Windows.
using System;
using System.Collections;
using System.Collections.Generic;
using NetFwTypeLib;

namespace HNetCfg
{
    public class FwMgr : INetFwMgr, INetFwPolicy, INetFwProfile
    {
        public INetFwPolicy LocalPolicy { get { return this; } }
        public INetFwProfile CurrentProfile { get { return this; } }
        public INetFwOpenPorts GloballyOpenPorts { get { return new FWOpenPorts(); } }
    }

    public class FWOpenPorts : INetFwOpenPorts
    {
        public static readonly List<INetFwOpenPort> Ports = new List<INetFwOpenPort>();

        public void Add(INetFwOpenPort Port)
        {
            Ports.Add(new FWOpenPort { Name = Port.Name, Port = Port.Port, Protocol = Port.Protocol, Scope = Port.Scope, Enabled = Port.Enabled });
            Console.WriteLine("{0} {1} {2}", Port.Name, Port.Port, Port.Protocol);
        }

        public IEnumerator GetEnumerator()
        {
            return Ports.GetEnumerator();
        }
    }

    public class FWOpenPort : INetFwOpenPort
    {
        public string Name { get; set; }
        public NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        public NET_FW_SCOPE_ Scope { get; set; }
        public int Port { get; set; }
        public bool Enabled { get; set; }
    }
}
