/*
 * Runs a console question loop in yellow text. Each line is matched against a fixed set of inputs
 * that get canned replies, anything else gets one of five replies picked at random, and the loop
 * ends on q or end of input.
 */
using System;

namespace CalvaRix
{
    class Program
    {
        static void Main(string[] args)
        {
            // The starting color is saved so it can be restored after the loop exits.
            var originalColor = Console.ForegroundColor;
            Console.ForegroundColor = ConsoleColor.Yellow;

            Console.WriteLine("Ask Ferris a question! Type 'q' to quit...");

            // One Random instance is created before the loop and reused for every answer.
            Random rnd = new Random();

            // Loop until quit
            while (true)
            {
                Console.Write("Type your question: ");
                // ReadLine returns null when input ends, and mapping that to "q" ends the loop
                // instead of failing on null.
                string text = Console.ReadLine() ?? "q";

                // Fixed answers
                if (text.Length == 0)
                {
                    // Only a truly empty line reaches this branch, so a line of spaces falls
                    // through to a random answer.
                    Console.WriteLine("You're supposed to ask a question, dumbass.");
                }
                else if (text.ToLower() == "q")
                {
                    // Lowercasing makes "Q" quit too, but the whole line must match with no
                    // trimming, so " q" is treated as a question.
                    break;
                }
                else if (text.ToLower() == "penis")
                {
                    Console.WriteLine("Real mature, asshole.");
                }
                else if (text.ToLower() == "dick")
                {
                    Console.WriteLine("That's like the pot calling the kettle black.");
                }
                else if (text.ToLower() == "vagina")
                {
                    Console.WriteLine("Creative, aren't we?");
                }
                else if (text.ToLower() == "faggot")
                {
                    Console.WriteLine("Takes one to know one, faggot.");
                }
                else if (text.ToLower() == "fuck you")
                {
                    Console.WriteLine("Fuck you right back bro");
                }
                else if (text.ToLower() == "you suck")
                {
                    Console.WriteLine("You know I'm not real, right?");
                }
                else if (text.ToLower() == "i love you")
                {
                    Console.WriteLine("Don't tell my wife!");
                }
                else
                {
                    // Random answers
                    Console.Write("Ferris says: ");
                    // Next(5) yields 0 through 4, and each value has a case below, so every roll
                    // prints an answer.
                    int answer = rnd.Next(5);
                    switch(answer)
                    {
                        case 0:
                            Console.WriteLine("Sure, why not?");
                            break;
                        case 1:
                            Console.WriteLine("No. Just...no.");
                            break;
                        case 2:
                            Console.WriteLine("Probably.");
                            break;
                        case 3:
                            Console.WriteLine("I think you know the answer to that...");
                            break;
                        case 4:
                            Console.WriteLine("I don't know. My answers are preprogrammed.");
                            break;
                    }                    
                }
            }
            Console.ForegroundColor = originalColor;
        }
    }
}
