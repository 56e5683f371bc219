/*
 * Holds the console connection choice (a mode plus proxy details) and compares two such settings
 * by value. Also wraps a list of connection entries in a class with a public field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Norravo.DRANENEX.Shared.Entities;

namespace Norravo.DRANENEX.Windows.ApplicationSettings
{
    public enum ConsoleConnectionMode
    {
        Direct,
        AutoDetectProxy,
        ManualProxy
    }

    public class ConsoleConnectionSettings
    {
        public ConsoleConnectionMode Mode { get; set; }
        public ProxySettings ProxySettings { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is ConsoleConnectionSettings))
                return false;

            // object.Equals counts two null ProxySettings as equal, is false if only one is null,
            // and otherwise calls ProxySettings.Equals.
            return this.Mode == ((ConsoleConnectionSettings)obj).Mode && object.Equals(this.ProxySettings, ((ConsoleConnectionSettings)obj).ProxySettings);
        }
    }

    public class ConnectionSettingsCollection
    {
        public List<ConnectionSettings> Connections;
    }
}
