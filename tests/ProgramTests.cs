/*
 * Drives the console program end to end: Run redirects Console.In and Console.Out, invokes the
 * assembly's entry point with no arguments, restores both streams, and returns the captured text
 * for the tests to search.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ReserveQuantasTickets.Tests
{
    public class ProgramTests
    {
        // Runs the program's own Main on the given input and returns all it printed.
        private static string Run(string input)
        {
            // Kept so the finally block restores the console even when Main throws, leaving later
            // tests with a normal console.
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                Assembly.Load("ReserveQuantasTickets").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        [Fact]
        public void BookingPassesQuoteRisingPricesAndEndWithFareError()
        {
            string pass = "Ann\nSydney\nPerth\n1 May\n9 May\n1 May\n\n\n";
            string output = Run(pass + pass);

            string[] prompts =
            {
                "Welcome to Quantas", "enter your name", "point of departure", "destination",
                "departure date", "return date", "departure date", "Your tickets will cost: 500",
                "proceed to payment", "(15012)", "Start over",
                "Welcome to Quantas", "Your tickets will cost: 550", "(15012)", "Start over"
            };
            // Each search starts just past the previous match, so the prompts must appear in this
            // order.
            int at = 0;
            foreach (string prompt in prompts)
            {
                at = output.IndexOf(prompt, at, StringComparison.Ordinal);
                Assert.True(at >= 0, "missing in order: " + prompt);
                at += prompt.Length;
            }
            // The quote rises from 500 to 550 between the two passes, and 600 must not appear.
            Assert.DoesNotContain("Your tickets will cost: 600", output);
        }

        [Fact]
        public void QuitPhraseAtLineStartInAnyCaseEndsTheRun()
        {
            // The phrase in the first line is not at the line start, so it is read as the name;
            // the mixed-case one opening the third line ends the run.
            string output = Run("I won't fuck off\nSydney\nFuCk OFF now\n1 May\n");

            Assert.Contains("Please enter your destination.", output);
            Assert.DoesNotContain("departure date", output);
            Assert.DoesNotContain("cost", output);
        }
    }
}
