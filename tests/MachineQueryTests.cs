/*
 * Checks GetMachineBootFileName against the Machines table itself: each layout must give "Boot_"
 * plus its machine and config type, near misses and unknown types must give null, and a null
 * device list must throw only for a known type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Updater.Tests
{
    public class MachineQueryTests
    {
        static List<SlaveEcData> Slaves(IEnumerable<string> types)
        {
            return types.Select(x => new SlaveEcData() { sType = x }).ToList();
        }

        /// <summary>
        /// Single throws unless exactly one layout has this machine and config pair.
        /// </summary>
        static List<string> Layout(string machineType, string configType)
        {
            return MachineQuery.Machines.Single(x => x.MachineType == machineType && x.ConfigType == configType).SlavesType;
        }

        [Fact]
        public void EveryKnownLayoutGivesItsOwnBootFile()
        {
            foreach (var machine in MachineQuery.Machines)
                Assert.Equal("Boot_" + machine.MachineType + machine.ConfigType,
                    MachineQuery.GetMachineBootFileName(machine.MachineType, Slaves(machine.SlavesType)));
        }

        [Fact]
        public void NoMatchGivesNull()
        {
            var layout = Layout("25x", "T0");
            // This passes only if some device type in this layout ends in whitespace, so trimming
            // changes it.
            Assert.Null(MachineQuery.GetMachineBootFileName("25x", Slaves(layout.Select(x => x.TrimEnd()))));
            // One extra device must break the match.
            Assert.Null(MachineQuery.GetMachineBootFileName("25x", Slaves(layout.Concat(new[] { "EK1110" }))));
            Assert.Null(MachineQuery.GetMachineBootFileName("25x", new List<SlaveEcData>()));
            Assert.Null(MachineQuery.GetMachineBootFileName("99x", Slaves(layout)));
        }

        [Fact]
        public void NullListThrowsOnlyForAKnownType()
        {
            Assert.Throws<NullReferenceException>(() => MachineQuery.GetMachineBootFileName("25x", null));
            // For an unknown type, the null list is never read.
            Assert.Null(MachineQuery.GetMachineBootFileName("99x", null));
        }
    }
}
