/*
 * Fills the machine-type box from MachineQuery.Machines. On each click it turns the pasted text
 * into one SlaveEcData per non-empty line, and shows the boot file name MachineQuery picks for the
 * chosen type and those devices, or a message when it returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Updater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Distinct leaves one entry per machine type, since Machines can hold several layouts
            // of the same type.
            MachineTypeBox.ItemsSource = MachineQuery.Machines.Select(x => x.MachineType).Distinct().ToList();
        }

        private void FindBootFile_Click(object sender, RoutedEventArgs e)
        {
            string machineType = (string)MachineTypeBox.SelectedItem;
            // Lines are kept as typed: a trailing space is part of a device type.
            List<SlaveEcData> slavesEcData = SlavesBox.Text
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => new SlaveEcData() { sType = x })
                .ToList();

            string bootFileName = MachineQuery.GetMachineBootFileName(machineType, slavesEcData);
            // A null result means no layout matched; the count excludes dropped empty lines, so
            // "A\n\nB" reports 2 devices.
            ResultText.Text = bootFileName
                ?? "No known layout of machine type \"" + machineType + "\" matches the " + slavesEcData.Count + " devices given.";
        }
    }
}
