/*
 * Console tool that reads the config file of a layout folder into a Plate and prints each button
 * with its position, icons and action type. It then prints the IR files found in the same folder
 * and the names of the built-in icons. Each further argument is parsed as a saved command line,
 * and its two descriptions and saved form are printed. Lines are handled one at a time, so a bad
 * or unknown line is reported and the rest still run.
 */
using System;
using System.IO;
using System.Linq;

namespace Plate3.Example
{
    /// <summary>
    /// Prints the page, IR library and built-in icons of a layout folder, then describes each
    /// saved command line given after the folder.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: Plate3.Example.exe <layout folder> [command line]...");
                return;
            }
            string folder = args[0];

            // The file name comes from globalConfig and is joined to the folder; a missing file
            // makes File.ReadAllText throw, which ends the program before anything is printed.
            var plate = new Plate(File.ReadAllText(Path.Combine(folder, globalConfig.ConfigFileName)));
            Console.WriteLine("Buttons:");
            foreach (var button in plate.Buttons)
            {
                Console.WriteLine("  {0} {1}: top {2}, left {3}, icon {4}, alternate {5}, {6}",
                    button.Index, button.Label, button.Top, button.Left, button.Icon.Name, button.altIcon.Name, button.ActionType);
            }

            Console.WriteLine("IR files:");
            foreach (var irFile in IRFile.LoadIRFiles(folder))
            {
                Console.WriteLine("  {0}{1}", irFile.Label, irFile.isPronto ? " (Pronto)" : "");
            }

            Console.WriteLine("Built-in icons: {0}", string.Join(", ", IconHelper.GetBuiltInIcons().Select(i => i.Name)));

            foreach (string line in args.Skip(1))
            {
                IPlateCommand command;
                try
                {
                    command = IPlateCommand.CreateFromFile(line);
                }
                catch (Exception e)
                {
                    // A known tag with missing or non-numeric fields throws while being read.
                    Console.WriteLine("Command '{0}': could not be read ({1})", line, e.Message);
                    continue;
                }
                // CreateFromFile gives null rather than throwing for an empty line or an unknown
                // tag, as the tests check with "" and "XX,a,b".
                if (command == null)
                {
                    Console.WriteLine("Command '{0}': not understood", line);
                    continue;
                }
                Console.WriteLine("Command '{0}':", line);
                Console.WriteLine("  Description: {0}", command.Description);
                Console.WriteLine("  Simulator: {0}", command.SimulatorDescription);
                // For a well-formed line the tests expect this saved form to match the input text
                // exactly.
                Console.WriteLine("  Saved as: {0}", command.SaveText);
            }
        }
    }
}
