// Stand-in for FlexLib (the FlexRadio library, not to be had here) and the Flex radio behind it.
// Only the members Flex.cs calls. API.Init announces one radio on this machine; its slice keeps
// the frequency and mode set on it, and the spots requested on it are kept in Spots.
using System;
using System.Collections.Generic;

namespace Flex.Smoothlake.FlexLib
{
    public static class API
    {
        public delegate void RadioAddedEventHandler(Radio radio);
        public delegate void RadioRemovedEventHandler(Radio radio);

        public static event RadioAddedEventHandler RadioAdded;
        public static event RadioRemovedEventHandler RadioRemoved;

        public static string ProgramName { get; set; }

        /// <summary>Discovery: announces the one stand-in radio.</summary>
        public static void Init()
        {
            RadioAdded?.Invoke(new Radio());
        }
    }

    public class Radio
    {
        public Slice ActiveSlice { get; private set; }
        public string ClientID { get; private set; } = "";
        public bool Mox { get; set; }
        public List<Spot> Spots { get; } = new List<Spot>();

        public void Connect()
        {
            ClientID = Guid.NewGuid().ToString().ToUpper();
            ActiveSlice = new Slice();
        }

        public void RequestSpot(Spot spot)
        {
            Spots.Add(spot);
        }
    }

    public class Slice
    {
        /// <summary>MHz.</summary>
        public double Freq { get; set; }
        public string DemodMode { get; set; } = "";
    }

    public class Spot
    {
        public string Callsign { get; set; }
        public double RXFrequency { get; set; }
        public double TXFrequency { get; set; }
        public string Mode { get; set; }
        public string Color { get; set; }
        public string Source { get; set; }
        public int LifetimeSeconds { get; set; }
        public int Priority { get; set; }
        public DateTime Timestamp { get; set; }
    }
}

// Form1.EntryBoxesAndViewMenu.cs names this namespace; FlexLib's data types would live here.
namespace FlexData
{
}
