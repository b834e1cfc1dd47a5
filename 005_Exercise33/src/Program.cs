using System;

namespace Exercise_3_3 {
    class Program {
        static void Main(string[] args) {

            Console.Write("Bitte geben Sie eine Zahl als Grenzwert an: ");
            string eingabetext = Console.ReadLine();

            int grenzwert;
            int zähler;
            int nenner;
            // Non-numeric input and limits of 2 or less end the program at once, without waiting
            // for a key press.
            if (!int.TryParse(eingabetext, out grenzwert) || grenzwert <= 2) {
                Console.WriteLine("Ungültiger Wert eingegeben");
                return;
            }

            for (zähler = 1; zähler <= grenzwert; zähler++)
            {
                //Aufsteigende Zählervariable, bis zum angegebenen Grenzwert
                bool istDurchZweiteilbar = zähler > 2 && (zähler % 2) == 0;

                if (istDurchZweiteilbar)
                {
                    //Nächste Zahl ebenfalls potentiell Primzahl kandidat, da durch zwei nicht teilbar
                    continue;
                }
                //Nenner der Restabfrage auf Primzahleigenschaft erhöht sich im Sinne einer Einzelprimfaktorisierung
                for (nenner = 2; nenner <= zähler; nenner++){

                    bool durchTeilbar = zähler % nenner == 0;

                    if (durchTeilbar)
                    {
                        // The first divisor found from 2 upward decides the result: 9 stops at 3
                        // and prints nothing, while 7 reaches 7 itself and is printed.
                        if (nenner == zähler)
                        {
                            Console.WriteLine("Primzahl ist: {0} ", zähler);
                        }
                        // Stops at the first divisor.
                        break;
                    }
                }
            }

            // Es wird auf eine Tastendruck gewartet, bevor man das Programm beendet und das Fenster geschlossen wird
            Console.ReadKey();

        }
    }
}
