/*
 * Per-slave record; MachineQuery compares its sType string against boot table rows.
 */
using System;

namespace Updater
{
    public class SlaveEcData
    {
        public string Name;
        public string sType;
        public SlaveType Type;
    }
}
