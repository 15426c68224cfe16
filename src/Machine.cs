/*
 * Picks a boot file name for a controller by matching the slave devices it reports against a fixed
 * table of known machine layouts. GetMachineBootFileName reads the table through the Machines
 * property and keeps only rows whose MachineType equals the requested type. It then accepts the
 * first row whose SlavesType list has the same length and the same strings, position by position,
 * as the sType values of the supplied SlaveEcData list. The answer is built from that row's
 * MachineType and ConfigType, and null comes back when nothing matches. No state is kept between
 * calls, because the property builds the table anew each time it is read.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;

namespace Updater
{
    /// <summary>
    /// One row of the lookup table: a machine type, a configuration label under that type, and the
    /// ordered list of slave type strings that a controller of that configuration reports. Several
    /// rows share a MachineType and differ in ConfigType and in slave list.
    /// </summary>
    class Machine
    {
        /// <summary>
        /// Compared with == against the caller's machineType, so the match is ordinal and
        /// case-sensitive: "10x" does not match "10X". It also forms the middle part of the
        /// returned boot name.
        /// </summary>
        public string MachineType { get; set; }
        /// <summary>
        /// Appended directly after MachineType in the boot name with no separator, so "25x" and
        /// "T2" give "Boot_25xT2". It plays no part in matching, so two rows may share a ConfigType
        /// freely.
        /// </summary>
        public string ConfigType { get; set; }
        /// <summary>
        /// Position matters: element i is compared with the sType of slave i, so the same strings
        /// in a different order do not match. Strings are compared exactly, including trailing
        /// spaces such as the one at the end of "SanyoDenki RS2 ", so a reported "SanyoDenki RS2"
        /// without the space would fail.
        /// </summary>
        public List<string> SlavesType { get; set; }
    }

    /// <summary>
    /// Stateless static lookup over the Machines table; nothing is cached and no call has to come
    /// first.
    /// </summary>
    class MachineQuery
    {
        /// <summary>
        /// Returns "Boot_" + MachineType + ConfigType for the first row, in table order, whose type
        /// equals machineType and whose slave list equals the sType sequence of slavesEcData;
        /// otherwise it returns null, which callers must handle. An empty slave list also yields
        /// null, since every row lists at least one slave. If no row has the given machineType,
        /// slavesEcData is never read, so a null list then yields null; with a matching type, a
        /// null list throws when Count is read.
        /// </summary>
        public static string GetMachineBootFileName(string machineType, List<SlaveEcData> slavesEcData)
        {
            // Where is lazy and Machines is read once here, so the whole table is built once per
            // call. Rows are visited in the order they are listed, and the first full match
            // returns at once. A null machineType matches no row, because every row has a non-null
            // type.
            foreach (var machine in Machines.Where(x => x.MachineType == machineType))
            {
                // Rows of a different length can never match and skip the element loop entirely.
                // For example 25x/T0 has 30 entries and 25x/T1 has 32, so a 30-slave scan is never
                // compared element by element against T1. Equal counts are also what keep the
                // index in range for both lists below.
                if (slavesEcData.Count == machine.SlavesType.Count)
                {
                    // Assumed to match until some position differs; with two empty lists it would
                    // stay true, but no row is empty.
                    bool found = true;
                    // Walks the reported slaves and the row's entries in step by index.
                    for (int i = 0; i < slavesEcData.Count; ++i)
                    {
                        // Ordinal, case-sensitive comparison of the slave's sType with the table
                        // entry at the same position. A null sType never equals a table string, so
                        // the row is rejected rather than throwing. Example: 25x/T0 and 25x/T2
                        // both have 30 entries and agree on the first eight, but at index 8 the
                        // table has "SanyoDenki RS2 " in one and "ASDA-A2-E CoE D" in the other,
                        // so a scan matching one fails the other here.
                        if (slavesEcData[i].sType != machine.SlavesType[i])
                        {
                            // A single differing position rejects the whole row.
                            found = false;
                            // Later positions cannot change the outcome, so comparison stops at
                            // the first mismatch and the outer loop moves on to the next row of
                            // the same type.
                            break;
                        }
                    }

                    // Reached only when every position matched. Returning here means earlier rows
                    // win, so a later row with the same type and the same slave list would never
                    // be chosen. For "10x" with a 30-slave scan equal to the T0 list, the result
                    // is "Boot_10xT0".
                    if (found == true)
                        return "Boot_" + machine.MachineType + machine.ConfigType;
                }
            }

            // Null means no row of the requested type has exactly this slave sequence: an unknown
            // type, an empty list, a misnamed slave or a slave out of order all end here.
            return null;
        }

        /// <summary>
        /// The table of known layouts. Different types may carry identical slave lists, for
        /// instance 25x/T0 and 42x/T0, or 25x/T1 and 60x/T1, so the type passed by the caller is
        /// what separates them; the slave list only selects the configuration within that type.
        /// </summary>
        public static List<Machine> Machines
        {
            // Each read returns a new list holding new Machine objects, so changes a caller makes
            // to the returned rows do not reach later reads, and every read pays for building all
            // rows.
            get
            {
                // To add a layout, add a row to this initializer with the slave strings written
                // exactly as sType reports them and in the same order as the reported list. Lookup
                // takes the first full match, so a row placed before another with the same type
                // and list hides it.
                return new List<Machine>()
                {
                    new Machine()
                    {
                        // Rows with the same MachineType are told apart only by their slave lists,
                        // so a new ConfigType under an existing type needs a list that differs
                        // from the others of that type in length or in at least one position;
                        // otherwise one of the two can never be returned. Entries such as
                        // "SGD7S-xxxxA0x C" are plain strings and are matched character for
                        // character, not as patterns.
                        MachineType = "10x",
                        ConfigType = "T0",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EL5101",
                            "EK1110",
                            "SGD7S-xxxxA0x C"   ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "CU1128",
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "CU1128-B",
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "CU1128-C",
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C",
                        }
                    },

                    new Machine()
                    {
                        MachineType = "10x",
                        ConfigType = "T1",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EL5101",
                            "EK1110",
                            "SGD7S-xxxxA0x C"   ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "CU1128",
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "CU1128-B",
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "CU1128-C",
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C" ,
                            "SGD7S-xxxxA0x C",
                        }
                    },

                    new Machine()
                    {
                        MachineType = "25x",
                        ConfigType = "T0",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-B",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-C",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },

                    new Machine()
                    {
                        MachineType = "25x",
                        ConfigType = "T1",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-B",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-C",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },

                    new Machine()
                    {
                        MachineType = "25x",
                        ConfigType = "T2",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EL5101",
                            "EK1110",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "CU1128",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "CU1128-B",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "CU1128-C",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                            "ASDA-A2-E CoE D",
                        }
                    },

                    new Machine()
                    {
                        MachineType = "42x",
                        ConfigType = "T0",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-B",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-C",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },


                    new Machine()
                    {
                        MachineType = "60x",
                        ConfigType = "T1",
                        SlavesType = new List<string>()
                        {
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-B",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-C",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },



                    new Machine()
                    {
                        MachineType = "1020",
                        ConfigType = "T0",
                        SlavesType = new List<string>()
                        {
                            "EK1100",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },

                    new Machine()
                    {
                        MachineType = "1320",
                        ConfigType = "T0",
                        SlavesType = new List<string>()
                        {
                            "EK1100",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },
                    new Machine()
                    {
                        MachineType = "1320",
                        ConfigType = "T1",
                        SlavesType = new List<string>()
                        {
                            "EK1100",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },
                    
                    new Machine()
                    {
                        MachineType = "1350",
                        ConfigType = "T0",
                        SlavesType = new List<string>()
                        {
                            "EK1100",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },
                    new Machine()
                    {
                        MachineType = "1350",
                        ConfigType = "T1",
                        SlavesType = new List<string>()
                        {
                            "EK1100",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    },
                    new Machine()
                    {
                        MachineType = "1350",
                        ConfigType = "T2",
                        SlavesType = new List<string>()
                        {
                            "EK1100",
                            "EL1889",
                            "EL1889",
                            "EL2889",
                            "EL2889",
                            "EL3062-0030",
                            "EL5101",
                            "EK1110",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-B",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "CU1128-C",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                            "SanyoDenki RS2 ",
                        }
                    }
                };
            }
        }
    }
}
