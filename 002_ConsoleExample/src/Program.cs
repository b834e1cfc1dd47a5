/*
 * Writes each line the user types to a log file, prompting again after each key press until Escape
 * is pressed.
 */
using System;
using System.IO;

namespace ConsoleExample
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.Title = "ConsoleLogger";
            FileStream ostrm;
            StreamWriter writer;
            TextWriter oldOut = Console.Out;
            // FileMode.Create truncates any existing log, so each run starts with an empty file.
            ostrm = new FileStream("C:\\ConsoleLog.txt", FileMode.Create, FileAccess.Write);
            writer = new StreamWriter(ostrm);
            ConsoleKeyInfo key;
            do
            {
                Console.Write("Geben Sie einen Text ein: ");
                // The prompt above reaches the screen, but while output is redirected the
                // WriteLine below writes into the file instead.
                Console.SetOut(writer);
                var str = Console.ReadLine();
                Console.WriteLine(str);
                // Flushing writes each entry to the file right away instead of leaving it buffered
                // until Close.
                writer.Flush();
                Console.SetOut(oldOut);
                // Passing true keeps the pressed key off the screen; any key but Escape starts
                // another prompt.
                key = Console.ReadKey(true);
            } while (key.Key != ConsoleKey.Escape);
            writer.Close();
            ostrm.Close();
            writer.Dispose();
            ostrm.Dispose();
        }
    }
}
