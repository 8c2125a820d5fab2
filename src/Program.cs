/*
 * Runs an endless console booking loop that asks for travel details, discards every answer, quotes
 * a price, then reports an unconfirmable fare and starts over. Each prompt reads one line through
 * UserIsFedUp, and Main returns as soon as that reports true.
 */
using System;


namespace ReserveQuantasTickets
{
    class Program
    {
        static void Main(string[] args)
        {
            // Declared outside the loop so the quoted price keeps rising across restarts.
            int total = 450;
            while (true)
            {
                Console.WriteLine("********************************************************");
                Console.WriteLine("******** Welcome to Quantas flight booking *************");
                Console.WriteLine("********************************************************");

                Console.WriteLine("Please enter your name the press Enter.");
                if (UserIsFedUp())
                    return;

                Console.WriteLine("Please enter your point of departure.");
                if (UserIsFedUp())
                    return;

                Console.WriteLine("Please enter your destination.");
                if (UserIsFedUp())
                    return;


                Console.WriteLine("Please enter your departure date.");
                if (UserIsFedUp())
                    return;

                Console.WriteLine("Please enter your return date.");
                if (UserIsFedUp())
                    return;

                Console.WriteLine("Please enter your departure date.");
                if (UserIsFedUp())
                    return;
                
                // The increment happens before formatting, so the first round quotes 500, the
                // second 550, and so on.
                Console.WriteLine(string.Format("Your tickets will cost: {0}", total += 50));
                Console.WriteLine("Press Enter to proceed to payment...");
                if (UserIsFedUp())
                    return;

                Console.WriteLine("Please review the following items");
                Console.WriteLine("* We are unable to confirm the fare for the flights you have selected. Please cancel these segments and choose a different fare or flights and resubmit your confirmation request. (15012)");
                Console.WriteLine("Press Enter to \"Start over\"");
                if (UserIsFedUp())
                    return;
            }
        }

        /// <summary>
        /// Returns true when input has ended or the lowercased line starts with a fixed quit
        /// phrase; any other line, including an empty one, returns false.
        /// </summary>
        private static bool UserIsFedUp()
        {
            string line = Console.ReadLine();
            // The null check comes first so ToLower is never called on null.
            if (line == null || line.ToLower().StartsWith("fuck off", StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }
    }
}
